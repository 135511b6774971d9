// Stand-in for the host game server's text prompts, its test-center setting and the stealing skill's
// pick: a pending Prompt is answered with a typed line ([prompt TEXT), Core.Testcenter is on when
// SHARD_TESTCENTER=1 is set, and an item picked to steal is set off with TriggerType.Stolen.
using System;
using Server.Commands;
using Server.Prompts;
using Server.Targeting;

namespace Server
{
	public static class PromptCommand
	{
		public static void Configure()
		{
			Core.Testcenter = Environment.GetEnvironmentVariable( "SHARD_TESTCENTER" ) == "1";
		}

		public static void Initialize()
		{
			CommandSystem.Register( "prompt", AccessLevel.Player, e =>
			{
				Prompt p = e.Mobile.Prompt;
				if ( p == null )
				{
					e.Mobile.SendMessage( "No prompt is pending." );
					return;
				}
				e.Mobile.Prompt = null;
				if ( e.ArgString == "cancel" )
					p.OnCancel( e.Mobile );
				else
					p.OnResponse( e.Mobile, e.ArgString );
			} );
		}
	}

	/// <summary>The stealing skill's pick: an item within reach that a theft sets off, else nothing is taken.</summary>
	public class StealTarget : Target
	{
		public StealTarget() : base( 1, false, TargetFlags.None ) { }

		protected override void OnTarget( Mobile from, object targeted )
		{
			Item item = targeted as Item;
			if ( item == null || !from.InRange( item.GetWorldLocation(), 1 ) || !item.Trigger( from, null, TriggerType.Stolen ) )
				from.SendMessage( "You can't steal that." );
		}
	}
}
