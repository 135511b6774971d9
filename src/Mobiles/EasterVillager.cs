/*
 * A human villager NPC of random gender and outfit who directs players to the egg hunt. The
 * constructor runs InitBody first, which picks gender, body, name, skin hue and speech hue.
 * InitOutfit then dresses the villager according to that gender, so the two calls must stay in
 * this order. OnMovement says a fixed line whenever a living, visible player enters within three
 * tiles, at most once every ten seconds. Virtual hooks for gender, shoe type and hues let a
 * subclass change the villager's look.
 */
using System;
using Server.Items;
using Server.ContextMenus;

namespace Server.Mobiles
{
	[CorpseName( "The corpse of a poor villager" )]
	public class EasterVillager: BaseCreature
	{
		/// <summary>
		/// Time of the last speech. It is not saved, so after a load the first approach always
		/// speaks.
		/// </summary>
		private DateTime m_Spoken;
      public override bool ClickTitle{ get{ return false; } } 
		public virtual int AutoTalkRange { get { return -1; } }
		public virtual int AutoSpeakRange { get { return 3; } } // -1 to disable
		public virtual TimeSpan SpeakDelay { get { return TimeSpan.FromSeconds( 10 ); } }

		[Constructable]		
		public EasterVillager() : base( AIType.AI_Animal, FightMode.None, 10, 1, 0.2, 0.4 )
		{
			InitBody();
			InitOutfit();
			Title = "the Easter villager";
			Fame = 0;
			Karma = 11000;
		}

		 public EasterVillager( Serial serial ) : base( serial )
       {
       }
		public virtual void InitBody()
		{
			InitStats( 125, 125, 125 );
             


			SpeechHue = Utility.RandomDyedHue();
			Hue = Utility.RandomSkinHue();

			// Assigns Female and tests it in the same step. InitOutfit later reads Female to
			// choose legwear.
			if ( Female = GetGender() )
			{
				Body = 0x191;
				Name = NameList.RandomName( "female" );
			}
			else
			{
				Body = 0x190;
				Name = NameList.RandomName( "male" );
			}
		}

		public virtual bool GetGender()
		{
			return Utility.RandomBool();
		}

		public virtual VendorShoeType ShoeType
		{
			get{ return VendorShoeType.Shoes; }
		}

		public virtual int GetHairHue()
		{
			return Utility.RandomHairHue();
		}

		public virtual int GetRandomHue()
		{
			// Random(5) yields 0–4. The default label shares case 0's return, so every path
			// returns a hue.
			switch ( Utility.Random( 5 ) )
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
			// About one time in ten the shoes get hue 0; otherwise they get a random neutral hue.
			if ( 0.1 > Utility.RandomDouble() )
				return 0;
			else
				return Utility.RandomNeutralHue();
		}

		public virtual void InitOutfit()
		{
			// Picks one of three shirt types, each coloured through GetRandomHue.
			switch ( Utility.Random( 3 ) )
			{
				case 0: AddItem( new FancyShirt( GetRandomHue() ) ); break;
				case 1: AddItem( new Doublet( GetRandomHue() ) ); break;
				case 2: AddItem( new Shirt( GetRandomHue() ) ); break;
			}


			// ShoeType returns Shoes here, so only the first case runs unless a subclass overrides
			// it.
			switch ( ShoeType )
			{
				case VendorShoeType.Shoes: AddItem( new Shoes( GetShoeHue() ) ); break;
				case VendorShoeType.Boots: AddItem( new Boots( GetShoeHue() ) ); break;
				case VendorShoeType.Sandals: AddItem( new Sandals( GetShoeHue() ) ); break;
				case VendorShoeType.ThighBoots: AddItem( new ThighBoots( GetShoeHue() ) ); break;
			}

			int hairHue = GetHairHue();

			// Hair and facial hair share one hue.
			Utility.AssignRandomHair( this, hairHue );
			Utility.AssignRandomFacialHair( this, hairHue );

			if ( Female )
			{
				// Random(6): 0 gives short pants, 1–2 a kilt, and 3–5 a skirt, so a skirt comes up
				// half the time.
				switch ( Utility.Random( 6 ) )
				{
					default:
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
				// A male villager gets long or short pants with equal odds.
				switch ( Utility.Random( 2 ) )
				{
					default:
					case 0: AddItem( new LongPants( GetRandomHue() ) ); break;
					case 1: AddItem( new ShortPants( GetRandomHue() ) ); break;
				}
			}
		}

        public override void OnMovement(Mobile m, Point3D oldLocation)
        {
            if (m.Alive && !m.Hidden && m is PlayerMobile)
            {
                PlayerMobile player = (PlayerMobile)m;
                int iAutoTalkRange = AutoTalkRange;
                int iAutoSpeakRange = AutoSpeakRange;
                // Speaks only on entering the three-tile radius, and only when ten seconds have
                // passed since the last speech.
                if (iAutoSpeakRange >= 0 && InRange(m, iAutoSpeakRange) && !InRange(oldLocation, iAutoSpeakRange)
                    && DateTime.Now >= m_Spoken + SpeakDelay)
                {
                    if (m.Alive && m is PlayerMobile)
                    {
                        PlayerMobile src = (PlayerMobile)m;

                        this.Say("The Easter bunny has been spotted! Head to compassion moongate in Ilshenar and follow the egg trail!");
                    }
                    m_Spoken = DateTime.Now;
                }
            }
        }

     public override void Serialize( GenericWriter writer )
      {
         base.Serialize( writer );

         writer.Write( (int) 0 ); // version
      }

     public override void Deserialize( GenericReader reader )
      {
         base.Deserialize( reader );

         int version = reader.ReadInt();
      }

	}
}
