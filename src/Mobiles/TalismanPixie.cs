/*
 * Defines a small mage-AI pixie that fights only whoever attacks it, with fixed stats and skills
 * instead of rolled ones. Nothing here sets damage, resistances, fame or loot, so those keep the
 * base creature's defaults.
 */
using System;
using Server;

namespace Server.Mobiles
{
	[CorpseName( "a pixie corpse" )]
	public class TalismanPixie : BaseCreature
	{
		[Constructable]
		public TalismanPixie() : base( AIType.AI_Mage, FightMode.Aggressor, 10, 1, 0.2, 0.4 )
		{
			Name = "a pixie";
			Body = 128;
			BaseSoundID = 0x467;

			SetStr( 20 );
			SetDex( 60 );
			SetInt( 60 );
			SetHits( 20 );

			SetSkill( SkillName.Magery, 50.0 );
			SetSkill( SkillName.EvalInt, 50.0 );
		}

		public TalismanPixie( Serial serial ) : base( serial )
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
			int version = reader.ReadInt();
		}
	}
}
