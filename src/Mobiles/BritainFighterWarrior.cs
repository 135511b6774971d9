/*
 * Spawns a human guard with fixed stats, hued plate and cloth gear that cannot be moved, a pack of
 * nine weapons and a chivalry book. On each think there is a one-in-five roll. If it passes and
 * the cooldown in lastability has run out, Steal takes every movable item within one tile and
 * starts a new cooldown of 40 to 60 seconds. Only a version number is saved, so the cooldown
 * starts over after a reload.
 */
using System;
using System.Collections;
using Server;
using Server.Items;
using Server.Network;

namespace Server.Mobiles 
{ 
	[CorpseName( "a warrior corpse" )] 
	public class BritainFighterWarrior : BaseCreature 
	{ 
		/// <summary>
		/// The time before which Steal will not run again. It starts at DateTime's default value,
		/// so the first think that wins the roll can fire it.
		/// </summary>
		private DateTime lastability;
		
		public override bool ClickTitle{ get{ return false; } }

		public override double SwitchWeaponChance{get{ return (double)0.4;}}

		[Constructable] 
		public BritainFighterWarrior() : base( AIType.AI_Super, FightMode.Aggressor, 10, 1, 0.2, 0.4 ) 
		{ 
			SpeechHue = Utility.RandomDyedHue(); 
			Hue = Server.Utility.RandomSkinHue(); 
			Name = "Guard of Britain"; 
			Body = 400; 
			Hue = Utility.RandomSkinHue();
			SetStr( 326, 375 );
			SetDex( 31, 45 ); 
			SetInt( 101, 110 ); 
			SetHits( 200, 200 );
			SetMana( 101, 110 );
			SetDamage( 17, 25 ); 
			SetDamageType( ResistanceType.Physical, 100 ); 
			SetResistance( ResistanceType.Fire, 35, 55 ); 
			SetResistance( ResistanceType.Cold, 35, 55 );
			SetResistance( ResistanceType.Poison, 35, 55 );
			SetResistance( ResistanceType.Energy, 35, 55 ); 
			SetResistance( ResistanceType.Physical, 35, 55 );
			SetSkill( SkillName.MagicResist, 42.6, 57.5 );
			SetSkill( SkillName.Tactics, 100.1, 120.0 ); 
			SetSkill( SkillName.Wrestling, 120.6, 120.5 ); 
			SetSkill( SkillName.Anatomy, 60.1, 60.0 ); 
			SetSkill( SkillName.Chivalry, 100.1, 120.0 ); 
			SetSkill( SkillName.Parry, 60.1, 60.0 ); 
			SetSkill( SkillName.Fencing, 120.0);
			SetSkill( SkillName.Macing, 120.0);
			SetSkill( SkillName.Swords, 120.0);
			Fame = 2500; 
			Karma = 9000; 
			PlateChest chest = new PlateChest(); 
			chest.Movable = false; 
			chest.Hue = 1254;
			AddItem( chest );
			PlateLegs legs = new PlateLegs();
			legs.Movable = false;
			legs.Hue = 1254;
			AddItem( legs );
			PlateHelm helm = new PlateHelm();
			helm.Movable = false;
			helm.Hue = 1254;
			AddItem( helm );
			PlateGorget gorget = new PlateGorget();
			gorget.Movable = false;
			gorget.Hue = 1254;
			AddItem( gorget );
			PlateArms arms = new PlateArms();
			arms.Movable = false;
			arms.Hue = 1254;
			AddItem( arms );
			PlateGloves gloves = new PlateGloves();
			gloves.Movable = false;
			gloves.Hue = 1254;
			AddItem( gloves );
			BodySash sash = new BodySash();
			sash.Movable = false;
			sash.Hue = 2125;
			AddItem( sash );
			Cloak cloak = new Cloak();
			cloak.Movable = false;
			cloak.Hue = 2125;
			AddItem( cloak );
			PackItem( new VikingSword());
			PackItem( new Longsword());
			PackItem( new Broadsword());
			PackItem( new Mace());
			PackItem( new Maul());
			PackItem( new WarMace());
			PackItem( new Kryss());
			PackItem( new WarFork());
			PackItem( new Dagger());
			// Runs after all nine weapons are packed, so they are already in the backpack when
			// SwapWeapon is called.
			SwapWeapon(0);
			PackItem( new BookOfChivalry());
		}

		public override double WeaponAbilityChance { get { return 0.5; } }

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich );
		}

		public override bool BardImmune{get{return true;}}

		public override bool CantbeSupreme{get{return true;}}

		public override bool CantbeParagon{get{return true;}}

		public override bool NoFlee {get {return true;}}

		/// <summary>
		/// The random roll is checked first, and the cooldown is compared only when the roll
		/// passes. base.OnThink runs every time, whether or not Steal fired.
		/// </summary>
		public override void OnThink()
		{
			if ( 0.2 > Utility.RandomDouble() && lastability < DateTime.Now )
				Steal();

			base.OnThink();
		}

		/// <summary>
		/// Items are gathered in one loop and moved in a second, so GiveItem does not change the
		/// range query while it is being enumerated.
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

			// Example: a roll of 50 sets the next allowed time to 50 seconds from now. The
			// cooldown is reset even when no item was found.
			lastability = DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 40, 60 ));
		} 

		public BritainFighterWarrior( Serial serial ) : base( serial ) 
		{ 
		} 
 
		/// <summary>
		/// Writes only version 0. lastability is not saved.
		/// </summary>
		public override void Serialize( GenericWriter writer ) 
		{ 
			base.Serialize( writer ); 

			writer.Write( (int) 0 ); 
		} 

		public override void Deserialize( GenericReader reader ) 
		{ 
			base.Deserialize( reader ); 

			int version = reader.ReadInt();
		} 
	} 
} 
