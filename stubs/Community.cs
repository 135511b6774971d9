// Stand-in for the host game server: the community collection's gump (donations and rewards), and
// the client's dressing: [equip wears an item or rides a mount, [unequip takes it off.
using System;
using Server.Commands;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Gumps
{
	/// <summary>Lists a collection's points, its donations (button 100 + n donates all of that kind in the pack) and its rewards (button 200 + n buys one).</summary>
	public class CommunityCollectionGump : Gump
	{
		private Mobile m_From;
		private BaseCollectionItem m_Box;

		public CommunityCollectionGump( Mobile from, BaseCollectionItem box ) : base( 50, 50 )
		{
			m_From = from;
			m_Box = box;
			AddPage( 0 );
			AddBackground( 0, 0, 400, 500, 9270 );
			AddLabel( 20, 20, 1152, String.Format( "{0}: {1} points, tier {2}; your points: {3}", box.Name, box.Points, box.Tier, box.GetPoints( from ) ) );
			for ( int i = 0; i < box.Donations.Count; ++i )
			{
				AddButton( 20, 50 + i * 20, 4005, 4007, 100 + i, GumpButtonType.Reply, 0 );
				AddLabel( 55, 50 + i * 20, 1152, String.Format( "Donate {0} ({1} points each)", box.Donations[i].Name, box.Donations[i].Points ) );
			}
			for ( int i = 0; i < box.Rewards.Count; ++i )
			{
				AddButton( 20, 150 + i * 20, 4005, 4007, 200 + i, GumpButtonType.Reply, 0 );
				AddLabel( 55, 150 + i * 20, 1152, String.Format( "{0} ({1} points)", box.Rewards[i].Name, box.Rewards[i].Points ) );
			}
		}

		public override void OnResponse( NetState sender, RelayInfo info )
		{
			int id = info.ButtonID;
			if ( m_Box.Deleted || !m_From.InRange( m_Box.GetWorldLocation(), 2 ) )
				return;
			if ( id >= 100 && id < 100 + m_Box.Donations.Count )
			{
				Item[] items = m_From.Backpack.FindItemsByType( m_Box.Donations[id - 100].Type );
				if ( items.Length == 0 )
					m_From.SendMessage( "You have none of those to donate." );
				foreach ( Item item in items )
					m_Box.Donate( m_From, item );
			}
			else if ( id >= 200 && id < 200 + m_Box.Rewards.Count )
				m_Box.Reward( m_From, m_Box.Rewards[id - 200] );
		}
	}
}

namespace Server
{
	public static class Dressing
	{
		public static void Initialize()
		{
			CommandSystem.Register( "equip", AccessLevel.Player, Equip );
			CommandSystem.Register( "unequip", AccessLevel.Player, Unequip );
		}

		/// <summary>Wears an item from the pack, taking off what was on its layer once OnEquip accepts it, or rides a mount.</summary>
		public static void Equip( CommandEventArgs e )
		{
			Mobile from = e.Mobile;
			IEntity o = Host.Find( e.GetString( 0 ) );
			if ( o is IMount && o is Mobile )
			{
				Mobile mount = (Mobile)o;
				if ( from.Mounted )
					from.SendMessage( "You are already riding." );
				else if ( !from.InRange( mount.Location, 1 ) || mount.Map != from.Map )
					from.SendLocalizedMessage( 500446 ); // That is too far away.
				else if ( from.Region != null && !from.Region.OnMount( from ) )
					from.SendMessage( "You cannot ride here." );
				else
				{
					( (IMount)mount ).Rider = from;
					from.Mount = (IMount)mount;
					mount.MoveToWorld( Point3D.Zero, Map.Internal );
					from.SendMessage( "You ride {0}.", mount.Name );
				}
				return;
			}
			Item item = o as Item;
			if ( item == null || from.Backpack == null || !item.IsChildOf( from.Backpack ) )
			{
				from.SendMessage( "That is not in your backpack." );
				return;
			}
			if ( item.Layer == Layer.Invalid )
			{
				from.SendMessage( "That cannot be worn." );
				return;
			}
			Item worn = from.FindItemOnLayer( item.Layer );
			bool accepted = item.OnEquip( from );
			if ( accepted && worn != null )
				from.AddToBackpack( worn );
			if ( !accepted || !from.EquipItem( item ) )
			{
				from.SendMessage( "You cannot wear {0}.", item );
				return;
			}
			from.SendMessage( "You wear {0}.", item );
		}

		/// <summary>Takes a worn item off into the pack, or gets down from the mount ridden.</summary>
		public static void Unequip( CommandEventArgs e )
		{
			Mobile from = e.Mobile;
			IEntity o = Host.Find( e.GetString( 0 ) );
			if ( o is IMount && o is Mobile && from.Mount == o )
			{
				from.Dismount();
				( (Mobile)o ).MoveToWorld( from.Location, from.Map );
				from.SendMessage( "You dismount." );
			}
			else if ( o is Item && ( (Item)o ).Parent == from )
			{
				from.AddToBackpack( (Item)o );
				from.SendMessage( "You take off {0}.", o );
			}
			else
				from.SendMessage( "You are not wearing that." );
		}
	}
}
