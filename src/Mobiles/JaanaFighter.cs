/*
 * Defines a named female fighter that attacks only aggressors, with Tactics, Bushido and Macing at
 * 150 and Parry at 70. Her dress and shoes are unmovable and hued, and her special staff is also
 * unmovable and equipped. Each think has a 20% chance to call Steal when the lastability cooldown
 * has expired. Steal gives every movable item within one tile to GiveItem and sets the next
 * allowed time 40 to 60 seconds ahead. She retreats instead of dying and is deleted when a save is
 * loaded.
 */
using System; 
using Server; 
using Server.Items; 
using Server.Mobiles; 
using Server.ContextMenus; 
using System.Collections; 
using Server.Misc; 
using Server.Network; 

namespace Server.Mobiles 
{ 
	[CorpseName( "Jaana's corpse" )] 
	public class JaanaFighter : BaseCreature 
	{ 
		/// <summary>
		/// Next allowed Steal time. It starts at the DateTime default, the minimum, so the first
		/// passing roll can steal, and it is not saved.
		/// </summary>
		private DateTime lastability;

        public override bool ClickTitle { get { return false; } } 

		[Constructable]
        public JaanaFighter() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 ) 
		{ 
            SpeechHue = Utility.RandomDyedHue();

            Hue = 33809;
            this.Name = "Jaana";
            this.Body = 401;
            this.HairItemID = 0x203B;
            this.HairHue = 2213; 
            
            this.SetStr( 326, 375 );
            this.SetDex( 121, 234 );
            this.SetInt( 70, 80 );

			SetHits( 400,400 );
			SetMana( 101, 110 );

			SetDamage(17, 25);
            
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 55, 75 );
			SetResistance( ResistanceType.Fire, 40, 60 );
			SetResistance( ResistanceType.Cold, 35, 55 );
			SetResistance( ResistanceType.Poison, 50, 70 );
			SetResistance( ResistanceType.Energy, 55, 75 );
            
			SetSkill(SkillName.MagicResist, 42.6, 57.5);
			SetSkill(SkillName.Tactics, 150, 150);
			SetSkill(SkillName.Wrestling, 92.6, 107.5);
			SetSkill(SkillName.Bushido, 150, 150);
			SetSkill(SkillName.Parry, 70, 70);
			SetSkill(SkillName.Macing, 150, 150);
			Fame = 5000; 
			Karma = 15500;

            FancyDress serv = new FancyDress();
			serv.Movable = false;
            serv.Hue = 1254;
			this.AddItem( serv );	

            Shoes shoes = new Shoes();
			shoes.Movable = false;
            shoes.Hue = 1254;
			this.AddItem( shoes );	

			// The weapon is unmovable and hued before it is equipped, like the clothing above it.
			JaanasStaff staff = new JaanasStaff();
			staff.Movable = false;
            staff.Hue = 2213;
			this.AddItem( staff );		
		} 

		public override bool OnBeforeDeath()
		{
			// Blessed protects her through the five-second window. Returning false cancels the
			// death, so Delete removes her without a corpse.
			this.Blessed = true; 
			Say( "I must retreat to heal my wounds!" ); 
			Timer.DelayCall( TimeSpan.FromSeconds( 5.0 ), new TimerCallback( Delete ) );
			return false;

		}

		public override void GenerateLoot()
		{
            AddLoot(LootPack.Rich);
		}

		public override bool NoFlee { get { return true; } } 
		public override bool BardImmune{ get{ return true; } }
		public override bool CantbeSupreme{ get{ return true; } }
		public override bool CantbeParagon{ get{ return true; } }
		

		
		public override void OnThink()
		{
			// About 20% of thinks reach the cooldown test, and only an expired cooldown triggers
			// Steal.
			if( 0.2 > Utility.RandomDouble() )
			{
				if( lastability < DateTime.Now )
				{
					Steal();
				}
			}	
			base.OnThink();
		}

		public void Steal()
		{
			// Items are gathered before any are given away, so the range enumeration finishes
			// unchanged.
			ArrayList targets = new ArrayList();

			foreach ( Item item in this.GetItemsInRange( 1 ) )
			{

				if ( item.Movable )
                {
                    if( item != null)
                        targets.Add( item );
                }
			}

            foreach (Item item in targets)
			{
                GiveItem( item );
			}
			// The cooldown resets even after an empty sweep. For example, a roll of 52 puts the
			// next chance 52 seconds away.
			lastability =  DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ) );
		}

		public JaanaFighter( Serial serial ) : base( serial ) 
		{ 
		} 

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Version 0 comes after the base data and is read back in the same spot.
			writer.Write( (int) 0 );  
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
			// She deletes herself as soon as she is loaded from a save.
			this.Delete(); 
		} 
	} 
} 
