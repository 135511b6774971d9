/*
 * Defines a named mage fighter that attacks only aggressors. Compared with the melee fighters, it
 * rolls high intelligence and low dexterity, has 400 mana and deals weaker damage of 7 to 12.
 * Magery, EvalInt, Inscribe, Meditation, MagicResist and Tactics are fixed at 150. Its robe, hat,
 * shoes and lexicon are unmovable and hued, and a spellbook goes into the pack. It shares the
 * other named fighters' 20%-per-think Steal with a 40 to 60 second cooldown, the retreat on death,
 * and deletion on load.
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
    
    
	[CorpseName( "Nystul's corpse" )] 
	public class NystulFighter : BaseCreature 
	{
		/// <summary>
		/// Steal cooldown. It defaults to DateTime.MinValue, so the first eligible think may steal,
		/// and it is not serialized.
		/// </summary>
		private DateTime lastability;

        public override bool ClickTitle { get { return false; } } 

		[Constructable]
        public NystulFighter() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 ) 
		{ 
            SpeechHue = Utility.RandomDyedHue();

            Hue = 33809;
            this.Name = "Nystul";
            this.Body = 400;
            this.HairItemID = 8257;
            this.HairHue = 0x0; 
            this.FacialHairItemID = 8254;
            this.FacialHairHue = 0x0;
            
            this.SetStr( 326, 375 );
            // Intelligence takes the 121 to 234 range that the melee fighters use for dexterity,
            // and dexterity takes their 70 to 80 intelligence range.
            this.SetInt( 121, 234 );
            this.SetDex( 70, 80 );

			SetHits( 400,400 );
			SetMana( 400, 400 );

			SetDamage(7, 12);
            
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 55, 75 );
			SetResistance( ResistanceType.Fire, 40, 60 );
			SetResistance( ResistanceType.Cold, 35, 55 );
			SetResistance( ResistanceType.Poison, 50, 70 );
			SetResistance( ResistanceType.Energy, 55, 75 );
            
			SetSkill(SkillName.MagicResist, 150, 150);
			SetSkill(SkillName.Tactics, 150, 150);
			SetSkill(SkillName.Wrestling, 92.6, 107.5);
			SetSkill(SkillName.Magery, 150, 150);
			SetSkill(SkillName.EvalInt, 150, 150);
			SetSkill(SkillName.Inscribe, 150, 150);
			SetSkill(SkillName.Meditation, 150, 150);
			Fame = 5000; 
			Karma = 15500; 

            Robe robe = new Robe();
			robe.Movable = false;
            robe.Hue = 1254;
			this.AddItem( robe );

            NystulsMysticalHat hand = new NystulsMysticalHat();
			hand.Movable = false;
            hand.Hue = 2213;
			this.AddItem( hand );

            Shoes shoes = new Shoes();
			shoes.Movable = false;
            shoes.Hue = 1254;
			this.AddItem( shoes );

            MagesLexicon close = new MagesLexicon();
			close.Movable = false;
            close.Hue = 2213;
			this.AddItem( close );

			// A plain spellbook goes into the pack, separate from the equipped lexicon.
			PackItem( new Spellbook() );

		} 

		public override bool OnBeforeDeath()
		{
			// Blessed keeps him unharmed during the five-second wait. Returning false cancels the
			// death, so he is deleted rather than left as a corpse.
			this.Blessed = true; 
			Say( "I must retreat to heal my wounds!" ); 
			Timer.DelayCall( TimeSpan.FromSeconds( 5.0 ), new TimerCallback( Delete ) );
			return false;

		}

		public override bool NoFlee { get { return true; } } 
		public override bool BardImmune{ get{ return true; } }
		public override bool CantbeSupreme{ get{ return true; } }
		public override bool CantbeParagon{ get{ return true; } }
		

		
		public override void OnThink()
		{
			// Only one think in about five checks the cooldown, and Steal runs when that check
			// also passes.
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
			// The list is filled in full before GiveItem moves anything, so the enumeration is
			// left intact.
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
			// The reset happens on every attempt. An inclusive roll of 40 means the next steal can
			// come after 40 seconds at the earliest.
			lastability =  DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ) );
		}

		public override void GenerateLoot()
		{
            AddLoot(LootPack.Rich);
		}

		public NystulFighter( Serial serial ) : base( serial ) 
		{ 
		} 

		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 
			// Version 0 follows the base data and is read in the same order in Deserialize.
			writer.Write( (int) 0 );  
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 
			int version = reader.ReadInt(); 
			// Deleted immediately after loading, so the mage never survives a world reload.
			this.Delete(); 
		} 
	} 
}
