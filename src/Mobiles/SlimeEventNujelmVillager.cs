/*
 * A villager mobile named from the plain male and female lists, dressed in a randomly hued top,
 * shoes and lower garment, which talks to living, visible players approaching it. The constructor
 * runs InitBody before InitOutfit because the lower garment depends on the Female flag that
 * InitBody sets. OnMovement speaks only when a player enters a three-tile radius after a
 * ten-second cooldown kept in m_Spoken, and then only on a 50% roll. An EmptySlimeBasin in the
 * player's backpack selects the slime hint over small talk.
 */
using System;
using Server.Multis;
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName( "The corpse of a poor villager" )]
	public class SlimeEventNujelmVillager : BaseCreature
	{
		/// <summary>
		/// Time of the last greeting attempt. It is not serialized, so it starts at
		/// DateTime.MinValue and the first qualifying approach clears the cooldown.
		/// </summary>
		private DateTime m_Spoken;

		public override bool ClickTitle{ get{ return false; } }
		public virtual int AutoTalkRange{ get{ return -1; } }
		public virtual int AutoSpeakRange{ get{ return 3; } }
		public virtual TimeSpan SpeakDelay{ get{ return TimeSpan.FromSeconds( 10.0 ); } }

		[Constructable]
		public SlimeEventNujelmVillager() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			InitBody();
			InitOutfit();

			this.Title = "the villager";
			this.Fame = 0;
			this.Karma = 11000;
		}

		public SlimeEventNujelmVillager( Serial serial ) : base( serial )
		{
		}

		public virtual void InitBody()
		{
			InitStats( 125, 125, 125  );

			this.SpeechHue = Utility.RandomDyedHue();
			this.Hue = Utility.RandomSkinHue();

			// Female is assigned from GetGender and tested in the same step, so an override
			// changes the body, the name list and the lower garment together.
			if ( this.Female = GetGender() )
			{
				this.Body = 401;
				this.Name = NameList.RandomName( "female" );
			}
			else
			{
				this.Body = 400;
				this.Name = NameList.RandomName( "male" );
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
			// Random(5) gives 0 to 4, so each hue family has a one-in-five chance; default only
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
			// Gives hue 0 one time in ten, otherwise a neutral hue.
			if ( 0.1 > Utility.RandomDouble() )
				return 0;

			return Utility.RandomNeutralHue();
		}

		public virtual void InitOutfit()
		{
			// Picks a fancy shirt, a doublet or a shirt with equal odds, each coloured by
			// GetRandomHue.
			switch ( Utility.Random(3) )
			{
				case 0: AddItem( new FancyShirt( GetRandomHue() ) ); break;
				case 1: AddItem( new Doublet( GetRandomHue() ) ); break;
				case 2: AddItem( new Shirt( GetRandomHue() ) ); break;
			}

			// ShoeType returns Shoes here, so unless a subclass overrides it, this always adds
			// Shoes hued by GetShoeHue.
			switch ( ShoeType )
			{
                             case VendorShoeType.Shoes: AddItem( new Shoes( GetShoeHue() ) ); break;
				case VendorShoeType.Boots: AddItem( new Boots( GetShoeHue() ) ); break;
				case VendorShoeType.Sandals: AddItem( new Sandals( GetShoeHue() ) ); break;
				case VendorShoeType.ThighBoots: AddItem( new ThighBoots( GetShoeHue() ) ); break;
			}

			int HairHue = GetHairHue();

			Utility.AssignRandomHair( this, HairHue );
			Utility.AssignRandomFacialHair( this, HairHue );

			if ( Female )
			{
				// Random(6) weights the pick: ShortPants 1 in 6, Kilt 2 in 6 (cases 1 and 2),
				// Skirt 3 in 6 (cases 3 to 5).
				switch ( Utility.Random( 6 ) )
				{
                       case 0: AddItem( new ShortPants( GetRandomHue() ) ); break;
					case 1:
					case 2: AddItem( new Kilt( GetRandomHue() ) ); break;
					case 3:
					case 4:
					case 5: AddItem( new Skirt( GetRandomHue() ) ); break;
				}
			}
			else
			{
				// Males get long or short pants with even odds.
				switch ( Utility.Random( 2 ) )
				{
					case 0: AddItem( new LongPants( GetRandomHue() ) ); break;
					case 1: AddItem( new ShortPants( GetRandomHue() ) ); break;
				}
			}
		}

        public virtual void SmallTalk()
        {
            switch( Utility.RandomMinMax( 0, 6 ) )
			{
				case 0: Say( "I'm off to Jhelom to welcome back Lydia" ); break; 
				case 1: Say( "Lovely day today, isn't it?"); break;
				case 2: Say( "Sorry, can't stop to talk now, I'm off to the shop!"); break;
				case 3: Say( "So hard to find good reagent dealers these days!"); break;
				case 4: Say( "It's good to see Lydia back in Jhelom. She has done so much for the flora and fauna researching community"); break;
				case 5: Say( "Lydia the researcher has returned to Jhelom! Be sure to say hello to her!"); break;
				case 6: Say( "The banks are always so crowded this time of day!"); break;
            }
        }

        public virtual void GiveHint()
        {
            Say("I have seen a most colorful acid slime. It may take awhile to get there, but it's at the oasis in the lost lands of Felucca" );
        }

        public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			if ( m.Alive && !m.Hidden && m is PlayerMobile )
			{
				PlayerMobile pm = (PlayerMobile)m;

				int range = AutoTalkRange;

				range = AutoSpeakRange;

				// The player must move from outside the three-tile radius to inside it, at least
				// SpeakDelay after the last attempt. For example, 4 seconds later is too soon, and
				// 10 seconds later qualifies.
				if ( range >= 0 && InRange( m, range ) && !InRange( oldLocation, range ) && DateTime.Now >= ( m_Spoken + SpeakDelay ) )
				{
					// Speech happens on only half of the qualifying approaches; the next if is the
					// only body of this one.
					if ( (Utility.Random(100) < 50) )	
					if ( m.Alive && m is PlayerMobile )
					{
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

					// Set even if the roll failed, so the cooldown restarts after every qualifying
					// approach.
					m_Spoken = DateTime.Now;
				}
			}
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0. Deserialize reads it right after the base data, so both methods must keep
			// this order.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
