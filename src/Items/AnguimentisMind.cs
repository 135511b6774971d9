/*
 * Implements a single-use backpack item. When used, it picks a random skill whose base is exactly
 * 0.0, attaches a relative skill mod of 100.0 to it for 20 seconds, then deletes itself.
 * OnDoubleClick does the selection and records the mod in a static table keyed by mobile. A
 * delayed timer call later passes that mobile to EffectExpire_Callback, which hands it to
 * CheckEffect to take the mod off and clear the entry. The table is what stops a mobile from
 * holding two of these mods at once, and it exists only in memory because Serialize writes nothing
 * but a version number.
 */
using System;
using System.Collections;
using Server.Network;
using Server.Mobiles;
using Server;
using Server.Items;
using Server.Misc;
namespace Server.Items
{
    /// <summary>
    /// All instances share m_Table, so the one-effect-at-a-time rule applies to each mobile across
    /// every copy of this item, not to each item on its own.
    /// </summary>
    public class AnguimentisMind : Item
    {
        /// <summary>
        /// Success flag for the selection loop in OnDoubleClick: true means no skill has been
        /// granted yet in the current use. A case clears it right after adding a mod, which ends
        /// the loop. It is set back to true after a successful use and stays true after a failed
        /// one. Serialize does not write it, so a loaded item starts with the initializer's true.
        /// </summary>
        public bool RedoSelect = true;
        public virtual int Bonus
        {
            get
            {
                return 50;
            }
        }
        public virtual StatType Type
        {
            get
            {
                return StatType.Str;
            }
        }
        /// <summary>
        /// Maps each Mobile to the SkillMod it currently holds from this item. Only OnDoubleClick
        /// adds entries and only CheckEffect removes them, so an entry means an effect is still
        /// running. Because it is static and never saved, it is empty whenever the class is first
        /// loaded. The Hashtable indexer returns null for a missing key, and CheckEffect relies on
        /// that.
        /// </summary>
        private static Hashtable m_Table = new Hashtable();
        /// <summary>
        /// Creates the item with graphic 0x1CF0 and hue 91. Nothing else is set here: the name
        /// comes from DefaultName, and the per-use state lives in RedoSelect and the static table.
        /// </summary>
        [Constructable]
        public AnguimentisMind()
            : base((int)0x1CF0)
        {
            this.Hue = 91;
        }
        /// <summary>
        /// Supplies the displayed name for instances that have no Name of their own.
        /// </summary>
        public override string DefaultName
        {
            get
            {
                return "Anguimentis' Mind";
            }
        }
        /// <summary>
        /// Used when the item is loaded from a save; Deserialize then reads back what Serialize
        /// wrote.
        /// </summary>
        public AnguimentisMind(Serial serial)
            : base(serial)
        {
        }
        
     
        /// <summary>
        /// Works only from the user's own backpack, and only while the user has no entry in
        /// m_Table. It makes up to 100 random picks among 55 skills and grants the mod to the first
        /// picked skill whose base is exactly 0.0. On success it announces the effect, plays
        /// particles and a sound, schedules expiry after 20 seconds and deletes the item. On
        /// failure it keeps the item so it can be used again later.
        /// </summary>
        public override void OnDoubleClick(Mobile from)
        {
            // Anywhere outside the user's backpack, the only result is localized message 1042001.
            // No roll is made and no state changes.
            if (!this.IsChildOf(from.Backpack))
            {
                from.SendLocalizedMessage(1042001);
            }
            else if (!m_Table.Contains(from))
            {
                // This branch runs only when the mobile has no active mod from this item. Without
                // that guard, a second use would overwrite the table entry, and CheckEffect could
                // then remove only the newer mod. Picks are independent and may repeat, so 100
                // tries are not a guarantee. If Herding (roll 54) were the only skill at 0.0, each
                // try would hit it with chance 1/55, and all 100 would miss with chance
                // (54/55)^100, about 0.16. With two eligible skills that drops to about 0.025.
                for (int tries = 0; tries < 100; tries++)
                {
                    // Utility.Random(55) returns 0 through 54, which matches the case labels 0 to
                    // 54 one to one. Every listed skill can therefore be picked, and no roll falls
                    // through the switch unmatched. All cases follow the same pattern and differ
                    // only in the SkillName.
                    switch (Utility.Random(55))
                    {
                        // Example for this case: a roll of 0 selects Magery. A character with
                        // Magery base 0.0 gets the mod and the loop ends after that single try. A
                        // character with Magery base 0.1 does not, and the loop rolls again.
                        case 0:
                            {
                                // The test reads Base rather than the skill's modified Value, so
                                // other mods already on the skill do not stop it being chosen.
                                // Only the base must be exactly 0.0. A pick whose base is above
                                // zero leaves RedoSelect true and simply uses up one of the 100
                                // tries.
                                if (from.Skills[SkillName.Magery].Base == 0.0)
                                {
                                    // The second argument, true, marks the mod as relative; its
                                    // value of 100.0 is applied to a skill whose base is 0.0.
                                    SkillMod mod = new DefaultSkillMod(SkillName.Magery, true, 100.0);
                                    // The mod is attached to the mobile first and then stored in
                                    // m_Table under that mobile. The stored reference is the only
                                    // handle CheckEffect has for removing the mod later.
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    // Clearing the flag is how a case reports success; the test
                                    // after the switch reads it to leave the for loop.
                                    this.RedoSelect = false;
                                }
                                // This break leaves only the switch, not the for loop, which is
                                // why the separate RedoSelect test follows the switch.
                                break;
                            }
                        case 1:
                            {
                                // Every case writes m_Table[from], but at most one case grants a
                                // mod per use, because the loop stops right after the first
                                // success. The entry therefore always holds the single mod that
                                // was added.
                                if (from.Skills[SkillName.MagicResist].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.MagicResist, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 2:
                            {
                                if (from.Skills[SkillName.Tactics].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Tactics, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 3:
                            {
                                if (from.Skills[SkillName.EvalInt].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.EvalInt, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 4:
                            {
                                if (from.Skills[SkillName.SpiritSpeak].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.SpiritSpeak, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 5:
                            {
                                if (from.Skills[SkillName.Tailoring].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Tailoring, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 6:
                            {
                                if (from.Skills[SkillName.Anatomy].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Anatomy, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 7:
                            {
                                if (from.Skills[SkillName.Necromancy].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Necromancy, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 8:
                            {
                                if (from.Skills[SkillName.Meditation].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Meditation, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 9:
                            {
                                if (from.Skills[SkillName.AnimalTaming].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.AnimalTaming, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 10:
                            {
                                if (from.Skills[SkillName.Healing].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Healing, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 11:
                            {
                                if (from.Skills[SkillName.AnimalLore].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.AnimalLore, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 12:
                            {
                                if (from.Skills[SkillName.Blacksmith].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Blacksmith, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 13:
                            {
                                // Example: a roll of 13 selects Swords. If the mobile's Swords
                                // base is 0.0, it receives the mod and this use ends; otherwise
                                // the roll is spent and the next try picks again from all 55
                                // skills, possibly Swords once more.
                                if (from.Skills[SkillName.Swords].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Swords, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 14:
                            {
                                if (from.Skills[SkillName.Veterinary].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Veterinary, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 15:
                            {
                                if (from.Skills[SkillName.Musicianship].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Musicianship, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 16:
                            {
                                if (from.Skills[SkillName.Archery].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Archery, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 17:
                            {
                                if (from.Skills[SkillName.Inscribe].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Inscribe, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 18:
                            {
                                if (from.Skills[SkillName.Hiding].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Hiding, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 19:
                            {
                                if (from.Skills[SkillName.Peacemaking].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Peacemaking, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 20:
                            {
                                if (from.Skills[SkillName.Chivalry].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Chivalry, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 21:
                            {
                                if (from.Skills[SkillName.Mining].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Mining, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 22:
                            {
                                if (from.Skills[SkillName.Parry].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Parry, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 23:
                            {
                                if (from.Skills[SkillName.Tinkering].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Tinkering, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 24:
                            {
                                if (from.Skills[SkillName.Focus].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Focus, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 25:
                            {
                                if (from.Skills[SkillName.Fencing].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Fencing, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 26:
                            {
                                if (from.Skills[SkillName.Poisoning].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Poisoning, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 27:
                            {
                                if (from.Skills[SkillName.Wrestling].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Wrestling, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 28:
                            {
                                if (from.Skills[SkillName.Ninjitsu].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Ninjitsu, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 29:
                            {
                                if (from.Skills[SkillName.Stealth].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Stealth, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 30:
                            {
                                if (from.Skills[SkillName.Stealing].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Stealing, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 31:
                            {
                                if (from.Skills[SkillName.Discordance].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Discordance, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 32:
                            {
                                if (from.Skills[SkillName.Carpentry].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Carpentry, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 33:
                            {
                                if (from.Skills[SkillName.Bushido].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Bushido, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 34:
                            {
                                if (from.Skills[SkillName.Lockpicking].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Lockpicking, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 35:
                            {
                                if (from.Skills[SkillName.Macing].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Macing, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 36:
                            {
                                if (from.Skills[SkillName.Fletching].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Fletching, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 37:
                            {
                                if (from.Skills[SkillName.Alchemy].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Alchemy, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 38:
                            {
                                if (from.Skills[SkillName.Cartography].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Cartography, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 39:
                            {
                                if (from.Skills[SkillName.DetectHidden].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.DetectHidden, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 40:
                            {
                                if (from.Skills[SkillName.Lumberjacking].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Lumberjacking, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 41:
                            {
                                if (from.Skills[SkillName.RemoveTrap].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.RemoveTrap, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 42:
                            {
                                if (from.Skills[SkillName.Provocation].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Provocation, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 43:
                            {
                                if (from.Skills[SkillName.Snooping].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Snooping, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 44:
                            {
                                if (from.Skills[SkillName.ArmsLore].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.ArmsLore, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 45:
                            {
                                if (from.Skills[SkillName.Fishing].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Fishing, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 46:
                            {
                                if (from.Skills[SkillName.Tracking].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Tracking, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 47:
                            {
                                if (from.Skills[SkillName.Camping].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Camping, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 48:
                            {
                                if (from.Skills[SkillName.Begging].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Begging, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 49:
                            {
                                if (from.Skills[SkillName.Cooking].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Cooking, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 50:
                            {
                                if (from.Skills[SkillName.Forensics].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Forensics, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 51:
                            {
                                if (from.Skills[SkillName.ItemID].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.ItemID, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 52:
                            {
                                if (from.Skills[SkillName.Spellweaving].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Spellweaving, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 53:
                            {
                                if (from.Skills[SkillName.TasteID].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.TasteID, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                        case 54:
                            {
                                // Herding is the highest roll, 54, the last value
                                // Utility.Random(55) can produce. A mobile whose only zero-base
                                // skill is Herding depends on hitting exactly this roll within the
                                // 100 tries.
                                if (from.Skills[SkillName.Herding].Base == 0.0)
                                {
                                    SkillMod mod = new DefaultSkillMod(SkillName.Herding, true, 100.0);
                                    from.AddSkillMod(mod);
                                    m_Table[from] = mod;
                                    this.RedoSelect = false;
                                }
                                break;
                            }
                    }
                    // Leaves the for loop as soon as a case has granted a mod, so each use changes
                    // at most one skill.
                    if (!this.RedoSelect)
                    {
                        break;
                    }
                }
                // A flag still true after the loop means all 100 picks landed on skills whose base
                // is above 0.0. Nothing is stored and the item is not deleted, so the user can
                // double-click again and get fresh rolls. A mobile with no listed skill at 0.0
                // ends here every time.
                if (this.RedoSelect)
                {
                    from.SendMessage("Your are already too knowledgeable, try again later");
                    return;
                }
                // Restores the flag's initial value before the item is deleted below, leaving it
                // in the same state as on a fresh instance.
                this.RedoSelect = true;
                from.SendMessage("You feel knowledgeable");
                // CheckEffect repeats the same particle call when the mod ends. Only the sound
                // differs: 0x1F7 here and 0xF8 on expiry.
                from.FixedParticles(0x375A, 1, 17, 0x26BF, 91, 7, EffectLayer.Waist);
                from.PlaySound(0x1F7);
                // The mod lasts 20 seconds. DelayCall hands the mobile to the callback as its
                // state object.
                TimeSpan duration = TimeSpan.FromSeconds(20.0);
                // The callback is static and uses only the mobile, not this item, so expiry still
                // runs after Delete below has removed the item.
                Timer.DelayCall(duration, new TimerStateCallback(EffectExpire_Callback), from);
                // The item is deleted only after the timer has been scheduled, and only on this
                // success path. The failure path above returns before reaching it.
                this.Delete();
                return;
            }
            else
                from.SendMessage("You cannot gain another skill until this one expires");
        
        }
        /// <summary>
        /// Timer entry point: it casts the state back to the Mobile that OnDoubleClick passed to
        /// DelayCall and hands it to CheckEffect.
        /// </summary>
        private static void EffectExpire_Callback(object state)
        {
            CheckEffect((Mobile)state);
        }
        /// <summary>
        /// Ends the mobile's active effect if it has one and reports whether it did. Because the
        /// method is public, it can end an effect before the timer fires. The timer's later call
        /// then finds no entry and returns false, sending no messages. With no entry, nothing is
        /// sent or changed.
        /// </summary>
        public static bool CheckEffect(Mobile m)
        {
            // The indexer yields null for a mobile without an entry. Casting null to SkillMod
            // succeeds, so the null test below handles that case.
            SkillMod mod = (SkillMod)m_Table[m];
            if (mod == null)
                return false;
            m.SendMessage("The mind's effect wears off");
            m.FixedParticles(0x375A, 1, 17, 0x26BF, 91, 7, EffectLayer.Waist);
            m.PlaySound(0xF8);
            // Removing the entry is what lets the mobile use another of these items. mod.Remove
            // then detaches the skill mod from the mobile it was added to.
            m_Table.Remove(m);
            mod.Remove();
            return true;
        }
        /// <summary>
        /// Writes only version 0 after the base data. RedoSelect and the static table are not
        /// saved.
        /// </summary>
        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);
            writer.Write((int)0); // version
        }
        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);
            // The version is read to keep the stream in step with Serialize, but no branch uses
            // it.
            int version = reader.ReadInt();
            // Items loaded with hue 376 get hue 33 instead. Any other hue, including the
            // constructor's 91, is kept as saved.
            if (this.Hue == 376)
                this.Hue = 33;
        }
    }
}
