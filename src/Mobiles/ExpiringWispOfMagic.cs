/*
 * A minion wisp that hunts its combatant, strips that target's hiding, and self-destructs near it.
 * The explosion leaves a disc of residue columns whose kind depends on the wisp's hue. The wisp
 * can explode 5 to 8 seconds after creation and deletes itself after fifteen minutes if still
 * around. Loading also deletes it, so it is never kept across a restart.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	[CorpseName( "a wisp corpse" )]
	public class ExpiringWispOfMagic : BaseCreature
	{
		/// <summary>
		/// Time after which the wisp may explode; it is set once in the constructor.
		/// </summary>
		DateTime DelayTimer;
		public override bool DeleteCorpseOnDeath { get { return true; } }

		[Constructable]
		public ExpiringWispOfMagic() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a wisp of magic";
			Body = 58;
			BaseSoundID = 466;

			// The hue picks the residue type in SelfDestruct, and each of these five values has
			// its own column branch.
			Hue = Utility.RandomList( 1175, 1157, 1359, 1163, 1155 );

			SetStr( 96, 120 );
			SetDex( 91, 115 );
			SetInt( 21, 45 );

			SetHits( 80, 135 );

			SetDamage( 10, 12 );

			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 20, 25 );
			SetResistance( ResistanceType.Fire, 10, 20 );
			SetResistance( ResistanceType.Cold, 15, 25 );
			SetResistance( ResistanceType.Poison, 15, 25 );
			SetResistance( ResistanceType.Energy, 15, 25 );

			SetSkill( SkillName.MagicResist, 75.1, 100.0 );
			SetSkill( SkillName.Tactics, 55.1, 80.0 );
			SetSkill( SkillName.Wrestling, 55.1, 75.0 );
			SetSkill( SkillName.EvalInt, 20.1, 30.0 );
			SetSkill( SkillName.Magery, 90.1, 100.0 );

			Fame = 4500;
			Karma = -4500;

			DelayTimer = DateTime.Now + TimeSpan.FromSeconds( Utility.RandomMinMax( 5, 8 ) );

			// Removes the wisp after 15 minutes whether or not it has exploded.
			Timer.DelayCall( TimeSpan.FromMinutes( 15 ), new TimerCallback( this.Delete ) );
		}

		public override void OnThink()
		{
			// A hidden combatant in line of sight is revealed on every think.
			if( Combatant != null && InLOS( Combatant ) ) {
				if( Combatant.Hidden )
				{
					Combatant.Hidden = false;
					Combatant.SendMessage( "The wisp is not fooled by your attempt to hide" );
				}
			}

			if( Combatant != null && InLOS( Combatant ) ) {
				// Explodes only when the combatant is within 2 tiles, in line of sight, and the
				// arming delay has passed.
				if( Combatant.InRange( this, 2 ) && DelayTimer < DateTime.Now )
				{
					Combatant.SendMessage( "The wisp explodes, leaving behind a magical residue" );
					SelfDestruct( this );
				}
			}

			base.OnThink();
		}

		public void SelfDestruct( Mobile wisp )
		{
			Map map = wisp.Map;
			if (map == null)
				return;

			int xc = wisp.X;
			int yc = wisp.Y;

			// Radius of the residue disc. The square loop keeps only tiles at Euclidean distance ≤
			// 2, which gives 13 tiles: the centre, its eight neighbours, and the four tiles two
			// steps away in a straight line.
			int range = 2;

			for (int x = (xc - range); x <= (xc + range); ++x) {
				for (int y = (yc - range); y <= (yc + range); ++y){
					var dist = Math.Sqrt(((xc - x) * (xc - x)) + ((yc - y) * (yc - y)));
					if (dist <= range) {
						// Each column sits at the land tile's Z for its point, not at the wisp's
						// Z.
						var tile = map.Tiles.GetLandTile(x, y);
						var loc = new Point3D(x, y, tile.Z);
						// Points where SpellHelper.CheckMulti returns true when tested at Z -5 get
						// no column.
						if (Spells.SpellHelper.CheckMulti(new Point3D(x, y, -5), map) == false) {
							// Hue decides the column: 1155 and any unlisted hue give poison for 7
							// s at 35–45, and 1163 gives curse for 5 s at 35–45. 1157 gives pain
							// and 1175 gives death, both for 7 s at 45–60, and 1359 gives flame
							// for 10 s at 70–95. The wisp is passed as each column's owner.
							Item SmetterEffect = new PoisonColumn( wisp, TimeSpan.FromSeconds( 7 ), 35, 45 );
							if( wisp.Hue == 1155 )
								SmetterEffect = new PoisonColumn( wisp, TimeSpan.FromSeconds( 7 ), 35, 45 );
							else if( wisp.Hue == 1163 )
								SmetterEffect = new CurseColumn( wisp, TimeSpan.FromSeconds( 5 ), 35, 45 );
							else if( wisp.Hue == 1157 )
								SmetterEffect = new PainColumn( wisp, TimeSpan.FromSeconds( 7 ), 45, 60 );
							else if( wisp.Hue == 1175 )
								SmetterEffect = new DeathColumn( wisp, TimeSpan.FromSeconds( 7 ), 45, 60 );
							else if( wisp.Hue == 1359 )
								SmetterEffect = new FlameColumn( wisp, TimeSpan.FromSeconds( 10 ), 70, 95 );
							else
								SmetterEffect = new PoisonColumn( wisp, TimeSpan.FromSeconds( 7 ), 35, 45 );
							SmetterEffect.MoveToWorld(loc, map);
						}
					}
				}
			}
			// The wisp dies after placing the columns, and DeleteCorpseOnDeath removes its corpse.
			wisp.Kill();
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich, 2 );
		}
		public override bool BardImmune { get { return true; } }
		public override bool Unprovokable { get { return true; } }
		public override bool Uncalmable { get { return true; } }
		public override bool CantbeSupreme { get { return true; } }
		public override bool CantbeParagon { get { return true; } }
		public override Poison PoisonImmune { get { return Poison.Lethal; } }
		public override bool NoFlee{ get{ return true; } } 
		public ExpiringWispOfMagic( Serial serial ) : base( serial )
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
			Delete();
		}
	}
}
