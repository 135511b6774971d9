/*
 * Defines a named fighter that attacks only those who attack it, wears fixed unmovable gear, and
 * now and then sweeps up loose items beside it. OnThink drives the sweep: each think has a
 * one-in-five chance to try Steal, which runs only once the lastability cooldown has passed and
 * then pushes the cooldown 40 to 60 seconds ahead. When killed, it becomes Blessed, speaks, and is
 * deleted five seconds later instead of leaving a corpse. Loading a save also deletes it, so it
 * never outlives a restart.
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
    
    
	[CorpseName( "Dupre's corpse" )] 
	public class DupreFighter : BaseCreature 
	{
		/// <summary>
		/// Earliest time the next Steal may run. It starts at the DateTime default, the minimum
		/// value, so the first think that passes the roll can steal at once. It is not serialized.
		/// </summary>
		private DateTime lastability;

        public override bool ClickTitle { get { return false; } } 

		[Constructable]
        public DupreFighter() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 ) 
		{ 
            SpeechHue = Utility.RandomDyedHue();

            Hue = 33809;
            this.Name = "Dupre";
            this.Body = 400;
            this.HairItemID = 0x2050;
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
			SetSkill(SkillName.Chivalry, 100.1, 120);
			SetSkill(SkillName.Parry, 100.1, 120);
			SetSkill(SkillName.Fencing, 120, 120);
			SetSkill(SkillName.Macing, 120, 120);
			SetSkill(SkillName.Swords, 120, 120);
			Fame = 5000; 
			Karma = 15500; 

            ThighBoots leg = new ThighBoots();
			leg.Movable = false;
			this.AddItem( leg );	

			Aegis Shield = new Aegis();
			Shield.Movable = false;
            Shield.Hue = 2213;
			this.AddItem( Shield );		

			BladeOfTheRighteous Weapon = new BladeOfTheRighteous();
			Weapon.Movable = false;
            Weapon.Hue = 1254;
			this.AddItem( Weapon );

		} 

		public override bool OnBeforeDeath()
		{
			// Blessed shields it during the five-second grace. Returning false cancels the death,
			// so the delayed Delete removes it instead of a corpse.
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
			// The random roll comes before the cooldown check, so only about 20% of thinks look at
			// the timer, and a steal needs both checks to pass.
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
			// Items go into a list before any GiveItem call, so moving them cannot disturb the
			// range enumeration while it runs.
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
			// The cooldown restarts after every sweep, even an empty one. RandomMinMax is
			// inclusive, so a roll of 47 blocks steals until 47 seconds from now.
			lastability =  DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ) );
		}

		public DupreFighter( Serial serial ) : base( serial ) 
		{ 
		} 

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Version 0 is written after the base data, and Deserialize reads it back in the same
			// position.
			writer.Write( (int) 0 );  
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
			// The fighter deletes itself right after loading, so it never persists across a world
			// reload.
			this.Delete(); 
		} 
	} 
} 
