/*
 * Defines a named lord fighter that attacks only aggressors, wears unmovable special leggings, and
 * carries an unmovable shield and sword. A book of chivalry goes into the pack. His stats match
 * the other sword-and-shield fighter, except that Chivalry is rolled far higher, at 180.1 to 220.
 * OnThink gives each think a 20% chance to call Steal once the lastability cooldown has passed.
 * Steal hands nearby movable items to GiveItem and resets the cooldown to 40 to 60 seconds.
 * Killing blows become a retreat and a delayed delete, and loading a save deletes him.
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
    
    
	[CorpseName( "Lord British's corpse" )] 
	public class LordBritishFighter : BaseCreature 
	{
		/// <summary>
		/// Time when Steal is next allowed. It starts at DateTime.MinValue and is not saved.
		/// </summary>
		private DateTime lastability;

        public override bool ClickTitle { get { return false; } } 

		[Constructable]
        public LordBritishFighter() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 ) 
		{ 
            SpeechHue = Utility.RandomDyedHue();

            Hue = 33809;
            this.Name = "Lord British";
            this.Body = 400;
            this.HairItemID = 0x2042;
            this.HairHue = 0x0; 
            
            this.SetStr( 326, 375 );
            this.SetDex( 121, 234 );
            this.SetInt( 70, 80 );

			SetHits( 700,700 );
			SetMana( 101, 110 );

			SetDamage(17, 25);
            
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 55, 75 );
			SetResistance( ResistanceType.Fire, 40, 60 );
			SetResistance( ResistanceType.Cold, 35, 55 );
			SetResistance( ResistanceType.Poison, 50, 70 );
			SetResistance( ResistanceType.Energy, 55, 75 );
            
			SetSkill(SkillName.MagicResist, 42.6, 57.5);
			SetSkill(SkillName.Tactics, 115.1, 130);
			SetSkill(SkillName.Wrestling, 92.6, 107.5);
			SetSkill(SkillName.Anatomy, 110.1, 125);
			// This range sits well above the 120 used for his weapon skills and above the other
			// fighters' Chivalry.
			SetSkill(SkillName.Chivalry, 180.1, 220);
			SetSkill(SkillName.Parry, 100.1, 120);
			SetSkill(SkillName.Fencing, 120, 120);
			SetSkill(SkillName.Macing, 120, 120);
			SetSkill(SkillName.Swords, 120, 120);
			Fame = 5000; 
			Karma = 15500; 
 
            LeggingsOfEmbers leg = new LeggingsOfEmbers();
			leg.Movable = false;
            leg.Hue = 2213;
			this.AddItem( leg );	

			ShieldOfInvulnerability Shield = new ShieldOfInvulnerability();
			Shield.Movable = false;
            Shield.Hue = 1254;
			this.AddItem( Shield );		

			HolySword Weapon = new HolySword();
			Weapon.Movable = false;
            Weapon.Hue = 2213;
			this.AddItem( Weapon );

            // The book goes in the backpack, not an equipment slot, so it is not set unmovable
            // like the worn gear.
            PackItem( new BookOfChivalry() );
		} 

		public override bool OnBeforeDeath()
		{
			// Blessed holds him invulnerable for the five seconds. Returning false cancels the
			// death, and the timer's Delete takes him out of the world.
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
			// The one-in-five roll gates the cooldown check, so Steal needs a lucky think and an
			// expired timer.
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
			// Items are buffered so that GiveItem does not run while GetItemsInRange is still
			// being enumerated.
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
			// The cooldown restarts after each sweep. A roll of 44 blocks the next one for 44
			// seconds.
			lastability =  DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ) );
		}

		public LordBritishFighter( Serial serial ) : base( serial ) 
		{ 
		} 

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Version 0 is written after the base data, in the position Deserialize reads it.
			writer.Write( (int) 0 );  
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
			// Deleted right after loading, so he does not persist across a reload.
			this.Delete(); 
		} 
	} 
} 
