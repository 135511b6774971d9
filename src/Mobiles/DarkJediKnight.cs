/*
 * Defines a hostile human fighter of random sex, with rolled stats, clothing, a red lightsaber in
 * its pack and a chance-based artifact drop on death. It belongs to the JediAndSith opposition
 * group, is always flagged a murderer, ignores bard abilities and hides its click and fame titles.
 * Saving stores only a version number of 0.
 */
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;

namespace Server.Mobiles
{
	[CorpseName( "a dark jedi knight corpse" )]
	public class darkjediknight : BaseCreature
	{
		
		public override bool ClickTitle{ get{ return false; } }
		/// <summary>
		/// Expressed as a fraction, so 0.4 corresponds to a 40% chance.
		/// </summary>
		public override double SwitchWeaponChance {	get { return 0.4;} }
		
		
		
		public override OppositionGroup OppositionGroup
		{
			get{ return OppositionGroup.JediAndSith; }
		}

		[Constructable]
		public darkjediknight() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.13,0.24 )
		{
			SpeechHue = Utility.RandomDyedHue();
			Hue = Utility.RandomSkinHue();

			Name = "a dark jedi knight";

			// The assignment inside the condition both stores the random sex in Female and selects
			// the matching body.
			if ( Female = Utility.RandomBool() )
			{
				Body = 0x191; // Female
			}
			else
			{
				Body = 400; // Male
			}

			Hue = Utility.RandomSkinHue();

			SetStr( 126, 245 );
			SetDex( 81, 113);
			SetInt( 131, 197 );

			SetHits( 200, 300 );
			SetMana( 191, 297 );

			SetDamage( 23, 33 );

			SetDamageType( ResistanceType.Physical, 50 );
			SetDamageType( ResistanceType.Fire, 50 );

			SetResistance( ResistanceType.Physical, 20, 70 );
			SetResistance( ResistanceType.Fire, 40, 90 );
			SetResistance( ResistanceType.Cold, 45, 55 );
			SetResistance( ResistanceType.Poison, 57, 70 );
			SetResistance( ResistanceType.Energy, 1, 46 );

			SetSkill( SkillName.MagicResist, 40.0, 100.0 );
			SetSkill( SkillName.Tactics, 60.0, 98.0 );
			SetSkill( SkillName.Wrestling, 70.0, 120.0 );
			SetSkill( SkillName.Macing, 60.1, 76.0 );		
			SetSkill( SkillName.Swords, 42.6, 127.5 );
			SetSkill( SkillName.Anatomy, 70.0, 100.0 );
			SetSkill( SkillName.Healing, 60.0, 100.0 );

			Fame = 3600;
			Karma = -9000;

			AddItem( new SamuraiTabi() );
			// One hue value is shared by the hakama, hakama shita and fancy shirt so the three
			// pieces match.
			int hue = 2406;
			AddItem( new Hakama(hue) ); 
			AddItem( new HakamaShita(hue) );
			AddItem( new FancyShirt(hue) );
			AddItem( new WoodlandGloves());
			PackItem( new redlightsaber() );
			Utility.AssignRandomHair(this);
		}
		
		public override void OnDeath( Container c )
		{
			// Passes this creature and a 0.05 chance to sithlord.GiveArtifact before the base
			// death handling runs.
			sithlord.GiveArtifact( this, 0.05 );
			
			base.OnDeath( c );
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.Rich );
			AddLoot( LootPack.Gems, 2 );
		}

		public override bool AlwaysMurderer{get{return true;}}
		public override bool BardImmune { get { return true; } }
		public override bool ShowFameTitle { get { return false; } }
		
		public darkjediknight( Serial serial ) : base( serial )
		{
		}
		
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 ); // version
		}
		
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			// The version is read to keep the stream aligned with Serialize; its value is not
			// otherwise used.
			int version = reader.ReadInt(); 
		}					
	}
}
