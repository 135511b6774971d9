/*
 * A villager mobile that rolls its gender, name and outfit when created, and greets living,
 * visible players who come near it. The constructor calls InitBody, which sets Female, and then
 * InitOutfit, which dresses the villager according to that flag. OnMovement requires a fresh entry
 * into a three-tile radius, ten seconds elapsed since m_Spoken, and a 50% roll before it says
 * anything. A carried EmptySlimeBasin chooses the slime hint over small talk.
 */
using System;
using Server.Multis;
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName( "The corpse of a poor villager" )]
	public class SlimeEventZentoVillager : BaseCreature
	{
		/// <summary>
		/// Holds the time of the last speech attempt. It is not serialized, so a loaded villager
		/// has DateTime.MinValue here and passes the cooldown on its first qualifying approach.
		/// </summary>
		private DateTime m_Spoken;

		public override bool ClickTitle{ get{ return false; } }
		public virtual int AutoTalkRange{ get{ return -1; } }
		public virtual int AutoSpeakRange{ get{ return 3; } }
		public virtual TimeSpan SpeakDelay{ get{ return TimeSpan.FromSeconds( 10.0 ); } }

		[Constructable]
		public SlimeEventZentoVillager() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			InitBody();
			InitOutfit();

			this.Title = "the villager";
			this.Fame = 0;
			this.Karma = 11000;
		}

		public SlimeEventZentoVillager( Serial serial ) : base( serial )
		{
		}

		public virtual void InitBody()
		{
			InitStats( 125, 125, 125  );

			this.SpeechHue = Utility.RandomDyedHue();
			this.Hue = Utility.RandomSkinHue();

			// GetGender's result is stored in Female and then tested, so overriding it steers the
			// body, the name list and the outfit together.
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
			// Random(5) spans 0 to 4, giving each hue family a one-in-five chance; default merely
			// shares case 0.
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
			// Hue 0 about one time in ten, otherwise a neutral hue.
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

			// Each gender rolls one of three tops evenly. The kimono pick also adds an Obi,
			// Kamishimo and HakamaShita get a random hue, and TattsukeHakama follows on every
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
            Say("Acid Slime? I have seen one as a matter of fact. I was taking a stroll by the hedge maze in Trammel and I came across one." );
        }

        public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			if ( m.Alive && !m.Hidden && m is PlayerMobile )
			{
				PlayerMobile pm = (PlayerMobile)m;

				int range = AutoTalkRange;

				range = AutoSpeakRange;

				// Needs a step from outside three tiles to inside, with SpeakDelay elapsed since
				// m_Spoken. For example, a re-entry 4 seconds after an attempt is ignored, while
				// one 10 seconds after qualifies.
				if ( range >= 0 && InRange( m, range ) && !InRange( oldLocation, range ) && DateTime.Now >= ( m_Spoken + SpeakDelay ) )
				{
					// A 50% roll gates speech; the nested if is this statement's only body.
					if ( (Utility.Random(100) < 50) )	
					if ( m.Alive && m is PlayerMobile )
					{
                        // An EmptySlimeBasin in the backpack makes the villager give its hint
                        // instead of small talk.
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

					// Updated even when the roll fails, so every qualifying approach restarts the
					// cooldown.
					m_Spoken = DateTime.Now;
				}
			}
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0. Deserialize reads it right after the base data, so the write and read
			// order must match.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
