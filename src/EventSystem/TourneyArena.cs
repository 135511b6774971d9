/*
 * An invisible, immovable marker that defines a tournament arena: the Area rectangle, the exit
 * point, and two start points three tiles either side of the centre at the marker's height. It
 * registers itself with a controller and holds at most one current PvPMatch. StartMatch hands the
 * match in, and the match calls ClearMatch when its cleanup ends. The arena saves that match
 * inside its own record.
 */
using Server;
using Server.Mobiles;
using Server.Regions;
using Server.Items;
using CPA = Server.CommandPropertyAttribute;

namespace Server.EventSystem
{
	public class TourneyArena : Item
	{
		private Rectangle3D m_Area;
		private PvpTourneyEventController m_controller;
		private PvPMatch curmatch = null;
		private Point3D m_OutLocation;

		/*----------------------------*/

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public bool IsAvailable
		{
			get
			{
				// Free when there is no match or the match has returned to status 0.
				return curmatch == null || curmatch.status == 0;
			}
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public int MatchStatus
		{
			get
			{
				if(curmatch != null )
				{
					return curmatch.status;
				}
				return -1;
			}
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public int MatchNumber
		{
			get
			{
				if(curmatch != null )
				{
					return curmatch.matchnum;
				}
				return -1;
			}
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public int ForceWinTeam
		{
			get{ return 0; }
			// Setting a team number ends the current match with that team as winner. Reading
			// always gives 0.
			set
			{
				if( curmatch != null )
				{
					curmatch.StopMatch( value );
				}
				Modify();
			}
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public int RegHeight
		{
			get
			{
				int regheight;
				// The absolute span along Y, so Start.Y 100 and End.Y 120 give 20.
				regheight = Area.Start.Y - Area.End.Y;
				if( regheight < 0 )
					return regheight * -1;
				return regheight;
			}
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public int RegWidth
		{
			get
			{
				int regheight;
				regheight = Area.Start.X - Area.End.X;
				if( regheight < 0 )
					return regheight * -1;
				return regheight;
			}
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public Point3D OutLocation
		{
			get{ return m_OutLocation; }
			set
			{
				m_OutLocation = value;
				Modify();
			}
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public Rectangle3D Area
		{
			get{ return m_Area; }
			set
			{
				m_Area = value;
				Modify();
			}
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public Point3D Team1Start
		{
			get { return new Point3D( Area.MiddleX, (Area.MiddleY - 3), Z ); }
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public Point3D Team2Start
		{
			get{ return new Point3D( Area.MiddleX, (Area.MiddleY + 3), Z ); }
		}

		[CommandPropertyAttribute( AccessLevel.GameMaster )]
		public PvpTourneyEventController Controller
		{
			get{ return m_controller; }
			// Takes the arena off the old controller's list and puts it on the new one, so only
			// the current controller holds it.
			set
			{
				if( m_controller != null )
					m_controller.RemoveArena( this );
				m_controller = value;
				if( m_controller != null )
					m_controller.AddArena( this );
				Modify();
			}
		}

		[Constructable]
		public TourneyArena() : base(2810)
		{
			Name = "Tourney Arena Marker";
			Visible = false;
			Movable = false;
		}

		public void ClearMatch()
		{
			curmatch = null;
		}

		public override void Delete()
		{
			// Unhooks from the controller so it stops offering this arena once deleted.
			if( Controller != null )
				Controller.RemoveArena( this );
			base.Delete();
		}

		public override void OnDoubleClick( Mobile from )
		{
			// For staff only: shows the area and both start points and raises the dividing wall
			// with duration 2.
			if( from.AccessLevel > AccessLevel.Player )
			{
				Server.Commands.RegionBounds.ShowRectBounds( Area, from.Map, from, false, true );
				Server.Commands.RegionBounds.ShowPointBounds( from, Team1Start, 0 );
				Server.Commands.RegionBounds.ShowPointBounds( from, Team2Start, 0 );			

				DivWall( 2 );
			}
		}

		public void StartMatch( PvPMatch pmatch )
		{
			curmatch = pmatch;

			curmatch.StartMatch();
		}
		
		public void DivWall ( int duration )
		{
			// Centred on the area, it passes half the area's width and the marker's hue.
			Server.Items.wallgenerator.GenerateDualWall( new Point3D( Area.MiddleX, Area.MiddleY, Z ), Map, true, Area.Width/2, duration, Hue);
		}
		
		public TourneyArena(Serial serial) : base(serial)
		{
		}

		#region serialize
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write((int)0);
			writer.Write(m_Area);
			writer.Write((Item)m_controller);
			writer.Write(m_OutLocation);

			// A flag comes before the match so Deserialize knows whether a match record follows.
			if( curmatch != null )
			{
				writer.Write( true );
				curmatch.Serialize( writer );
			}
			else
			{
				writer.Write( false );
			}
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			reader.ReadInt();
			
			m_Area = reader.ReadRect3D();
			m_controller = (PvpTourneyEventController)reader.ReadItem();
			m_OutLocation = reader.ReadPoint3D();
			
			// The match is built empty, then reads its own fields, including its controller, and
			// restarts its timer and region.
			if( reader.ReadBool() )
			{
				curmatch = new PvPMatch();
				curmatch.Deserialize( reader );
			}
		}
		#endregion serialize
	}
}
