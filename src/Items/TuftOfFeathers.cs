/*
 * A wooden kite shield variant with its own name, hue and fixed durability, physical-only base
 * resistance, and bonuses to spell channeling, reflect physical, defend chance and lower stat
 * requirement.
 */
using Server;

namespace Server.Items
{
	public class TuftOfFeathers : WoodenKiteShield
	{
        /// <summary>
        /// Only physical resistance gets a nonzero base; the other four elements start at zero.
        /// </summary>
        public override int BasePhysicalResistance { get { return 15; } }
        public override int BaseFireResistance { get { return 0; } }
        public override int BaseColdResistance { get { return 0; } }
        public override int BasePoisonResistance { get { return 0; } }
        public override int BaseEnergyResistance { get { return 0; } }
        public override int InitMinHits { get { return 255; } }
        public override int InitMaxHits { get { return 255; } }

        [Constructable]
        public TuftOfFeathers()
		{
			Hue = 1190;
			Name = "Tuft of Feathers";

            Attributes.SpellChanneling = 1;
            Attributes.ReflectPhysical = 5;
			Attributes.DefendChance = 5;
			ArmorAttributes.LowerStatReq = 100;
		}

        public TuftOfFeathers(Serial serial) : base(serial) {}

        public override void Serialize(GenericWriter writer) {
            base.Serialize(writer);
            // Only a version number follows the base data, and Deserialize reads it back in the
            // same position.
            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader) {
            base.Deserialize(reader);
            int version = reader.ReadInt();
        }
	}
}
