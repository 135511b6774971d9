/*
 * A named Scepter variant whose weight, hue and combat attributes are all set in its constructor;
 * its serialization adds only its own version number on top of the base data.
 */
using Server.Network;
using Server.Misc;

namespace Server.Items
{
	public class SceptorOfTheChief : Scepter
	{
		/// <summary>
		/// Equal minimum and maximum give every new copy exactly 255 starting hit points.
		/// </summary>
		public override int InitMinHits{ get{ return 255; } }
		public override int InitMaxHits{ get{ return 255; } }

		[Constructable]
		public SceptorOfTheChief() : base()
		{
			Weight = 1.0;
			Name = "Sceptor Of The Chief";
			Hue = 1150;
			WeaponAttributes.HitDispel = 100;
			WeaponAttributes.HitLeechMana = 60;
			Attributes.WeaponDamage = 45;
			WeaponAttributes.ResistPhysicalBonus = 15;
			Attributes.RegenHits = 2;
		    // The element split sums to 100, all of it poison.
		    AosElementDamages.Physical = 0;
		    AosElementDamages.Fire = 0;
		    AosElementDamages.Cold = 0;
		    AosElementDamages.Poison = 100;
		    AosElementDamages.Energy = 0;
		    AosElementDamages.Chaos = 0;
		}

		public SceptorOfTheChief( Serial serial ) : base( serial )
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
