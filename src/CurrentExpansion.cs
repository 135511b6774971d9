/*
 * Sets the core expansion at startup and derives the other settings from Core.AOS. Insurance,
 * object property lists, related damage display and single-click properties follow that flag;
 * guild and ASCII name clicks are its inverse. Stat influences are switched off when AOS is on.
 */
using Server;
using System.Reflection.Emit;
using Server.Network;
using Server.Targets;
using Server.ContextMenus;

namespace Server
{
    public class CurrentExpansion
    {
        private static readonly Expansion Expansion = Expansion.UOTD; // The current expansion

        public static void Configure()
        {
            Core.Expansion = Expansion;
           
            bool useAOS = Core.AOS;

            Mobile.InsuranceEnabled = useAOS;
            ObjectPropertyList.Enabled = useAOS;

            Mobile.VisibleDamageType = (useAOS ? VisibleDamageType.Related : VisibleDamageType.None);

            Mobile.GuildClickMessage = !useAOS; // Guild clicking disabled on OSI with AOS
            Mobile.AsciiClickMessage = !useAOS; // Ascii names clicking disabled on OSI with AOS

            TileMatrixPatch.Enabled = false;
            
            if (useAOS)
            {
                AOS.DisableStatInfluences();

                if (ObjectPropertyList.Enabled)
                {
                    PacketHandlers.SingleClickProps = true;
                }
            }
        }
    }
}
