/*
 * Runs a staff-controlled public event. When activated, the stone spawns moongates at fixed points
 * on each facet, sends an invitation window to every online player, and teleports players to a
 * configured destination. Staff who double-click it get eventadmingump, whose buttons call
 * Activate and DeActivate; players who double-click it are teleported only while it is active.
 * Spawned gates are kept in m_moongates so DeActivate can delete them. That list is saved with the
 * name, message, flag and destination. eventgump is the invitation window, and its join button
 * calls back into TeleportPlayer.
 */
using System;
using System.Collections;
using Server;
using Server.Gumps;
using Server.Items;
using Server.Accounting;
using Server.Network;
using Server.Mobiles;
using Server.Targeting;

namespace Server.Items
{
    public class eventstone : Item
    {
        /// <summary>
        /// The event name appears in the stone's default name, in both gumps' labels and in each
        /// gate's name.
        /// </summary>
        private string m_eventname;
        private string m_message;
        /// <summary>
        /// Only Activate and DeActivate change this; the Active property has no setter.
        /// </summary>
        private bool m_active;
        /// <summary>
        /// m_location and m_map are the destination used by TeleportPlayer and given to each new
        /// gate.
        /// </summary>
        private Point3D m_location;
        private Map m_map;
        /// <summary>
        /// Holds the gates spawned by Activate; DeActivate deletes each one that is an Item.
        /// </summary>
        private ArrayList m_moongates;

        public override bool DisplayWeight{ get{ return false; } }

        [CommandProperty( AccessLevel.GameMaster )]
		public string EventName { get{ return m_eventname; } set{ m_eventname = value; InvalidateProperties(); Modify(); } }
        
		[CommandProperty( AccessLevel.GameMaster )]
		public bool Active { get{ return m_active; } }
		
		[CommandProperty( AccessLevel.GameMaster )]
		public string PopupMessage { get{ return m_message; } set{ m_message = value; Modify(); } }
		
		[CommandProperty( AccessLevel.GameMaster )]
		public Point3D TeleLocation { get{ return m_location; } set{ m_location = value; Modify(); } }
		
		[CommandProperty( AccessLevel.GameMaster )]
		public Map EventMap { get{ return m_map; } set{ m_map = value; Modify(); } }

        public override string DefaultName
        {
            get {return string.Format("Event Stone for {0}", m_eventname);}
        }

		/// <summary>
		/// Each point here gets two gates, one on Trammel and one on Felucca.
		/// </summary>
		private static Point3D[] m_TramFelLocs = new Point3D[]
		{
			new Point3D( 1430, 1697, 0 ),
			new Point3D( 2240, 1195, 0 ),
			new Point3D( 1336, 3769, 0 ),
			new Point3D( 3731, 2163, 20 ),
			new Point3D( 2511, 561, 0 ),
			new Point3D( 4455, 1168, 0 ),
			new Point3D( 3765, 1315, 0 ),
			new Point3D( 3503, 2574, 14 ),
			new Point3D( 2892, 3482, 12 ),
			new Point3D( 603, 2150, 0 ),
			new Point3D( 1823, 2329, 0 ),
			new Point3D( 1914, 2688, 2 ),
			new Point3D( 2898, 687, 0 ),
			new Point3D( 5344, 93, 15 ),
			new Point3D( 634, 863, 0 ),
			new Point3D( 1461, 844, 0 ),
			new Point3D( 1857, 865, 0 ),
			new Point3D( 4220, 568, 36 ),
			new Point3D( 1729, 3519, 0 ),
			new Point3D( 4269, 3703, 0 ),
			new Point3D( 1300, 645, 6 ),
			new Point3D( 3355, 301, 9 ),
			new Point3D( 1601, 2485, 5 ),
			new Point3D( 2489, 3926, 0 ),
		};
		
