/*
 * A SavageMask variant that TribalCouragesKillQuest hands out on a one-in-ten roll. It has fixed
 * base resistances, a custom name, five bonus strength and a stamina regeneration of one.
 */
using Server;
using Server.Network;

namespace Server.Items
{
	public class MaskOfCourage : SavageMask
	{
		public override int BasePhysicalResistance{ get{ return 10; } }
		public override int BaseFireResistance{ get{ return 4;  } }
		public override int BaseColdResistance{ get{ return 8;  } }
		public override int BasePoisonResistance{ get{ return 2;  } }
		public override int BaseEnergyResistance{ get{ return 7;  } }

        [Constructable]
        public MaskOfCourage()
        {
            this.Name = "Tribal Mask of Courage";
            this.Attributes.BonusStr = 5;
            this.Attributes.RegenStam = 1;
        }

		public MaskOfCourage( Serial serial ) : base( serial )
		{
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
            // Writes version 3 after the base data. Deserialize reads that int back without
            // branching on it, so the read has to stay after base.Deserialize.
            writer.Write( (int)3 ); // version
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);

			int version = reader.ReadInt();
		}
	}
}
