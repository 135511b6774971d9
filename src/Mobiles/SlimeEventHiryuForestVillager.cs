/*
 * A villager mobile whose gender, name and outfit are rolled at construction, and which addresses
 * living, visible players as they approach. InitBody runs first and sets Female, which InitOutfit
 * then uses to choose clothing. OnMovement speaks only on entry into a three-tile radius, once ten
 * seconds have passed since m_Spoken, and on a 50% roll. Players with an EmptySlimeBasin get the
 * slime hint, and all others get random small talk.
 */
using System;
using Server.Multis;
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName( "The corpse of a poor villager" )]
	public class SlimeEventHiryuForestVillager : BaseCreature
	{
		/// <summary>
		/// Records when the villager last tried to speak. It is left out of serialization, so after
		/// loading it is DateTime.MinValue and the cooldown is already clear.
		/// </summary>
		private DateTime m_Spoken;

		public override bool ClickTitle{ get{ return false; } }
		public virtual int AutoTalkRange{ get{ return -1; } }
		public virtual int AutoSpeakRange{ get{ return 3; } }
		public virtual TimeSpan SpeakDelay{ get{ return TimeSpan.FromSeconds( 10.0 ); } }

		[Constructable]
		public SlimeEventHiryuForestVillager() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			InitBody();
			InitOutfit();

			this.Title = "the villager";
			this.Fame = 0;
			this.Karma = 11000;
		}

		public SlimeEventHiryuForestVillager( Serial serial ) : base( serial )
		{
		}

		public virtual void InitBody()
		{
			InitStats( 125, 125, 125  );

			this.SpeechHue = Utility.RandomDyedHue();
			this.Hue = Utility.RandomSkinHue();

			// The assignment inside the condition stores GetGender's result in Female and branches
			// on it, which keeps the body, the name list and the later outfit consistent.
			if ( this.Female = GetGender() )
			{
				this.Body = 401;
				this.Name = NameList.RandomName( "tokuno female" );
			}
			else
			{
				this.Body = 400;
				this.Name = NameList.RandomName( "tokuno male" );
			}
		}
		public virtual bool GetGender()
		{
			return Utility.RandomBool();
		}

		public virtual VendorShoeType ShoeType{ get{ return VendorShoeType.Shoes; } }

		public virtual int GetHairHue()
		{
			return Utility.RandomHairHue();
		}

		public virtual int GetRandomHue()
		{
			// Random(5) yields 0 to 4, so each of the five hue families has equal odds; default
			// simply joins case 0.
			switch ( Utility.Random(5) )
			{
				default:
				case 0: return Utility.RandomBlueHue();
				case 1: return Utility.RandomGreenHue();
				case 2: return Utility.RandomRedHue();
				case 3: return Utility.RandomYellowHue();
				case 4: return Utility.RandomNeutralHue();
			}
		}

		public virtual int GetShoeHue()
		{
			// RandomDouble below 0.1 gives hue 0, about one time in ten; otherwise the hue is
			// neutral.
			if ( 0.1 > Utility.RandomDouble() )
				return 0;

			return Utility.RandomNeutralHue();
		}

		public virtual void InitOutfit()
		{
			AddItem( new Kasa() );

			switch ( Utility.Random(5) )
			{
				case 0: AddItem( new FurBoots() ); break;
				case 1: AddItem( new SamuraiTabi() ); break;
				case 2: AddItem( new Sandals() ); break;
				case 3: AddItem( new NinjaTabi() ); break;
				case 4: AddItem( new Waraji() ); break;
			}

			int HairHue = GetHairHue();

			Utility.AssignRandomHair( this, HairHue );
			Utility.AssignRandomFacialHair( this, HairHue );

			// Both genders roll one of three tops evenly. Only the kimono pick also adds an Obi,
			// Kamishimo and HakamaShita take a random hue, and TattsukeHakama is added on every
			// path.
			if ( Female )
			{
				switch( Utility.Random(3) )
				{
					case 0: AddItem( new FemaleKimono() ); AddItem( new Obi() ); break;
					case 1: AddItem( new Kamishimo( GetRandomHue() ) ); break;
					case 2: AddItem( new HakamaShita( GetRandomHue() ) ); break;
				}

				AddItem( new TattsukeHakama() );
			}
			else
			{
				switch( Utility.Random(3) )
				{
					case 0: AddItem( new MaleKimono() ); AddItem( new Obi() ); break;
					case 1: AddItem( new Kamishimo( GetRandomHue() ) ); break;
					case 2: AddItem( new HakamaShita( GetRandomHue() ) ); break;
				}

				AddItem( new TattsukeHakama() );
			}
		}

        public virtual void SmallTalk()
        {
            switch( Utility.RandomMinMax( 0, 6 ) )
			{
				case 0: Say( "I hope to visit Lydia in Jhelom later but for now I'm far too busy!" ); break; 
				case 1: Say( "Oh how the cranes chant merrily today!"); break;
				case 2: Say( "Sorry, can't stop to talk now, I'm off to harvest tea leaves"); break;
				case 3: Say( "I hope the fishing's good, I'll be out there all day!"); break;
				case 4: Say( "It's good to see Lydia back in Jhelom. I hear she's been researching slimes since she's been back"); break;
				case 5: Say( "It's my first time venturing out to Jhelom. I hear the researcher, Lydia, has a quest to offer"); break;
				case 6: Say( "The hiryu are particularly aggressive today, be careful if you venture out!"); break;
            }
        }

        public virtual void GiveHint()
        {
            Say("There's a dreadful colliseum within the corrupted forest of Malas. I hear that some kind of acid slime lurks there" );
        }

        public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			if ( m.Alive && !m.Hidden && m is PlayerMobile )
			{
				PlayerMobile pm = (PlayerMobile)m;

				int range = AutoTalkRange;

				range = AutoSpeakRange;

				// This fires only when the player steps from outside three tiles to inside, and
				// SpeakDelay has elapsed. For example, re-entering 4 seconds after an attempt does
				// nothing, while re-entering 10 seconds after does.
				if ( range >= 0 && InRange( m, range ) && !InRange( oldLocation, range ) && DateTime.Now >= ( m_Spoken + SpeakDelay ) )
				{
					// Half of the qualifying approaches produce speech; the following if is the
					// sole body of this one.
					if ( (Utility.Random(100) < 50) )	
					if ( m.Alive && m is PlayerMobile )
					{
                        // Holding an EmptySlimeBasin in the backpack turns small talk into the
                        // location hint.
                        Item basin = pm.Backpack.FindItemByType( typeof(EmptySlimeBasin) );

						if( basin == null )
                        {
                            SmallTalk();
                        }
                        else
                        {
                            GiveHint();
                        }
					}

					// Updated whether or not anything was said, so a failed roll still resets the
					// cooldown.
					m_Spoken = DateTime.Now;
				}
			}
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0. Deserialize reads it immediately after the base data, so the two methods
			// must stay in step.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
