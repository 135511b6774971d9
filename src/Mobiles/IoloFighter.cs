/*
 * Defines a named bard fighter that attacks only aggressors, is immune to Lethal poison, and has
 * Tactics and the four bardic skills fixed at 150. Its clothing is unmovable and hued, and two
 * lutes go into the pack instead of being equipped. It also tunes several BaseCreature overrides,
 * giving SuperAI_DelayMax 0, SuperAI_Intensity 250 and BonusHPR 30. Like the other named fighters,
 * it tries Steal on 20% of thinks once lastability has passed, retreats instead of dying, and is
 * deleted when a save is loaded.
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
	[CorpseName( "Iolo's corpse" )] 
	public class IoloFighter : BaseCreature 
	{
		/// <summary>
		/// Time before which Steal stays blocked. The default is DateTime.MinValue, so an early
		/// steal is possible, and the value is not persisted.
		/// </summary>
		private DateTime lastability;

        public override bool ClickTitle { get { return false; } } 

		[Constructable]
        public IoloFighter() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 ) 
		{ 
            SpeechHue = Utility.RandomDyedHue();

            Hue = 33809;
            this.Name = "Iolo";
            this.Body = 400;
            this.HairItemID = 8264;
            this.HairHue = 0x0; 
            this.FacialHairItemID = 8269;
            this.FacialHairHue = 0x0;
            
            this.SetStr( 326, 375 );
            this.SetDex( 121, 234 );
            this.SetInt( 70, 80 );

			SetHits( 600,600 );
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
			SetSkill(SkillName.Musicianship, 150, 150);
			SetSkill(SkillName.Peacemaking, 150, 150);
			SetSkill(SkillName.Provocation, 150, 150);
			SetSkill(SkillName.Discordance, 150, 150);
			Fame = 5000; 
			Karma = 15500; 
             
			LongPants pants = new LongPants();
			pants.Movable = false;
            pants.Hue = 1254;
			this.AddItem( pants );

            Doublet dt = new Doublet();
			dt.Movable = false;
            dt.Hue = 1254;
			this.AddItem( dt );

            Cloak close = new Cloak();
			close.Movable = false;
            close.Hue = 2213;
			this.AddItem( close );

            Shoes shoes = new Shoes();
			shoes.Movable = false;
            shoes.Hue = 1254;
			this.AddItem( shoes );      

            // Two lutes are placed in the backpack rather than worn.
            PackItem( new IolosLute() );
            PackItem( new IolosLute() );
		} 

		public override bool OnBeforeDeath()
		{
			// Blessed guards it through the five-second delay. Returning false cancels the death,
			// and the DelayCall deletes the mobile instead.
			this.Blessed = true; 
			Say( "I must retreat to heal my wounds!" ); 
			Timer.DelayCall( TimeSpan.FromSeconds( 5.0 ), new TimerCallback( Delete ) );
			return false;

		}

		public override bool NoFlee { get { return true; } } 
		public override bool BardImmune{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override int SuperAI_DelayMax { get { return 0; } } 
		public override int SuperAI_Intensity { get { return 250; } } 
		public override bool CantbeSupreme{ get{ return true; } } 
		public override bool CantbeParagon{ get{ return true; } }
        public override int BonusHPR { get { return 30; } } 

		public override void OnThink()
		{
			// One roll in five reaches the cooldown check, and Steal runs only when that check has
			// also expired.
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
			// The list is filled first and acted on afterwards, so GiveItem does not touch the
			// range results mid-loop.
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
			// The reset happens whether or not anything was taken. A roll of 60, the inclusive
			// maximum, means a full minute's wait.
			lastability =  DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ) );
		}

		public override void GenerateLoot()
		{
            AddLoot(LootPack.Rich);
		}

		public IoloFighter( Serial serial ) : base( serial ) 
		{ 
		} 

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Writes version 0 after the base data, matching the read in Deserialize.
			writer.Write( (int) 0 );  
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
			// Removed as soon as it is loaded, so it does not survive a reload.
			this.Delete(); 
		} 
	} 
} 
