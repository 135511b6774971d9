/*
 * Defines a hostile satyr run by the AI_Super brain. The constructor rolls its stats, resistances
 * and skills within fixed ranges and packs wine, cheese and a pipe. GenerateLoot adds its loot
 * packs, and a bamboo flute is packed just before death. Fixed property overrides set its poison
 * immunity, treasure map level, bard immunities and sounds. Serialization stores only a version
 * number after the base data.
 */
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName( "a Enslaved Satyr corpse" )]
	public class EnslavedSatyr : BaseCreature
	{
		/// <summary>
		/// The base arguments pick the AI type, attack the closest target, set a perception range
		/// of 10 and a fight range of 1, and set active and passive speeds of 0.2 and 0.4.
		/// </summary>
		[Constructable]
		public EnslavedSatyr() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
                        Name = "an Enslaved Satyr";
                        Body = 271;

                        // Each two-value Set call rolls a fresh value in its range for every
                        // spawn, so two satyrs differ; for example, strength can land anywhere
                        // from 177 to 195.
                        SetStr( 177, 195 );
                        SetDex( 251, 269 );
                        SetInt( 153, 170 );

                        SetHits( 353, 399 );

                        SetDamage( 18, 22 );

                        SetDamageType( ResistanceType.Physical, 100 );

                        SetResistance( ResistanceType.Physical, 55, 60 );
                        SetResistance( ResistanceType.Fire, 26, 35 );
                        SetResistance( ResistanceType.Cold, 30, 40 );
                        SetResistance( ResistanceType.Poison, 30, 39 );
                        SetResistance( ResistanceType.Energy, 30, 39 );

                        SetSkill( SkillName.MagicResist, 56.2, 64.3 );
                        SetSkill( SkillName.Tactics, 80.1, 99.3 );
                        SetSkill( SkillName.Wrestling, 83.9, 98.8 );
                        SetSkill( SkillName.Musicianship, 100.0, 120.0 );
                        SetSkill( SkillName.Peacemaking, 100.0, 120.0 );
                        SetSkill( SkillName.Discordance, 100.0, 120.0 );
			SetSkill( SkillName.Provocation, 100.0, 120.0 );

                Fame = 8500;
                Karma = 4500;

                // These are packed at construction, so they sit in the satyr's backpack from the
                // moment it spawns.
                PackItem( new BeverageBottle( BeverageType.Wine ) );
                PackItem( new CheeseWedge() );
		PackItem( new SatyrPipe() );
		}

		public override void GenerateLoot()
		{
			// FilthyRich is added twice and Average once, so each loot generation stacks three
			// packs.
			AddLoot( LootPack.FilthyRich, 2 );
			AddLoot( LootPack.Average );
		}

		public override bool OnBeforeDeath()
		{
			// The flute is created here rather than in the constructor, so it only appears when
			// the satyr is about to die. base.OnBeforeDeath still decides the return value.
			PackItem( new BambooFlute() );

			return base.OnBeforeDeath();
		}

		public override bool CanRummageCorpses{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Greater; } }
		public override int TreasureMapLevel{ get{ return 4; } }
		public override bool AlwaysMurderer{ get{ return true; } }
		/// <summary>
		/// Together with Unprovokable and Uncalmable below, this flag shields the satyr from player
		/// bard skills.
		/// </summary>
		public override bool BardImmune{ get{ return true; } }
		public override bool Unprovokable{ get{ return true; } }
		public override bool Uncalmable{ get{ return true; } }
		public override bool IsMLCreature { get { return true; } }

		/// <summary>
		/// Each sound hook returns a fixed sound id for its event.
		/// </summary>
		public override int GetAngerSound()
		{
			return 0x588;
		}

		public override int GetIdleSound()
		{
			return 0x587;
		}

		public override int GetAttackSound()
		{
			return 0x586;
		}

		public override int GetHurtSound()
		{
			return 0x589;
		}

		public override int GetDeathSound()
		{
			return 0x585;
		}

                public override int SuperAI_Intensity { get { return 100; } }
		public EnslavedSatyr( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Writes version 0 after the base data; Deserialize reads it back in the same order.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
