/*
 * A two-graphic bashing weapon whose AOS stats are fixed overrides: 40 strength, 14 to 17 damage,
 * a speed of 3.5 seconds, Crushing Blow and Mortal Strike, and 31 to 110 starting hit points;
 * SceptorOfTheChief builds on it.
 */
using Server.Network;
using Server.Misc;

namespace Server.Items
{
	/// <summary>
	/// Lets the item flip between graphics 0x26BC and 0x26C6, and the constructor starts it at
	/// 0x26BC.
	/// </summary>
	[FlipableAttribute( 0x26BC, 0x26C6 )]
	public class Scepter : BaseBashing
	{
		public override WeaponAbility PrimaryAbility{ get{ return WeaponAbility.CrushingBlow; } }
		public override WeaponAbility SecondaryAbility{ get{ return WeaponAbility.MortalStrike; } }

		public override int AosStrengthReq{ get{ return 40; } }
		public override int AosMinDamage{ get{ return 14; } }
		public override int AosMaxDamage{ get{ return 17; } }

		public override double SpeedSecs{ get{ return 3.5; } }

		public override int InitMinHits{ get{ return 31; } }
		public override int InitMaxHits{ get{ return 110; } }

		[Constructable]
		public Scepter() : base( 0x26BC )
		{
			Weight = 8.0;
			
		}

		public Scepter( Serial serial ) : base( serial )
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

			int version = reader.ReadInt();
		}
	}
}
