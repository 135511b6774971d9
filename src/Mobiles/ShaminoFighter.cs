/*
 * Spawns Shamino, a human fighter with high Archery and Chivalry, fixed hair, and immovable
 * leather and cloth gear, including Stormgrip and a ShaminoCrossbow. Lethal damage is turned into
 * a blessed retreat followed by deletion five seconds later. Each think may, on a 20 percent roll
 * once a 40 to 60 second cooldown has passed, pull in every movable item within one tile. Loading
 * a saved instance deletes it at once.
 */
using System;
using System.Collections;
using Server;
using Server.Items;
using Server.Network;

namespace Server.Mobiles
{
	[CorpseName( "Shamino's corpse" )]
	public class ShaminoFighter : BaseCreature
	{
		/// <summary>
		/// Next time Steal may run. It starts at DateTime's default value and is not saved.
		/// </summary>
		private DateTime lastability;
		
		public override bool ClickTitle{ get{ return false; } }
		
		[Constructable]
		public ShaminoFighter() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 )
		{
			SpeechHue = Utility.RandomDyedHue();
			Hue = 33809;
			Name = "Shamino";
			Body = 400; 
			HairItemID = 0x203D;
			HairHue = 1190;
			SetStr( 326, 375 );
			SetDex( 121, 234 );
			SetInt( 70, 80 );
			SetHits( 400, 400 );
			SetMana( 101, 110 );
			SetDamage( 17, 25 );
			SetDamageType( ResistanceType.Physical, 100 );
			SetResistance( ResistanceType.Physical, 55, 75 );
			SetResistance( ResistanceType.Fire, 40, 60 );
			SetResistance( ResistanceType.Cold, 35, 55 );
			SetResistance( ResistanceType.Poison, 50, 70 );
			SetResistance( ResistanceType.Energy, 55, 75 );
			SetSkill( SkillName.MagicResist, 42.6, 57.5 );
			SetSkill( SkillName.Tactics, 150.0 );
			SetSkill( SkillName.Wrestling, 92.6, 107.5 );
			SetSkill( SkillName.Chivalry, 150.0 );
			SetSkill( SkillName.Archery, 150.0 );
			Fame = 5000;
			Karma = 15500;
			StuddedChest studdedchest = new StuddedChest(); 
			studdedchest.Movable = false; 
			studdedchest.Hue = 2213;
			AddItem( studdedchest );
			ShortPants shortpants = new ShortPants(); 
			shortpants.Movable = false; 
			shortpants.Hue = 1254;
			AddItem( shortpants );
			Doublet doublet = new Doublet(); 
			doublet.Movable = false; 
			doublet.Hue = 1254;
			AddItem( doublet );
			LeatherArms leatherarms = new LeatherArms(); 
			leatherarms.Movable = false; 
			leatherarms.Hue = 2213;
			AddItem( leatherarms );
			Stormgrip stormgrip = new Stormgrip(); 
			stormgrip.Movable = false; 
			stormgrip.Hue = 1254;
			AddItem( stormgrip );
			Shoes shoes = new Shoes(); 
			shoes.Movable = false; 
			shoes.Hue = 1254;
			AddItem( shoes );
			ShaminoCrossbow shamxbow = new ShaminoCrossbow();
			shamxbow.Movable = false;
			shamxbow.Hue = 2213;
			AddItem( shamxbow );
		}
		/// <summary>
		/// Returning false cancels the death, so no corpse is made. The mobile stays blessed until
		/// Delete runs five seconds later.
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
		/// The random roll comes first and the cooldown check second. base.OnThink always runs
		/// afterward, so normal AI keeps going.
		/// </summary>
		public override void OnThink()
		{
			if ( 0.2 > Utility.RandomDouble() && lastability < DateTime.Now )
				Steal();

			base.OnThink();
		}

		/// <summary>
		/// Items are collected before any is moved, so GiveItem does not alter the range being
		/// walked. The 40 to 60 second cooldown is reset even when the list is empty.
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

		public ShaminoFighter(Serial serial) : base(serial)
		{
		}
		/// <summary>
		/// Writes only version 0, with no fields of its own after it.
		/// </summary>
		public override void Serialize(GenericWriter writer)
		{		
			base.Serialize(writer);

			writer.Write( (int) 0 );
		}
		public override void Deserialize(GenericReader reader)
		{		 
			base.Deserialize(reader);

			int version = reader.ReadInt();
			// Reads the version to stay aligned, then deletes itself, so no Shamino survives a
			// world load.
			Delete();
		}
	}
}
