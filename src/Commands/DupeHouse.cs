/*
 * Lets a Seer copy a custom house, either shifted a set number of tiles in one compass direction
 * or placed at a picked spot. The command handler turns optional arguments into a DupeHouseTarget.
 * Its OnTarget first accepts only the sign of a HouseFoundation. It then builds the copy at the
 * offset, or with no offset hands off to DupeHousePlaceTarget for a second pick.
 */
using Server;
using Server.Mobiles;
using Server.Items;
using Server.Commands;
using Server.Multis;
using Server.Targeting;

namespace Server.Commands
{
	public class DupeHouse
	{
		public static void Initialize()
		{
			CommandSystem.Register( "DupeHouse", AccessLevel.Seer, new CommandEventHandler( DupeHouse_OnCommand ), false );
		}

		[Description( "DupeHouses a targeted item." )]
		[Usage( "DupeHouse [nesw offset]" )]
		private static void DupeHouse_OnCommand( CommandEventArgs e )
		{
			// A direction and a tile count are both needed for an offset. With fewer arguments the
			// copy goes to a picked location instead.
			if (e.Length >= 2)
			{
				string dir = e.GetString(0);
				int tiles = e.GetInt32(1);
				if (tiles <= 0)
				{
					e.Mobile.SendMessage("Invalid tile offset, must be at least 1");
					return;
				}
				e.Mobile.Target = new DupeHouseTarget(dir, tiles);
			}
			else
			{
				e.Mobile.Target = new DupeHouseTarget();
			}
			e.Mobile.SendMessage("What house do you wish to Dupe?");
		}



		private class DupeHouseTarget : Target
		{
			private int m_Xoffset, m_Yoffset;

			/// <summary>
			/// Only one axis is set, and north and west negate the count, so "w 3" gives an X
			/// offset of -3. Any other direction string leaves both offsets at zero.
			/// </summary>
			public DupeHouseTarget(string dir, int tiles) : base( 15, false, TargetFlags.None )
			{
				switch (dir)
				{
					case "n":
						m_Yoffset = tiles*-1;
						break;
					case "e":
						m_Xoffset = tiles;
						break;
					case "s":
						m_Yoffset = tiles;
						break;
					case "w":
						m_Xoffset = tiles*-1;
						break;
				}
			}
			public DupeHouseTarget() : base( 15, false, TargetFlags.None )
			{
			}

			protected override void OnTarget(Mobile from, object targ)
			{
				if (!(targ is HouseSign) || !(((HouseSign)targ).Owner is HouseFoundation))
				{
					from.SendMessage("You can only dupe custom houses.");
					return;
				}
				HouseFoundation oldhf = ((HouseSign)targ).Owner as HouseFoundation;

				// Zero on both axes means no usable offset was given, so a second target asks
				// where to place the copy.
				if (m_Xoffset == 0 && m_Yoffset == 0)
				{
					from.SendMessage("Select location for new house");
					from.Target = new DupeHousePlaceTarget(oldhf);
					return;
				}

				from.SendMessage("Duping with tile offset {0},{1}", m_Xoffset, m_Yoffset);
				HouseFoundation hf = new HouseFoundation(oldhf);
				// The copy keeps the original's Z and is placed on the caller's map, not
				// necessarily the original's.
				hf.MoveToWorld(new Point3D(oldhf.X + m_Xoffset, oldhf.Y + m_Yoffset, oldhf.Z), from.Map);
			}
		}

		private class DupeHousePlaceTarget : Target
		{
			HouseFoundation m_tocopy;
			public DupeHousePlaceTarget(HouseFoundation tocopy) : base(12, true, TargetFlags.None)
			{
				m_tocopy = tocopy;
			}

			protected override void OnTarget(Mobile from, object o)
			{
				if (o is IPoint3D)
				{
					IPoint3D ipoint = (IPoint3D)o;
					
					HouseFoundation hf = new HouseFoundation(m_tocopy);
					hf.MoveToWorld(new Point3D(ipoint.X, ipoint.Y, ipoint.Z), from.Map);
				}
				else
				{
					from.SendMessage("Invalid target");
				}
			}
		}

	}
}