       	/// <summary>
       	/// Each point in this and the following tables gets one gate on its own facet.
       	/// </summary>
       	private static Point3D[] m_IlshLocs = new Point3D[]
       	{
			new Point3D( 1217, 469, -13 ),
			new Point3D( 722, 1354, -61 ),
			new Point3D( 748, 726, -28 ),
			new Point3D( 289, 1016, 0 ),
			new Point3D( 984, 999, -27 ),
			new Point3D( 1179, 1287, -30 ),
			new Point3D( 1540, 1340, -3 ),
			new Point3D( 523, 216, -48 ),
			new Point3D( 1716, 218, 96 )
       	};
       	
       	private static Point3D[] m_MalasLocs = new Point3D[]
       	{
			new Point3D( 1015, 507, -70 ),
			new Point3D( 1100, 485, -89 ),
			new Point3D( 2047, 1355, -85 )
       	};
       	
       	private static Point3D[] m_TokunoLocs = new Point3D[]
       	{
			new Point3D( 1044, 517, 15 ),
			new Point3D( 1170, 991, 39 ),
			new Point3D( 800, 1202, 25 ),
			new Point3D( 735, 1255, 30 ),
			new Point3D( 264, 622, 7 )
       	};

		[Constructable]
		public eventstone() : base( 0xEDC )
		{
			Movable = false;
			m_eventname = "Undefined Event";
			m_active = false;
			m_moongates = new ArrayList();
		}
		
		/// <summary>
		/// Below Counselor, a double-click teleports only while active. Otherwise nothing is shown,
		/// because the m_active test skips TeleportPlayer and its closed message.
		/// </summary>
		public override void OnDoubleClick( Mobile from )
		{
			if (from.AccessLevel < AccessLevel.Counselor )
			{
				if (m_active)
				TeleportPlayer( from );
				return;
			}
			else
			{
				from.SendGump( new eventadmingump( this ));
			}
        }
        
        /// <summary>
        /// eventgump also calls this, so the check here stops an invitation window left open after
        /// deactivation from teleporting anyone.
        /// </summary>
        public void TeleportPlayer( Mobile from )
        {
            if (m_active == false)
            {
                from.SendMessage("Sorry, this event is now closed.");
                return;
			}
			else
			{
				from.MoveToWorld( m_location, m_map );
				from.SendMessage("You have been teleported to the event");
			}
        }
        
		private void AddGate( Point3D location, Map map )
		{
			// The gate is built with the event destination as its target, then placed at the given
			// location and map.
			Moongate gate = new Moongate( m_location, m_map );
			gate.Hue = 1150;
			gate.Name = String.Format("{0} Event", m_eventname);
			gate.MoveToWorld( location, map );
			Effects.PlaySound( gate.GetWorldLocation(), gate.Map, 0x20E );
			// Tracking the gate here is what lets DeActivate find and delete it later.
			m_moongates.Add( gate );
			
			Modify();
		}
		
		public void Activate( Mobile from )
		{
			if (from.AccessLevel < AccessLevel.Counselor ) return;
			// An early return while already active keeps a second click from spawning duplicate
			// gates.
			if (m_active == true ) return;
			
			Modify();
			
			from.SendMessage("Activating event...");
			
			// The four tables yield 24×2 + 9 + 3 + 5 = 65 gates per activation.
			for (int i=0; i < m_TramFelLocs.Length; i++)
			{
				AddGate( m_TramFelLocs[i], Map.Trammel );
				AddGate( m_TramFelLocs[i], Map.Felucca );
			}
			
			for (int i=0; i < m_IlshLocs.Length; i++)
			{
				AddGate( m_IlshLocs[i], Map.Ilshenar );
			}
			
			for (int i=0; i < m_MalasLocs.Length; i++)
			{
				AddGate( m_MalasLocs[i], Map.Malas );
			}
			
			for (int i=0; i < m_TokunoLocs.Length; i++)
			{
				AddGate( m_TokunoLocs[i], Map.Tokuno );
			}
			
			ArrayList players = new ArrayList();
			
			// Only connected mobiles are collected, and only the PlayerMobiles among them, staff
			// included, get the invitation.
			foreach ( NetState ns in NetState.Instances )
			{
				Mobile current = ns.Mobile;

				if( current != null )
					players.Add( current );
			}
			
			for (int i=0; i < players.Count; i++)
			{
				if (players[i] is PlayerMobile)
				{
				    PlayerMobile m = players[i] as PlayerMobile;
				    m.SendGump(new eventgump(this));
				}
			}
			
			
			// This flag is set after the gates and invitations, and from then on it blocks any
			// further Activate run.
			m_active = true;
			from.SendMessage("Done");
		}
		
