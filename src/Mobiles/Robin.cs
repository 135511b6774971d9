/*
 * A summoned bird that cannot be damaged and lasts seven seconds: the constructor schedules its
 * deletion, and Deserialize deletes any robin found in a save. RobinEgg creates these birds in
 * groups of five.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
    [CorpseName("a robin corpse")]
    public class Robin : BaseCreature
    {
        [Constructable]
        public Robin()
            : base( AIType.AI_Melee , FightMode.None, 10, 1, 0.2, 0.4)
        {
            Summoned = true;
            Tamable = false;
            ControlSlots = 0;

            Name = "a robin";
            Body = 6;
            Hue = 1192;

            BaseSoundID = 27;
            
            SetHits(60, 90);

            // The timer callback deletes the robin seven seconds after it is created.
            Timer.DelayCall(TimeSpan.FromSeconds(7.0), new TimerCallback(this.Delete));
        }

		public override bool CanBeDamaged()
		{
			// Returning false makes the robin take no damage, whatever its hit points.
			return false;
		}

        public override bool BleedImmune
        {
            get { return true; }
        }
        public override Poison PoisonImmune
        {
            get { return Poison.Lesser; }
        }

        public Robin(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0); // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
            // A robin read from a save is removed at once, because its deletion timer does not
            // carry over a restart.
            Delete();
        }
    }
}
