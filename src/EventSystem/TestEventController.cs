/*
 * A minimal event controller with zero minimum and maximum teams. It does nothing on start and
 * ends itself at random.
 */
using Server;
using Server.Multis;
using Server.Mobiles;
using Server.Accounting;
using Server.Items;
using Server.Network;

namespace Server.EventSystem
{
	public class TestEventController : BaseEventController
	{
		public override int m_MinTeams { get { return 0;} }
		public override int m_MaxTeams { get { return 0;} }

		[Constructable]
		public TestEventController( ) : base()
		{
		}

		protected override void OnStartEvent()
		{

		}

		/// <summary>
		/// For example, team 2 gets hue 20.
		/// </summary>
		public override int GetTeamHueOverride( int teamnum ) { return teamnum * 10; }

		protected override void OnEventTick()
		{
			// Each tick has a 3% chance to stop the event, since RandomDouble falls in [0, 1).
			if( 0.03 > Utility.RandomDouble() )
				StopEvent();
		}

		#region Serialization
		public TestEventController( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int)0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
		#endregion
	}
}