		public void DeActivate( Mobile from )
		{
			if (from.AccessLevel < AccessLevel.Counselor ) return;
			if (m_active == false ) return;
			
			from.SendMessage("Deactivating Event");
			
			Modify();
			
			// Each tracked gate plays a sound at its own location and is deleted.
			for (int i=0; i < m_moongates.Count; i++)
			{
				if (m_moongates[i] is Item)
				{
					Item item = m_moongates[i] as Item;
					Effects.PlaySound( item.GetWorldLocation(), item.Map, 0x201 );
					item.Delete();
				}
			}
			
			ArrayList players = new ArrayList();
			
			foreach ( NetState ns in NetState.Instances )
			{
				Mobile current = ns.Mobile;

				if( current != null )
					players.Add( current );
			}
			
			for (int i=0; i < players.Count; i++)
			{
				if (players[i] is PlayerMobile)
				{
				    PlayerMobile m = players[i] as PlayerMobile;
				    // Closing eventgump on every online player removes invitations that are still
				    // open.
				    m.CloseGump(typeof(eventgump));
				}
			}
			
			m_active = false;
			from.SendMessage("Done");
			
		}

		public eventstone( Serial serial ) : base( serial )
		{
		}
		
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Saved in this order: version, name, message, active flag, destination point, map and
			// gate count. The gate list follows only when the count is above zero.
			writer.Write( (int) 0 );
			writer.Write( m_eventname );
			writer.Write( m_message );
			writer.Write( m_active );
			writer.Write( m_location );
			writer.Write( m_map );
			writer.Write( m_moongates.Count );
            
            if (m_moongates.Count > 0)
            writer.WriteItemList( m_moongates, false );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			m_eventname = reader.ReadString();
			m_message = reader.ReadString();
			m_active = reader.ReadBool();
			m_location = reader.ReadPoint3D();
			m_map = reader.ReadMap();
			
			// The count is read first to decide whether an item list follows; with 0, m_moongates
			// stays an empty list.
			int count = reader.ReadInt();
			m_moongates = new ArrayList();
			
			if (count > 0)
            m_moongates = reader.ReadItemList();
        }
    }
}


namespace Server.Gumps
{
   public class eventgump : Gump
   {
		/// <summary>
		/// The join button acts through this stone, so the active flag and destination in force at
		/// click time apply.
		/// </summary>
		private eventstone m_stone;
		
		public enum Buttons
		{
			Exit,
			Button1

		}
		
		public eventgump( eventstone stone ) : base( 200, 200 )
		{
			m_stone = stone;
			
			Closable=true;
			Disposable=true;
			Dragable=true;
			Resizable=false;
			
			AddPage(0);
           
           	AddBackground(0, 0, 407, 401, 83);
           	AddLabel(28, 12, 1149, stone.EventName);
           	AddButton(177, 350, 1154, 1155, (int)Buttons.Button1, GumpButtonType.Reply, 0);
           	AddLabel(208, 350, 1149, @"Join now!");
           	AddImage(326, 4, 11567);
           	AddHtml( 25, 42, 355, 310, String.Format(@"<font color=#FFFFFF>A public event has been opened.  Click the button to join from here, or head to the nearest bank or shrine.<br><br><i>{0}</i></font>", stone.PopupMessage), (bool)false, (bool)true);
		}

		public override void OnResponse( NetState state, RelayInfo info )
		{
			Mobile from = state.Mobile;

			// Button 1 is "Join now!"; closing the window sends ID 0, which matches no case and
			// does nothing.
			switch ( info.ButtonID )
			{
				case 1:{
						m_stone.TeleportPlayer(from);
						break;}

				}
           }
   }
}
