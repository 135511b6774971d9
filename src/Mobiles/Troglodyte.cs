/*
 * Defines a melee creature with Healing skill and a stack of bandages that calls on its own kind
 * for help. When an attacker more than two tiles away strikes it in melee, every troglodyte within
 * thirty tiles turns on that attacker. Sounds, loot, hides and meat are fixed by its overrides.
 */
using Server.Items;
using Server.ContextMenus; 
using Server.Misc; 
using Server.Mobiles;
using Server.Network; 
using Server.Targeting; 
using Server.Engines.PartySystem; 

namespace Server.Mobiles 
{ 
	[CorpseName( "a troglodyte corpse" )]
	public class Troglodyte : BaseCreature
	{
        [Constructable]
		public Troglodyte() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			this.Name = "a troglodyte";
			this.Body = 267;
			this.SetStr( 161,207 );
			this.SetDex( 98,118 );
			this.SetInt( 55,70 );
			
			this.SetHits( 304,338 );

            this.SetDamage(26, 38);
			this.SetDamageType( ResistanceType.Physical, 100 );

			this.SetResistance( ResistanceType.Physical, 30, 33 );
			this.SetResistance( ResistanceType.Fire, 21, 29 );
			this.SetResistance( ResistanceType.Cold, 35, 40 );
			this.SetResistance( ResistanceType.Poison, 30, 40 );
            this.SetResistance( ResistanceType.Energy, 30, 40 );

			this.SetSkill( SkillName.MagicResist, 50.3, 64.6 );
			this.SetSkill( SkillName.Tactics, 82.0, 94.3 );
			this.SetSkill( SkillName.Wrestling, 70.7, 93.2 );
			this.SetSkill( SkillName.Healing, 70.9, 93.3 );
			this.SetSkill( SkillName.Anatomy, 74.8, 94.3 );
			
			Fame = 7000;
			Karma = -7000;

            VirtualArmor = 50;

			// Each troglodyte starts with a random stack of 7 to 13 bandages in its pack.
			PackItem( new Bandage( Utility.RandomMinMax( 7, 13 ) ) );
		}
		
        public override int GetAngerSound()
		{
			return 0x5A0;
		}

		public override int GetIdleSound()
		{
			return 0x59F;
		}

		public override int GetAttackSound()
		{
			return 0x59E;
		}

		public override int GetHurtSound()
		{
			return 0x5A1;
		}

		public override int GetDeathSound()
		{
			return 0x59D;
		}
		
		public override void GenerateLoot()
        {
            AddLoot( LootPack.Rich, 2 );
        }
		
		public override Poison PoisonImmune{ get{ return Poison.Regular; } }
		public override int TreasureMapLevel{ get{ return 2; } }
		public override int Meat{ get{ return 5; } }
		public override int Hides{ get{ return 5; } }
		public override HideType HideType{ get{ return HideType.Spined; } }
		public override bool IsMLCreature{ get{ return true; } }

		public Troglodyte( Serial serial ) : base( serial )
		{
		}


		
			/// <summary>
			/// Runs the base reaction first, then rallies help only when the attacker is outside a
			/// 2-tile range, so an adjacent attacker draws no help.
			/// </summary>
			public override void OnGotMeleeAttack( Mobile attacker )
			{
				base.OnGotMeleeAttack( attacker );
				if ( !attacker.InRange( this, 2 ) )
				{
				// Every troglodyte in the 30-tile range, this one included, is set on the attacker
				// even if it was already fighting someone else.
				foreach ( Mobile m in GetMobilesInRange( 30 ) )
				{
					if ( m is Troglodyte )
					{
						m.Combatant = (attacker);
					}
				}
				}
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
