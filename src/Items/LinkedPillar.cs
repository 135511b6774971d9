/*
 * Links puzzle pillars to a shared controller. A player activates a pillar by targeting, from
 * their backpack, an item whose exact type matches the pillar's requireditem name, and the pillar
 * then registers itself with its controller. When the controller's count of active pillars reaches
 * totalpillars, the pillar that completed the set creates the prize named by giveitem. An item
 * prize goes to the player, and a creature prize becomes a bonded pet. After DeactivateTime the
 * controller turns every registered pillar off and clears its list. Each pillar swaps between two
 * hue and ItemID pairs according to its active flag.
 */
#region References
using System;
using System.Collections.Generic;
using Server;
using Server.Gumps;
using Server.Network;
using Server.Prompts;
using Server.Targeting;
using Server.Mobiles;
#endregion

namespace Server.Items
{
	public class LinkedPillarController : Item
	{
		/// <summary>
		/// Number of active pillars needed for completion. With 0, IsAllActive is already true, so
		/// the first activation completes the set.
		/// </summary>
		private int m_totalpillars;
		/// <summary>
		/// Type name of the prize, resolved by SpawnerType.GetType when the set completes. Pillars
		/// read it through CompletionPrize.
		/// </summary>
		private string m_giveitem;
		/// <summary>
		/// Delay between completion and the reset done by DeactivateAll.
		/// </summary>
		private TimeSpan m_DeactivateTime;
		/// <summary>
		/// Pillars activated since the last reset. Its Count is what completed reports.
		/// </summary>
		private List<LinkedPillar> m_ActivePillars;

		[CommandProperty(AccessLevel.Counselor)]
		public int completed { get { return m_ActivePillars.Count; } }

		[CommandProperty(AccessLevel.Counselor)]
		public int totalpillars
		{
			get
			{
				return m_totalpillars;
			}
			set
			{
				m_totalpillars = value;
			}
		}

		[CommandProperty(AccessLevel.Counselor)]
		public string giveitem
		{
			get
			{
				return m_giveitem;
			}
			set
			{
				m_giveitem = value;
			}
		}

		[CommandProperty(AccessLevel.Counselor)]
		public TimeSpan DeactivateTime
		{
			get
			{
				return m_DeactivateTime;
			}
			set
			{
				m_DeactivateTime = value;
			}
		}

		[Constructable]
		public LinkedPillarController( ) : base( 0x157A )
		{
			Movable = false;
			Visible = false;
			Name = "Linked Pillar Controller";
			m_ActivePillars = new List<LinkedPillar>();
		}

		/// <summary>
		/// Duplicates are not checked, so a pillar added twice counts twice toward completed.
		/// </summary>
		public void Add(LinkedPillar newpillar)
		{
			m_ActivePillars.Add(newpillar);
		}

		public void Remove(LinkedPillar newpillar)
		{
			m_ActivePillars.Remove(newpillar);
		}

		/// <summary>
		/// For example, with totalpillars 3 the third Add makes completed 3 and this returns true.
		/// Because of &gt;=, extra entries still read as complete.
		/// </summary>
		public bool IsAllActive()
		{
			return (completed >= totalpillars);
		}

		/// <summary>
		/// The delayed call is held only in memory and is not saved, which is why Deserialize
		/// schedules a reset for a set loaded as complete.
		/// </summary>
		public void StartDeactivate()
		{
			Timer.DelayCall(DeactivateTime, DeactivateAll);
		}

		/// <summary>
		/// Setting active to false restores each pillar's Hue1 and ItemID1 through UpdateStuff.
		/// Clearing the list then brings completed back to 0.
		/// </summary>
		public void DeactivateAll()
		{
			for (int i = m_ActivePillars.Count, b = 0; b < i; ++b)
				m_ActivePillars[b].active = false;
			m_ActivePillars.Clear();
		}

		public LinkedPillarController( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int)0 ); // version

			writer.Write(m_totalpillars);
			writer.Write(m_giveitem);
			writer.Write(m_DeactivateTime);
			// The count is written first, then each pillar as an item reference, matching the read
			// order in Deserialize.
			writer.Write(m_ActivePillars.Count);
			for(int i=0;i<m_ActivePillars.Count;i++)
				writer.Write((Item)m_ActivePillars[i]);
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();

