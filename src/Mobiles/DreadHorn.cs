/*
 * Defines a boss creature with fixed stats and three added behaviours. A repeating timer sometimes
 * pulls a distant hostile player next to it. On damage, it can rarely set resistance offsets on
 * nearby foes, tracked in a static table shared by all instances, each undone by its own expiry
 * timer. On death it packs a long series of independent loot rolls. The teleport timer starts both
 * in the constructor and in Deserialize, so restored creatures get it too, but the resistance
 * table is never saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Server;
using Server.Items;
using Server.Network;
using Server.Spells;

namespace Server.Mobiles
{
    public class DreadHorn : BaseCreature
    {
        /// <summary>
        /// Holds the repeating teleport timer. It is not written to the save, so Deserialize has to
        /// create and start a new one.
        /// </summary>
        private Timer m_Timer;

        /// <summary>
        /// One-shot timer that owns the resistance mods applied to a single mobile and removes them
        /// when it fires or when DoExpire is called early.
        /// </summary>
        private class ExpireTimer : Timer
        {
            private Mobile m_Mobile;
            private List<ResistanceMod> m_Mods;

            /// <summary>
            /// A single-shot timer: it fires once after the given delay, which OnDamage sets to 45
            /// seconds.
            /// </summary>
            public ExpireTimer(Mobile m, List<ResistanceMod> mods, TimeSpan delay)
                : base(delay)
            {
                m_Mobile = m;
                m_Mods = mods;
                Priority = TimerPriority.TwoFiftyMS;
            }

            /// <summary>
            /// Undoes one application of the effect. OnTick calls it when the delay runs out, and
            /// OnDamage calls it early before reapplying the effect to the same mobile.
            /// </summary>
            public void DoExpire()
            {
                for (int i = 0; i < m_Mods.Count; i++)
                    m_Mobile.RemoveResistanceMod(m_Mods[i]);

                // Stopping here matters when DoExpire is called early: it keeps the pending tick
                // from removing the mods a second time and sending the message.
                Stop();

                // Dropping the entry keeps the table holding only mobiles whose effect is still
                // active.
                DreadHorn.DiscordanceTable.Remove(m_Mobile);
            }

            protected override void OnTick()
            {
                // Only the natural expiry sends this message; an early expiry from OnDamage is
                // silent.
                m_Mobile.SendMessage("You resistances return to normal");
                DoExpire();
            }
        }

        /// <summary>
        /// Uses the super AI and targets the closest foe. It perceives foes up to 18 tiles away,
        /// fights at range 1, and acts with speeds of 0.2 when active and 0.4 when passive.
        /// </summary>
        [Constructable]
        public DreadHorn()
            : base(AIType.AI_Super, FightMode.Closest, 18, 1, 0.2, 0.4)
        {
            Name = "Dread Horn";
            Body = 257;
            BaseSoundID = 168;

            SetStr(1281, 1305);
            SetDex(591, 815);
            SetInt(1226, 1250);

            // Minimum and maximum are equal, so every spawn has exactly 50000 hit points.
            SetHits(50000, 50000);
            SetStam(636, 945);
            
			SetDamage( 15, 15 );
            // The damage split adds up to 100: 40 percent physical and 60 percent poison.
            SetDamageType(ResistanceType.Physical, 40);
            SetDamageType(ResistanceType.Poison, 60);

            SetResistance(ResistanceType.Physical, 40, 53);
            SetResistance(ResistanceType.Fire, 50, 63);
            SetResistance(ResistanceType.Cold, 50, 62);
            SetResistance(ResistanceType.Poison, 67, 73);
            SetResistance(ResistanceType.Energy, 60, 73);

            SetSkill(SkillName.EvalInt, 100.0, 100.0 + 10);
            SetSkill(SkillName.Poisoning, 115.0, 120.0);
            SetSkill(SkillName.Magery, 80.0, 80 + 18);
            SetSkill(SkillName.Spellweaving, 115.0, 120.0);
            SetSkill(SkillName.MagicResist, 110.0, 120.0);
            SetSkill(SkillName.Tactics, 90.0, 110.0);
            SetSkill(SkillName.Wrestling, 90.0, 115.5);

            Fame = 24000;
            Karma = -24000;
            VirtualArmor = 75; // Tosses off tons of physical attacks anyways

            // The first teleport check runs 5 seconds after creation.
            m_Timer = new TeleportTimer(this);
            m_Timer.Start();
        }

        /// <summary>
        /// Each think call has a 3 percent chance to lock the current combatant. The lock lasts 1
        /// plus Random(3) minutes, so 1 to 3 minutes.
        /// </summary>
        public override void OnThink()
        {
            if (0.03 > Utility.RandomDouble())
            {
                DebugSay("Locking target to combatant!");
                LockCombat(TimeSpan.FromMinutes(1 + Utility.Random(3)));
            }
            base.OnThink();
        }

        /// <summary>
        /// Repeating timer that, at random, moves a hostile player who is out of melee reach onto a
        /// free tile beside the owner and makes that player its combatant.
        /// </summary>
        private class TeleportTimer : Timer
        {
            /// <summary>
            /// X and Y offsets stored in pairs, one pair for each of the eight tiles around the
            /// owner.
            /// </summary>
            private static int[] m_Offsets = new int[]
            {
                -1, -1,
                -1, 0,
                -1, 1,
                0, -1,
                0, 1,
                1, -1,
                1, 0,
                1, 1
            };

            private Mobile m_Owner;

            /// <summary>
            /// Fires every 5 seconds until the owner is deleted.
            /// </summary>
            public TeleportTimer(Mobile owner)
                : base(TimeSpan.FromSeconds(5.0), TimeSpan.FromSeconds(5.0))
            {
                m_Owner = owner;
                Priority = TimerPriority.TwoFiftyMS;
            }

            protected override void OnTick()
            {
                // This is the only place the timer stops itself, so it keeps running for as long
                // as the creature exists.
                if (m_Owner.Deleted)
                {
                    Stop();
                    return;
                }

                Map map = m_Owner.Map;

                // With no map the tick is skipped, but the timer keeps running and tries again
                // next time.
                if (map == null)
                    return;

                // About 75 percent of ticks end here, so a teleport is attempted on roughly one
                // tick in four.
                if (0.25 < Utility.RandomDouble()) //dont always port to a viable target
                    return;

                Mobile toTeleport = null;

                // The first mobile that matches is taken, so the order in which GetMobilesInRange
                // returns them decides the target.
                foreach (Mobile m in m_Owner.GetMobilesInRange(16))
                {
                    // The target must be a player the owner may harm and can see, between 7 and 16
                    // tiles away. Anyone already within 6 tiles is left alone.
                    if (m != m_Owner && m.Player && m_Owner.ShouldHarm(m) && m_Owner.InLOS(m) && !m_Owner.InRange(m, 6))
                    {
                        toTeleport = m;
                        break;
                    }
                }

                if (toTeleport != null)
                {
                    // Picks a random starting pair (0, 2, ... 14), and the modulo wraps the scan
                    // around the table. For example, offset 6 tries (0,-1) first, then (0,1), and
                    // ends with (-1,1).
                    int offset = Utility.Random(8) * 2;

                    // If none of the eight tiles can hold a mobile, the target is moved onto the
                    // owner's own tile.
                    Point3D to = m_Owner.Location;

                    for (int i = 0; i < m_Offsets.Length; i += 2)
                    {
                        int x = m_Owner.X + m_Offsets[(offset + i) % m_Offsets.Length];
                        int y = m_Owner.Y + m_Offsets[(offset + i + 1) % m_Offsets.Length];

                        // Each neighbouring tile is tried first at the owner's height, then at the
                        // ground's average height there.
                        if (map.CanSpawnMobile(x, y, m_Owner.Z))
                        {
                            to = new Point3D(x, y, m_Owner.Z);
                            break;
                        }
                        else
                        {
                            int z = map.GetAverageZ(x, y);

                            if (map.CanSpawnMobile(x, y, z))
                            {
                                to = new Point3D(x, y, z);
                                break;
                            }
                        }
                    }

                    Mobile m = toTeleport;

                    Point3D from = m.Location;

                    // Setting Location moves the target straight there, with no spell or movement
                    // check.
                    m.Location = to;

                    // Both mobiles are turned to face each other after the move.
                    SpellHelper.Turn(m_Owner, toTeleport);
                    SpellHelper.Turn(toTeleport, m_Owner);

                    // Sends the position change to clients now instead of waiting for the next
                    // update pass.
                    m.ProcessDelta();

                    // Particle effects play both at the spot the target left and at the spot it
                    // arrived.
                    Effects.SendLocationParticles(EffectItem.Create(from, m.Map, EffectItem.DefaultDuration), 14120, 10, 10, 2023);
                    Effects.SendLocationParticles(EffectItem.Create(to, m.Map, EffectItem.DefaultDuration), 14120, 10, 10, 5023);

                    m.PlaySound(0x1FE);

                    // The pulled player becomes the owner's combatant.
                    m_Owner.Combatant = toTeleport;

                    // After a pull there is a 20 percent chance to lock onto that player, but only
                    // if no lock is already active, so an existing lock is never extended.
                    if (0.2 > Utility.RandomDouble() && !m_Owner.CombatLocked())
                    {
                        m_Owner.DebugSay("Locking target to teleported mobile!");
                        m_Owner.LockCombat(TimeSpan.FromMinutes(1 + Utility.Random(3)));
                    }
                }
            }
        }

        /// <summary>
        /// Adds extra loot to the backpack before base death handling runs. Each block rolls
        /// independently, so any mix of these drops can happen on one death.
        /// </summary>
        public override bool OnBeforeDeath()
        {
            for (int i = 0; i < 6; i++)
            {
                // Six random resources are always added.
                PackItem(RandomMResources.Generate());
            }

            for (int i = 0; i < Utility.RandomMinMax(1, 2); i++)
            {
                PackItem(new PetParrotStatue(Utility.RandomList(41, 495, 567, 48, 131, 75, 1001, 1169, 1155, 1164, 1160, 1162, 2210, 1324, 1157, 1364, 1156, 2101)));
            }
            //Rare Statues 15%
            if (0.15 >= Utility.RandomDouble())
            {
                PackItem(new PetParrotStatue(Utility.RandomList(1281, 1158, 1266, 1150, 1167, 1109, 33, 1420, 1644, 1359)));
            }
            //Very Rare Statues 5%
            else if (0.05 >= Utility.RandomDouble())
            {
                // The very rare roll happens only when the rare roll fails, so at most one of
                // these two extra statues drops.
                PackItem(new PetParrotStatue(Utility.RandomList(1166, 1165, 1172, 1168, 1175, 1152, 1161, 1151, 1154, 1153, 0, 1177)));
            }

            // Random(75) gives 0 to 74, and only two values match, so each item has a 1 in 75
            // chance.
            switch ( Utility.Random( 75 ) )
            {
                case 0: PackItem( new CrimsonCinture() ); break;
                case 12: PackItem( new DreadsFlute() ); break;
            }
            switch ( Utility.Random( 5 ) )
            {
                // Values 0 and 1 out of 0 to 4 give a 40 percent chance here.
                case 0: PackItem( new DreadMushroom() ); break;
                case 1: PackItem( new DreadMushroom() ); break;
            }
            switch ( Utility.Random( 8 ) )
            {
                // This is a second, separate mushroom roll at 2 in 8 (25 percent), so zero, one or
                // two mushrooms can drop.
                case 2: PackItem( new DreadMushroom() ); break;
                case 3: PackItem( new DreadMushroom() ); break;
            }
            switch ( Utility.Random( 40 ) )
            {
                // Out of 40 values: 0 to 15 (16 values, 40 percent) give this item, 16 to 29 (35
                // percent) a horn, 30 to 32 (7.5 percent) the pristine horn, and 33 to 39 nothing.
                case 0: PackItem( new MangledDreadHorn() ); break;
                case 1: PackItem( new MangledDreadHorn() ); break;
                case 2: PackItem( new MangledDreadHorn() ); break;
                case 3: PackItem( new MangledDreadHorn() ); break;
                case 4: PackItem( new MangledDreadHorn() ); break;
                case 5: PackItem( new MangledDreadHorn() ); break;
                case 6: PackItem( new MangledDreadHorn() ); break;
                case 7: PackItem( new MangledDreadHorn() ); break;
                case 8: PackItem( new MangledDreadHorn() ); break;
                case 9: PackItem( new MangledDreadHorn() ); break;
                case 10: PackItem( new MangledDreadHorn() ); break;
                case 11: PackItem( new MangledDreadHorn() ); break;
                case 12: PackItem( new MangledDreadHorn() ); break;
                case 13: PackItem( new MangledDreadHorn() ); break;
                case 14: PackItem( new MangledDreadHorn() ); break;
                case 15: PackItem( new MangledDreadHorn() ); break;
                case 16: PackItem( new HornOfDreadhorn() ); break;
                case 17: PackItem( new HornOfDreadhorn() ); break;
                case 18: PackItem( new HornOfDreadhorn() ); break;
                case 19: PackItem( new HornOfDreadhorn() ); break;
                case 20: PackItem( new HornOfDreadhorn() ); break;
                case 21: PackItem( new HornOfDreadhorn() ); break;
                case 22: PackItem( new HornOfDreadhorn() ); break;
                case 23: PackItem( new HornOfDreadhorn() ); break;
                case 24: PackItem( new HornOfDreadhorn() ); break;
                case 25: PackItem( new HornOfDreadhorn() ); break;
                case 26: PackItem( new HornOfDreadhorn() ); break;
                case 27: PackItem( new HornOfDreadhorn() ); break;
                case 28: PackItem( new HornOfDreadhorn() ); break;
                case 29: PackItem( new HornOfDreadhorn() ); break;
                case 30: PackItem( new PristineDreadHorn() ); break;
                case 31: PackItem( new PristineDreadHorn() ); break;
                case 32: PackItem( new PristineDreadHorn() ); break;
            }

            switch (Utility.Random(7))
            {
                // Only value 3 of 0 to 6 matches, so the heart drops with a 1 in 7 chance.
                case 3: PackItem(new DreadHornHeart()); break;
            }
			
			// (2.5%) Chance to drop a Dread Revenge
            switch ( Utility.Random( 40 ) )
            {
				case 10: PackItem( new DreadRevenge() ); break;
			}

			// A piece of the final Gamir set
			switch( Utility.Random( 32 ) )
			{
				// Random(32) gives 0 to 31 and every value has a case, so exactly one set piece is
				// added on every death.
				case 0:  PackItem( new PlateOfHonorArms() );    break;
				case 1:  PackItem( new PlateOfHonorChest() );   break;
				case 2:  PackItem( new PlateOfHonorGloves() );  break;
				case 3:  PackItem( new PlateOfHonorGorget() );  break;
				case 4:  PackItem( new PlateOfHonorHelm() );    break;
				case 5:  PackItem( new PlateOfHonorLegs() );    break;
				case 6:  PackItem( new AcolyteArms() );         break;
				case 7:  PackItem( new AcolyteChest() );        break;
				case 8:  PackItem( new AcolyteGloves() );       break;
				case 9:  PackItem( new AcolyteLegs() );         break;
				case 10: PackItem( new EvocaricusSword() );     break;
				case 11: PackItem( new MalekisHonor() );        break;
				case 12: PackItem( new GrizzleArms() );         break;
				case 13: PackItem( new GrizzleChest() );        break;
				case 14: PackItem( new GrizzleGloves() );       break;
				case 15: PackItem( new GrizzleHelm() );         break;
				case 16: PackItem( new PlateOfHonorLegs() );    break;
				case 17: PackItem( new MageArmorArms() );       break;
				case 18: PackItem( new MageArmorChest() );      break;
				case 19: PackItem( new MageArmorGloves() );     break;
				case 20: PackItem( new MageArmorLegs() );       break;
				case 21: PackItem( new MyrmidonArms() );        break;
				case 22: PackItem( new MyrmidonChest() );       break;
				case 23: PackItem( new MyrmidonGloves() );      break;
				case 24: PackItem( new MyrmidonGorget() );      break;
				case 25: PackItem( new MyrmidonHelm() );        break;
				case 26: PackItem( new MyrmidonLegs() );        break;
				case 27: PackItem( new DeathEssenceArms() );    break;
				case 28: PackItem( new DeathEssenceChest() );   break;
				case 29: PackItem( new DeathEssenceGloves() );  break;
				case 30: PackItem( new DeathEssenceHelm() );    break;
				case 31: PackItem( new DeathEssenceLegs() );    break;
			} 

            // Something random from Talisman Loot Table
            for (int i = 0; i < Utility.RandomMinMax(1, 3); i++)
            {
                // One or more random talismans are added.
                PackItem(new RandomTalisman());
            }
            //80% Dread Horn Mane
            if (0.8 >= Utility.RandomDouble())
            {
                // The mane has its own 80 percent roll, separate from every other drop.
                PackItem(new DreadHornMane(1));
            }
            //40% 90 to 110 MPWeapons
            if (0.4 >= Utility.RandomDouble())
            {
                // randomly select weapon 
                switch (Utility.RandomMinMax(0, 2))
                {
                    // The three weapon tiers each roll on their own (40, 10 and 5 percent), so
                    // zero to three weapons can drop. In each tier the chosen value 0, 1 or 2 is
                    // passed as the third argument.
                    case 0:
                        PackItem(Loot.RandomMPWeapon(90, 110, 0));
                        break;
                    case 1:
                        PackItem(Loot.RandomMPWeapon(90, 110, 1));
                        break;
                    case 2:
                        PackItem(Loot.RandomMPWeapon(90, 110, 2));
                        break;
                }
            }
            //10% 110 to 130 MPWeapons
            if (0.1 >= Utility.RandomDouble())
            {
                // randomly select weapon 
                switch (Utility.RandomMinMax(0, 2))
                {
                    case 0:
                        PackItem(Loot.RandomMPWeapon(110, 130, 0));
                        break;
                    case 1:
                        PackItem(Loot.RandomMPWeapon(110, 130, 1));
                        break;
                    case 2:
                        PackItem(Loot.RandomMPWeapon(110, 130, 2));
                        break;
                }
            }
            //5% 130 to 150 MPWeapons
            if (0.05 >= Utility.RandomDouble())
            {
                // randomly select weapon 
                switch (Utility.RandomMinMax(0, 2))
                {
                    case 0:
                        PackItem(Loot.RandomMPWeapon(130, 150, 0));
                        break;
                    case 1:
                        PackItem(Loot.RandomMPWeapon(130, 150, 1));
                        break;
                    case 2:
                        PackItem(Loot.RandomMPWeapon(130, 150, 2));
                        break;
                }
            }
            //12 on Felucca 8 on anything else
            int amount;
            // The map decides how many of the six crafting materials drop: 12 rolls here, 8
            // elsewhere.
            if (Map == Map.Felucca)
            {
                amount = 12;
            }
            else
            {
                amount = 8;
            }
            for (int i = 0; i < amount; i++)
            {
                // RandomMinMax includes both ends, so each roll picks one of the six kinds with
                // equal chance.
                switch (Utility.RandomMinMax(0, 5))
                {
                    case 0: PackItem(new Taint(1));
                        break;
                    case 1: PackItem(new Muculent(1));
                        break;
                    case 2: PackItem(new Corruption(1));
                        break;
                    case 3: PackItem(new Blight(1));
                        break;
                    case 4: PackItem(new Scourge(1));
                        break;
                    case 5: PackItem(new Putrefaction(1));
                        break;
                }
            }

            // From 0 to 3 PEERLESS recipes
            for (int i = Utility.Random(4); i > 0; i--)
            {
                // Random(4) gives 0 to 3, and the loop counts that number down, adding one recipe
                // per pass.
                PackItem(RandomRecipe.Peerless());
            }
            // Returns whatever the base handler decides, so these items are packed even when the
            // base handling goes on.
            return base.OnBeforeDeath();
        }

        /// <summary>
        /// Adds loot packs on top of the items packed in OnBeforeDeath: two of each boss pack and
        /// three of the rich pack.
        /// </summary>
        public override void GenerateLoot()
        {
            AddLoot(LootPack.AosUltraRich, 2);
            AddLoot(LootPack.AosSuperBoss, 2);
            AddLoot(LootPack.FilthyRich, 3);
        }

        public override bool AutoDispel { get { return true; } }
        /// <summary>
        /// Sets the auto-dispel chance used when AutoDispel is on.
        /// </summary>
        public override double AutoDispelChance { get { return 0.3; } }
        public override Poison HitPoison { get { return Poison.Lethal; } }
        public override Poison PoisonImmune { get { return Poison.Lethal; } }
        public override bool NoFlee { get { return true; } }
        public override bool IsMLCreature { get { return true; } }
        public override bool IsMLBoss { get { return true; } }
        public override int ArcaneLevel { get { return 2; } }
        public override int SuperAI_DelayMax { get { return 0; } } // This is a boss

        public override void OnDeath(Container c)
        {
            base.OnDeath(c);
        }

        /// <summary>
        /// Maps each affected mobile to its active ExpireTimer. It is static, so it is shared by
        /// every instance of this creature. It is not saved, so it starts empty after a load.
        /// </summary>
        private static Hashtable DiscordanceTable = new Hashtable();

        [CommandProperty(AccessLevel.GameMaster)]
        public override int ManaMax
        {
            // Always reports 5000 maximum mana, and staff at GameMaster level can view it as a
            // command property.
            get { return 5000; }
        }

        public DreadHorn( Serial serial ) : base( serial )
		{
		}

        public override void OnAfterDelete()
        {
            base.OnAfterDelete();
        }

        /// <summary>
        /// Two 10 percent rolls must both pass, so the resistance effect triggers on about 1
        /// percent of damage events.
        /// </summary>
        public override void OnDamage(int amount, Mobile attacker, bool willKill)
        {
            if (0.1 > Utility.RandomDouble() && 0.1 > Utility.RandomDouble())
            {
                ArrayList targets = new ArrayList();

                // Gathers targets within 20 tiles that the creature may harm and can see.
                foreach (Mobile m in GetMobilesInRange(20))
                {
                    if (m != this && ShouldHarm(m) && this.InLOS(m))
                    {
                        // Creatures count only when they are controlled, summoned or on another
                        // team. Any other mobile counts only if it is a player.
                        if (m is BaseCreature && (((BaseCreature)m).Controlled || ((BaseCreature)m).Summoned || ((BaseCreature)m).Team != Team))
                            targets.Add(m);
                        else if (m.Player)
                            targets.Add(m);
                    }
                }

                // The line is spoken whenever the effect triggers, even if there are no targets or
                // the attacker is null.
                Say(1075081); // I feel the darkness rising!

                // Mods are applied only when the damage has an attacker.
                if (attacker != null)
                {
                    foreach (Mobile m in targets)
                    {
                        // Any running effect on this target is ended first. That removes the old
                        // mods, so the new offsets are worked out from resistances without them
                        // and the two sets never stack.
                        ExpireTimer timer = (ExpireTimer)DiscordanceTable[m];

                        if (timer != null)
                            timer.DoExpire();

                        List<ResistanceMod> mods = new List<ResistanceMod>();

                        double res;

                        // Based on the target's own resistance. Example: a target with physical 70
                        // gets −50, one with 15 gets +5.
                        res = -(m.PhysicalResistance - 20);

                        mods.Add(new ResistanceMod(ResistanceType.Physical, (int)res));

                        res = -(m.FireResistance - 20);

                        mods.Add(new ResistanceMod(ResistanceType.Fire, (int)res));

                        res = -(m.ColdResistance - 20);

                        mods.Add(new ResistanceMod(ResistanceType.Cold, (int)res));

                        res = -(m.PoisonResistance - 20);

                        mods.Add(new ResistanceMod(ResistanceType.Poison, (int)res));

                        res = -(m.EnergyResistance - 20);

                        mods.Add(new ResistanceMod(ResistanceType.Energy, (int)res));

                        for (int i = 0; i < mods.Count; i++)
                            m.AddResistanceMod(mods[i]);

                        m.FixedEffect(0x3779, 10, 25);

                        // Each target gets its own 45-second expiry timer holding exactly the mods
                        // applied here.
                        timer = new ExpireTimer(m, mods, TimeSpan.FromSeconds(45.0));
                        timer.Start();

                        // Replaces the table entry, so later hits and the expiry both find this
                        // timer.
                        DiscordanceTable[m] = timer;
                    }
                }
            }

            // Base damage handling runs whether or not the effect triggered.
            base.OnDamage(amount, attacker, willKill);
        }

        public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Version 0 is the only data written after the base creature data.
			writer.Write( (int) 0);
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();

			switch ( version )
			{
				case 0:
	            {
		            // The teleport timer is not saved, so loading version 0 creates and starts a
		            // new one, just as the constructor does.
		            m_Timer = new TeleportTimer(this);
		            m_Timer.Start();

					break;
				}
			}
		}
    }
}
