/*
 * Lets an administrator target a house sign and start the idoc process on the house it belongs to.
 * The command only hands out a target. All checks and the call to ForceIdoc happen in OnTarget.
 */
using Server;
using Server.Mobiles;
using Server.Items;
using Server.Commands;
using Server.Multis;
using Server.Targeting;

namespace Server.Commands
{
	public class forceidoc
	{
		public static void Initialize()
		{
			CommandSystem.Register( "forceidoc", AccessLevel.Administrator, new CommandEventHandler( forceidoc_OnCommand ) );
		}

		[Description( "Makes targeted house go idoc." )]
		[Usage( "forceidoc" )]
		private static void forceidoc_OnCommand( CommandEventArgs e )
		{
			e.Mobile.Target = new InternalTarget();
		}

		private class InternalTarget : Target
		{
			public InternalTarget() :  base( 12, false, TargetFlags.Harmful )
			{
			}

			protected override void OnTarget( Mobile from, object o )
			{
				// The access level is checked again when the target lands, as well as when the
				// command is run.
				if (from.AccessLevel < AccessLevel.Administrator)
				{
					from.SendMessage("Only admins can do this!");
				}
				else
				if( o is HouseSign )
				{
					HouseSign house=o as HouseSign;
					
					// Houses with restricted decay are refused before the sign's owner is
					// examined.
					if (house.RestrictDecay)
					{
						from.SendMessage("Decay is restricted for this house.");
						return;
					}
					
					if (house.m_Owner == null)
					{
						from.SendMessage("FATAL: No house attached to sign!");
						return;
					}
					
					BaseHouse realhouse = house.m_Owner;
					realhouse.ForceIdoc();
					from.SendMessage("The idoc process has now been started");
				}
				else
				{
                       from.SendMessage( "You must target the house sign for this to work!" );
				}
			}

			/// <summary>
			/// Nothing extra is done when targeting ends.
			/// </summary>
			protected override void OnTargetFinish( Mobile from )
			{
			}
		}
	}
}
