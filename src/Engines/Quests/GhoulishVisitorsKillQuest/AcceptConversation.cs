/*
 * Text shown after accepting the Ghoulish Visitors quest. Reading it adds a kill objective for
 * five SpectralSpellbinder kills. No AddLocation call is made, so unlike the other kill quests
 * here, no area is attached to the entry.
 */
using Server;
using Server.Items;
using Server.Gumps;
using Server.Mobiles;
using Server.Network;
using Server.Engines.Quests;

namespace Server.Engines.Quests.GhoulishVisitorsKillQuest
{
    /// <summary>
    /// This describes what happens when the player accepts the quest.
    /// </summary>
    public class AcceptConversation : QuestConversation
    {
        public override object Message{ get{ return "Oh? You will? Excellent!! If you go Northeast of here you'll find them. They have a blueish shroud around them. They shouldn't pose too much of a problem but bring some bandages and lesser heal potions just in case.<br>Once you've killed them, come back and see me to get your reward"; } }

        public override void OnRead()
        {
            KillObjective obj = new KillObjective();
            QuestKillEntry qke = new QuestKillEntry( "SpectralSpellbinder", "Spectral Spellbinder", 5 );
            obj.AddQKE( qke );
            this.System.AddObjective( obj );
            // Refreshes the log after the objective is added so it appears there.
            this.System.ShowQuestLogUpdated();
        }
    }
}
