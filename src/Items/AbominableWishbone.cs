/*
 * Defines a named, hued scepter with fixed durability and a fixed set of combat and casting
 * attributes. All of its stats come from the constructor, so only a version number is saved after
 * the base weapon data.
 */
using Server;
using Server.Network;
using Server.Multis;
using Server.Mobiles;

namespace Server.Items
{
    public class AbominableWishbone : Scepter
    {
        public override int InitMinHits { get { return 255; } }
        public override int InitMaxHits { get { return 255; } }

        [Constructable]
        public AbominableWishbone() {
            Name = "Abominable Wishbone";
            Hue = 1192;

            Slayer = SlayerName.Repond;
            Attributes.SpellChanneling = 1;
            Attributes.CastSpeed = 1;

            Attributes.WeaponDamage = 35;
            WeaponAttributes.MageWeapon = 30;
            AosElementDamages.Physical = 100;
        }

        public AbominableWishbone( Serial serial ) : base( serial) {}

        public override void Serialize( GenericWriter writer ) {
            base.Serialize( writer );
            // Version 0 adds no fields, so Deserialize must read exactly this one int after the
            // base data.
            writer.Write((int)0);
        }
        public override void Deserialize( GenericReader reader ) {
            base.Deserialize( reader );
            int version = reader.ReadInt();
        }
    }
}
