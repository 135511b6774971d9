/*
 * Spawns Clainin, a human caster with fixed hair, an immovable robe, sandals and spellbook, and a
 * spare spellbook in the pack. Lethal damage does not kill him. Instead OnBeforeDeath makes him
 * blessed, has him announce a retreat and deletes him five seconds later. Each think he may pick
 * up every movable item within one tile, on a 20 percent roll once a 40 to 60 second cooldown has
 * passed. Loading a saved instance deletes it, so he never outlasts a restart.
 */
using System;
using System.Collections;
using Server;
using Server.Items;
using Server.Network;

namespace Server.Mobiles
{
	[CorpseName( "Clainin's corpse" )]
	public class ClaininFighter : BaseCreature
	{
		/// <summary>
		/// Next time Steal may run. It is kept only in memory and is never serialized.
		/// </summary>
		private DateTime lastability;
		
		public override bool ClickTitle{ get{ return false; } }
		
		[Constructable]
		public ClaininFighter() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 )
		{
			SpeechHue = Utility.RandomDyedHue();
			Hue = 33809;
			Name = "Clainin";
			Body = 400; 
			HairItemID = 0x203B;
			HairHue = 0;
			FacialHairItemID = 0x204B;
			FacialHairHue = 0;
			SetStr( 326, 375 );
			SetInt( 121, 234 );
			SetDex( 70, 80 );
			SetHits( 400, 400 );
			SetMana( 400, 400 );
			SetDamage( 7, 12 );
			SetDamageType( ResistanceType.Physical, 100 );
			SetResistance( ResistanceType.Physical, 55, 75 );
			SetResistance( ResistanceType.Fire, 40, 60 );
			SetResistance( ResistanceType.Cold, 35, 55 );
			SetResistance( ResistanceType.Poison, 50, 70 );
			SetResistance( ResistanceType.Energy, 55, 75 );
			SetSkill( SkillName.MagicResist, 150.0 );
			SetSkill( SkillName.Tactics, 150.0 );
			SetSkill( SkillName.Wrestling, 92.6, 107.5 );
			SetSkill( SkillName.Magery, 150.0 );
			SetSkill( SkillName.EvalInt, 150.0 );
			SetSkill( SkillName.Meditation, 150.0 );
			SetSkill( SkillName.Focus, 150.0 );
			Fame = 5000;
			Karma = 15500;
			Robe robe = new Robe(); 
			robe.Movable = false; 
			robe.Hue = 1254;
			AddItem( robe );
			Sandals sandals = new Sandals(); 
			sandals.Movable = false; 
			sandals.Hue = 1254;
			AddItem( sandals );
			ClaininsSpellbook spellbook = new ClaininsSpellbook();
			spellbook.Movable = false;
			spellbook.Hue = 2213;
			AddItem( spellbook );
			PackItem( new Server.Items.Spellbook() );
		}
		/// <summary>
		/// Returning false cancels the death, so no corpse is made. Blessed keeps him from further
		/// harm during the five seconds before the delayed Delete runs.
		/// </summary>
		public override bool OnBeforeDeath()
		{
			Blessed=true;
			Say("I must retreat to heal my wounds!");
			Timer.DelayCall( TimeSpan.FromSeconds( 5.0 ), new TimerCallback( Delete ) );
			return false;
		}
		public override bool NoFlee {get {return true;}}

		public override bool BardImmune{get{return true;}}

		public override bool CantbeSupreme{get{return true;}}

		public override bool CantbeParagon{get{return true;}}

		/// <summary>
		/// The random roll comes first and the cooldown check second. The base AI think runs
		/// afterward in every case.
		/// </summary>
		public override void OnThink()
		{
			if ( 0.2 > Utility.RandomDouble() && lastability < DateTime.Now )
				Steal();

			base.OnThink();
		}

		/// <summary>
		/// All movable items within one tile are collected before any is handed to GiveItem, so the
		/// range being walked is not changed mid-loop. The cooldown is reset even if nothing was
		/// taken.
		/// </summary>
		public void Steal()
		{
			ArrayList targets = new ArrayList();

			foreach ( Item item in this.GetItemsInRange( 1 ) )
			{
				if ( item.Movable && item != null ) 
					targets.Add( item );
			}

			foreach ( Item item in targets )
			{
				this.GiveItem( item );
			}

			lastability = DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ));
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich );
		}

		public ClaininFighter(Serial serial) : base(serial)
		{
		}
		public override void Serialize(GenericWriter writer)
		{		
			base.Serialize(writer);

			writer.Write( (int) 0 );
		}
		public override void Deserialize(GenericReader reader)
		{		 
			base.Deserialize(reader);

			int version = reader.ReadInt();
			// The version is read first to keep the stream aligned. The mobile then deletes
			// itself, so a saved Clainin is removed on every world load.
			Delete();
		}
	}
}
