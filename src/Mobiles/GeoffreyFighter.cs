/*
 * Defines a named axe fighter that attacks only aggressors and equips a full unmovable set of hued
 * chain armour, clothing and a special axe. Compared with the other named fighters, it rolls low
 * dexterity, has 400 hits, and fixes Tactics, Swords and Lumberjacking at 150. OnThink gives each
 * think a 20% chance to call Steal once lastability has passed. Steal hands every movable item
 * within one tile to GiveItem and resets the cooldown to 40 to 60 seconds. Lethal damage is turned
 * into a spoken retreat and a delayed delete, and loading a save deletes it outright.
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
    
    
	[CorpseName( "Geoffrey's corpse" )] 
	public class GeoffreyFighter : BaseCreature 
	{
		/// <summary>
		/// Cooldown for Steal. It defaults to DateTime.MinValue, so the first eligible think may
		/// steal, and it is not saved.
		/// </summary>
		private DateTime lastability;

        public override bool ClickTitle { get { return false; } } 

		[Constructable]
        public GeoffreyFighter() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 ) 
		{ 
            SpeechHue = Utility.RandomDyedHue();

            Hue = 33809;
            this.Name = "Geoffrey";
            this.Body = 400;
            this.HairItemID = 8251;
            this.FacialHairItemID = 8257;
            this.HairHue = 1125;
            this.FacialHairHue = 1125;
            
            this.SetStr( 326, 375 );
            this.SetDex( 31, 45 );
            this.SetInt( 101, 110 );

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
			SetSkill(SkillName.Anatomy, 70, 70);
			SetSkill(SkillName.Healing, 70, 70);
			SetSkill(SkillName.Swords, 150, 150);
			SetSkill(SkillName.Lumberjacking, 150, 150);
			Fame = 5000; 
			Karma = 15500; 

            // Every worn piece is made unmovable and given a hue before AddItem equips it.
            ChainChest chest = new ChainChest();
			chest.Movable = false;
            chest.Hue = 2213;
			this.AddItem( chest );

            ChainLegs leg = new ChainLegs();
			leg.Movable = false;
            leg.Hue = 2213;
			this.AddItem( leg );	

			ChainCoif coif = new ChainCoif();
			coif.Movable = false;
            coif.Hue = 2213;
			this.AddItem( coif );	

			GauntletsOfNobility hands = new GauntletsOfNobility();
			hands.Movable = false;
            hands.Hue = 1254;
			this.AddItem( hands );

            BodySash sash = new BodySash();
			sash.Movable = false;
            sash.Hue = 1254;
			this.AddItem( sash );	

            ThighBoots boots = new ThighBoots();
			boots.Movable = false;
            boots.Hue = 1254;
			this.AddItem( boots );	

            Cloak close = new Cloak();
			close.Movable = false;
            close.Hue = 1254;
			this.AddItem( close );	

			GeoffreysAxe axe = new GeoffreysAxe();
			axe.Movable = false;
            axe.Hue = 1254;
			this.AddItem( axe );
		} 

		public override bool OnBeforeDeath()
		{
			// Blessed keeps it unharmed until the five-second timer fires Delete. Returning false
			// stops the death, so no corpse is created.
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
			// Both gates must pass: a one-in-five roll each think, then an expired cooldown.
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
			ArrayList targets = new ArrayList();

			// Matches are buffered in a list so that GiveItem runs after enumeration of the range
			// finishes.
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
			// The cooldown is set after every attempt, found items or not. With a roll of 40, the
			// next steal can come no earlier than 40 seconds on.
			lastability =  DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ) );
		}

		public GeoffreyFighter( Serial serial ) : base( serial ) 
		{ 
		} 

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Version 0 follows the base data and is read back in the same order.
			writer.Write( (int) 0 );  
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
			// Deleted as soon as it loads, so this fighter never persists past a reload.
			this.Delete(); 
		} 
	} 
} 
