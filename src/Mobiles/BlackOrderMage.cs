/*
 * Defines a human spell-casting creature of either sex with high Magery and EvalInt, dressed in a
 * hued robe and sandals. New ones roll stats, resists and skills within the given ranges. Its loot
 * adds scrolls to the rich packs, and only a version number is saved.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Helper summoned in the boss's last wave; it also works as an ordinary spawn.
	/// </summary>
	[CorpseName( "a black order mage corpse" )]
	public class BlackOrderMage : BaseCreature
	{
		[Constructable]
		public BlackOrderMage() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Black Order Mage of the Dragon's Flame Sect";
			Female = Utility.RandomBool();
			Body = Female ? 401 : 400;
			Hue = Utility.RandomSkinHue();

			SetStr( 186, 225 );
			SetDex( 131, 145 );
			// Intelligence, 501 to 560, is its highest stat, while strength tops out at 225.
			SetInt( 501, 560 );

			SetHits( 321, 400 );

			SetDamage( 8, 16 );

			// The damage split adds to 100: 30 physical and 70 fire.
			SetDamageType( ResistanceType.Physical, 30 );
			SetDamageType( ResistanceType.Fire, 70 );

			SetResistance( ResistanceType.Physical, 45, 60 );
			SetResistance( ResistanceType.Fire, 55, 70 );
			SetResistance( ResistanceType.Cold, 35, 50 );
			SetResistance( ResistanceType.Poison, 45, 55 );
			SetResistance( ResistanceType.Energy, 45, 65 );

			SetSkill( SkillName.EvalInt, 110.0, 125.0 );
			SetSkill( SkillName.Magery, 110.0, 125.0 );
			SetSkill( SkillName.Meditation, 100.0, 110.0 );
			SetSkill( SkillName.MagicResist, 100.0, 120.0 );
			SetSkill( SkillName.Tactics, 80.0, 100.0 );
			SetSkill( SkillName.Wrestling, 80.0, 100.0 );

			Fame = 9000;
			Karma = -9000;

			VirtualArmor = 30;

			// The robe and sandals are created with hue values passed to their constructors.
			AddItem( new Robe( 1156 ) );
			AddItem( new Sandals( 697 ) );
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.Rich );
			AddLoot( LootPack.MedScrolls );
		}

		public override bool AlwaysMurderer { get { return true; } }

		public BlackOrderMage( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			reader.ReadInt();
		}
	}
}
