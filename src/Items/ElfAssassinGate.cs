/*
 * Places a temporary gate whose own timer plays a sound, spawns hidden dark elf creatures through
 * SpawnEvil, and deletes the gate about 30 seconds after creation. The timer holds the only
 * reference to the gate and makes every call into it. Nothing of the gate's own is saved, and a
 * gate loaded from a save deletes itself at once.
 */
using System;
using Server.Network;
using Server.Mobiles;

namespace Server.Items
{
    public class ElfAssassinGate : Static
    {
        [Constructable]
        public ElfAssassinGate()
            : base(0x1FD4)
        {
            Hue = 37;

            var timer = new InternalTimer(this);

            timer.Start();
        }
		
		public override bool DisplayWeight
        {
            get
            {
                return false;
            }
        }


		
		/// <summary>
		/// Spawns 1 to 9 creatures, since Utility.Random(9) gives 0–8 plus one. Each roll of five
		/// picks an archer 1 in 5, a trooper 1 in 5 or a fencer 3 in 5, and all are placed hidden
		/// on the gate's tile.
		/// </summary>
		public void SpawnEvil()
        {
            Mobile m = null;
			
         for (int i = Utility.Random(9) + 1; i > 0; i--)
        {
            switch (Utility.Random(5))
            {
                case 0:
                    m = new DarkAssassinElfArcher();

                    break;
                case 1:
                    m = new DarkElfTrooper();

                    break;
                case 2:
                case 3:
                case 4:
                    m = new DarkAssassinElfFencer();

                    break;

            }
			
			if (m != null)
            {
                m.Hidden = true;
                m.MoveToWorld(this.Location, Map);
				
                }

			
         }
         // Every switch case assigns m and the loop runs at least once, so the sound plays at the
         // last spawn, which stands on the gate's tile.
         Effects.PlaySound(m.Location, m.Map, 0x1FE);

    }
		
        public ElfAssassinGate(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

			// Deletes on load because the timer that would expire the gate is not saved.
			Delete();
        }
		
		 private class InternalTimer : Timer
        {
            private ElfAssassinGate m_Item;
            int stage;
            DateTime expire;

            public InternalTimer(ElfAssassinGate item)
                : base(TimeSpan.FromSeconds(0.1), TimeSpan.FromSeconds(1.0))
            {
                Priority = TimerPriority.TwentyFiveMS;

                m_Item = item;

                // This absolute deadline, not the stage count, is what ends the gate.
                expire = DateTime.Now + TimeSpan.FromSeconds(30.00);

                stage = 0;
            }

            protected override void OnTick()
            {
                if (stage == 0)
                {
                    Effects.PlaySound(m_Item.Location, m_Item.Map, 0x20E);
                }
                stage++;
                // The first tick makes stage 1. At stage 4 there is a 78% chance to spawn, and if
                // that roll fails stage 5 always spawns. Either way stage jumps to 6, so this
                // branch waits for a reset.
                if ((stage > 3 && stage < 5 && 0.78 > Utility.RandomDouble())
                     || stage == 5)
                {
                    m_Item.SpawnEvil();
                    stage = 6;
                }
                else if (0.08 > Utility.RandomDouble() && stage > 40)
                {
                    m_Item.SpawnEvil();
                    stage = 1;//let's not spawn too many, but allow them to continue spawning until the gate expires
                }
                if (DateTime.Now > expire)
                {
                    m_Item.Delete();
                    Stop();
                }
            }
        }
    }
}