			m_totalpillars = reader.ReadInt();
			m_giveitem = reader.ReadString();
			m_DeactivateTime = reader.ReadTimeSpan();
			int m_ActivePillarsCount = reader.ReadInt();
			m_ActivePillars = new List<LinkedPillar>();
			for(int i=0;i<m_ActivePillarsCount;i++)
			{
				// References that do not resolve to a LinkedPillar are skipped, so completed can
				// be lower after loading than before saving.
				LinkedPillar pillar = reader.ReadItem() as LinkedPillar;
				if(pillar != null)
					m_ActivePillars.Add(pillar);
			}
			// A completed set has no pending timer after loading, so it is reset once loading finishes.
			if(IsAllActive())
				Timer.DelayCall(TimeSpan.Zero, DeactivateAll);
		}
	} 
	public class LinkedPillar : Item
	{
		/// <summary>
		/// While active the pillar shows Hue2 and ItemID2, otherwise Hue1 and ItemID1. Each
		/// appearance setter, the active setter and the controller setter call this, so the look
		/// changes at once.
		/// </summary>
		public void UpdateStuff()
		{
			if(active)
			{
				Hue = Hue2;
				ItemID = ItemID2;
			}
			else
			{
				Hue = Hue1;
				ItemID = ItemID1;
			}
		}

		[CommandProperty(AccessLevel.Counselor)]
		public int Hue1
		{
			get
			{
				return m_Hue1;
			}
			set
			{
				m_Hue1 = value;
				UpdateStuff();
			}
		}

		[CommandProperty(AccessLevel.Counselor)]
		public int Hue2
		{
			get
			{
				return m_Hue2;
			}
			set
			{
				m_Hue2 = value;
				UpdateStuff();
			}
		}

		[CommandProperty(AccessLevel.Counselor)]
		public int ItemID1
		{
			get
			{
				return m_ItemID1;
			}
			set
			{
				m_ItemID1 = value;
				UpdateStuff();
			}
		}

		[CommandProperty(AccessLevel.Counselor)]
		public int ItemID2
		{
			get
			{
				return m_ItemID2;
			}
			set
			{
				m_ItemID2 = value;
				UpdateStuff();
			}
		}

		/// <summary>
		/// Type name the targeted item must match exactly. A null or empty value makes targeting
		/// report the pillar as not configured.
		/// </summary>
		[CommandProperty(AccessLevel.Counselor)]
		public string requireditem
		{
			get
			{
				return m_requireditem;
			}
			set
			{
				m_requireditem = value;
			}
		}

		/// <summary>
		/// Used only as text in the "Target" prompt and never checked against the targeted item.
		/// </summary>
		[CommandProperty(AccessLevel.Counselor)]
		public string requireditemname
		{
			get
			{
				return m_requireditemname;
			}
			set
			{
				m_requireditemname = value;
			}
		}

		/// <summary>
		/// Double-click refuses to start targeting while this is true. DeactivateAll sets it back
		/// to false.
		/// </summary>
		[CommandProperty(AccessLevel.Counselor)]
		public bool active
		{
			get
			{
				return m_active;
			}
			set
			{
				m_active = value;
				UpdateStuff();
			}
		}

		[CommandProperty(AccessLevel.Counselor)]
		public LinkedPillarController controller
		{
			get
			{
				return m_linkedpillarcontroller;
			}
			set
			{
				m_linkedpillarcontroller = value;
				UpdateStuff();
			}
		}

		/// <summary>
		/// Without a controller this returns an empty string, which the target flow treats as a
		/// prize configuration error.
		/// </summary>
		[CommandProperty(AccessLevel.Counselor)]
		public string CompletionPrize { get { if(controller==null) return ""; return controller.giveitem; } }

		/// <summary>
		/// Both states share one ItemID by default, so only the hue shows the difference until
		/// these are changed.
		/// </summary>
		int m_Hue1 = 0x96e;
		int m_Hue2 = 0x47E;
		int m_ItemID1 = 0x207D;
		int m_ItemID2 = 0x207D;

		private string m_requireditem;
		private string m_requireditemname;
		private bool m_active;
		private LinkedPillarController m_linkedpillarcontroller;

		#region Activation
		/// <summary>
		/// Returns true only when, after this pillar registers, the controller counts as complete,
		/// and in that case it also starts the reset timer. A missing or deleted controller returns
		/// false without registering.
		/// </summary>
		public bool Activate()
		{
			if (controller == null || controller.Deleted)
				return false;
			// The pillar registers before the completion check so that it counts toward the total.
			controller.Add(this);
			active = true;
			if(controller.IsAllActive())
			{
				//complete
				controller.StartDeactivate();
				return true;
			}
			return false;
		}

		/// <summary>
		/// The user must be within 2 tiles and the controller must exist and not be deleted.
		/// Otherwise the double-click does nothing and sends no message.
		/// </summary>
		public override void OnDoubleClick( Mobile from )
		{
			if( from.InRange( this, 2 ) && controller != null && !controller.Deleted )
			{
				if(active)
					from.SendMessage("This has already been activated");
				else
					from.Target = new InternalTarget( from, this );
			}
		}

		#endregion
		#region Props
		public override bool DisplayWeight{ get{ return false; } }
		#endregion

		#region Construct / Serial/Deserial
		[Constructable]
		public LinkedPillar() : base( 0x207D )
		{
			Movable = false;
			Hue = 0x96e;
			Name = "Linked Pillar";
		}

		public LinkedPillar( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// The field order here must match Deserialize. The controller is saved as an item
		/// reference.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int)0 ); // version
			writer.Write(m_Hue1);
			writer.Write(m_Hue2);
			writer.Write(m_ItemID1);
			writer.Write(m_ItemID2);
			writer.Write(m_requireditem);
			writer.Write(m_requireditemname);
			writer.Write(m_linkedpillarcontroller);
			writer.Write(m_active);
		}

		/// <summary>
		/// The backing fields are set directly, so UpdateStuff is not called. The loaded Hue and
		/// ItemID come from the base item data.
		/// </summary>
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			m_Hue1 = reader.ReadInt();
			m_Hue2 = reader.ReadInt();
			m_ItemID1 = reader.ReadInt();
			m_ItemID2 = reader.ReadInt();
			m_requireditem = reader.ReadString();
			m_requireditemname = reader.ReadString();
			m_linkedpillarcontroller = reader.ReadItem() as LinkedPillarController;
			m_active = reader.ReadBool();
		}
		#endregion
		#region Target
		/// <summary>
		/// Target cursor that checks the chosen item against the pillar, consumes one, activates
		/// the pillar and, on completion, creates the prize.
		/// </summary>
		public class InternalTarget : Target
		{
			private LinkedPillar pillar;
			private Mobile mob;

			/// <summary>
			/// The cursor allows a range of 12, but OnTarget separately requires the player to be
			/// within 2 tiles of the pillar.
			/// </summary>
			public InternalTarget( Mobile pmob, LinkedPillar ppillar ) : base ( 12, false, TargetFlags.None )
			{
				pillar = ppillar;
				mob = pmob;
				mob.SendMessage("Target {0}",pillar.requireditemname);
			}

			protected override void OnTarget( Mobile from, object o )
			{
				if( o is Item )
				{
					Item targ = o as Item;
					// An item outside the player's backpack, or a player too far from the pillar,
					// gets no message.
					if( ( from.Backpack != null ) && targ.IsChildOf( from.Backpack ) && ( from.InRange( pillar, 2 ) ) )
					{
						if(pillar.requireditem == null || pillar.requireditem == "")
						{
							from.SendMessage("ERROR: Pillar not configured");
							return;
						}

						// The type is matched by exact equality below, so an item of a subclass of
						// the named type is rejected.
						Type reqtype = Server.Mobiles.SpawnerType.GetType(pillar.requireditem);
						Type giventype = targ.GetType();
						if(reqtype == null || giventype == null)
						{
							from.SendMessage("ERROR: reqtype or giventype returned null");
							return;
						}

						if(reqtype == giventype)
						{
							// The prize name is checked before anything is consumed, so a missing
							// prize does not cost the player an item.
							if(pillar.CompletionPrize == null || pillar.CompletionPrize == "")
							{
								from.SendMessage("ERROR: Pillar prize not properly configured");
								return;
							}

							// A stacked item loses one from its Amount, while a single item is
							// deleted.
							if(targ.Amount > 1)
								targ.Amount -= 1;
							else
								targ.Delete();

							// Only an activation that completes the set goes on to create a prize.
							// Earlier ones just consume the item.
							if(pillar.Activate())
							{
								Type type = Server.Mobiles.SpawnerType.GetType(pillar.CompletionPrize);
								if(type == null)
								{
									from.SendMessage("ERROR: type returned null");
									return;
								}
								try
								{
									// Creation uses the type's parameterless constructor. Any
									// exception is caught below and logged with the pillar's
									// serial.
									object obj = Activator.CreateInstance(type);
									if(obj == null)
									{
										from.SendMessage("ERROR: Activator.CreateInstance() returned null");
										return;
									}
									// An Item prize is handed over with GiveItem. A BaseCreature
									// prize is controlled by, bonded to and moved to the player.
									if(obj is Item)
									{
										Item item = (Item)obj;
										if(item != null)
										{
											from.SendMessage("You have activated the last pillar and received your prize!");
											from.GiveItem(item);
										}
										else
											from.SendMessage("ERROR: Failed generating item of type {0}.  Contact a GM.",pillar.CompletionPrize);
									}
									else if(obj is BaseCreature)
									{
										BaseCreature creature = (BaseCreature)obj;
										if(creature != null)
										{
											from.SendMessage("You have activated the last pillar and received a new pet!");
											creature.Controlled = true;
											creature.ControlMaster = from;
											creature.IsBonded = true;
											creature.MoveToWorld(from.Location, from.Map);
										}
										else
											from.SendMessage("ERROR: Failed generating item of type {0}.  Contact a GM.",pillar.CompletionPrize);
									}
								}
								catch
								{
									from.SendMessage("ERROR: Exeption generating item of type {0}.  Contact a GM.",pillar.CompletionPrize);
									Console.WriteLine("ERROR: Linked Pillar {0} Could not create prize",pillar.Serial);
								}
							}
						}
						else
						{
							from.SendMessage("That is an invalid item!");
						}
					}
				}
				else
				{
					from.SendMessage("This only works on items!");
				}
			}

			protected override void OnTargetFinish( Mobile from )
			{
			}
		}
		#endregion
	}
}
