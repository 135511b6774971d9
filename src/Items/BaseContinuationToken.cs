/*
 * Defines an expiring, blessed token that by default blocks travel, trading and storage. Each
 * restriction is a virtual flag that a subclass can turn off. The travel, drop and trade handlers
 * check these flags and fall back to the baseexpirekey behaviour when a flag is off. With
 * DisableStore on, dropping the token on the ground deletes it instead of placing it.
 */
using System;
using Server;
using Server.Mobiles;
using Server.Network;

namespace Server.Items
{
	public class BaseContinuationToken : baseexpirekey
	{
		public virtual bool DisableTravel { get { return true; } }
		public virtual bool DisableTrade { get { return true; } }
		public virtual bool DisableStore { get { return true; } }
		/// <summary>
		/// An empty string means double-clicking sends no message.
		/// </summary>
		public virtual string DoubleClickMessage { get { return ""; } }
		[Constructable]
		public BaseContinuationToken(string name, int itemid, int hue, TimeSpan expire)
			: base(name, itemid, hue, expire)
		{
		}

		public override bool OnTravelWith(Mobile from)
		{
			// Refuses travel with a message naming the token while DisableTravel is on.
			if (DisableTravel)
			{
				from.SendMessage("You cannot travel while holding {0}", Name);
				return false;
			}
			return true;
		}
		public override void GetProperties(ObjectPropertyList list)
		{
			base.GetProperties(list);

			// Adds tooltip lines only for the restrictions that are switched on.
			if (DisableTrade)
				list.Add(1004038); // Can not be traded.

			if (DisableStore)
				list.Add(1075269); // Special house placement item (cannot be stored within a house)
		}

		public override bool OnDroppedToWorld(Mobile from, Point3D p)
		{
			// A token that cannot be stored is deleted when dropped to the ground, rather than
			// left lying there.
			if (DisableStore)
			{
				Delete();
				return false;
			}

			return base.OnDroppedToWorld(from, p);
		}

		public override bool OnDroppedToMobile(Mobile from, Mobile target)
		{
			// Dropping the token onto its own holder is always handled by the base.
			if (from == target)
				return base.OnDroppedToMobile(from, target);

			if (target is PlayerMobile)
			{
				if (DisableTrade)
				{
					from.SendMessage("{0} cannot be traded", Name);
					return false;
				}
				else
				{
					return base.OnDroppedToMobile(from, target);
				}
			}
			else
			{
				// Non-player targets are refused silently while DisableStore is on.
				if (DisableStore)
					return false;
				else
					return base.OnDroppedToMobile(from, target);
			}
		}

		public override bool OnDroppedInto(Mobile from, Container target, Point3D p)
		{
			// Only the top level of the holder's own backpack is allowed; a bag inside that
			// backpack is a different container and is refused while DisableStore is on.
			if (target == from.Backpack)
				return base.OnDroppedInto(from, target, p);
			else if (DisableStore)
			{
				from.SendMessage("This item cannot be stored");
				return false;
			}
			else
			{
				return base.OnDroppedInto(from, target, p);
			}
		}

		public override bool OnDroppedOnto(Mobile from, Item target)
		{
			if (target == from.Backpack)
				return base.OnDroppedOnto(from, target);
			else if (DisableStore)
			{
				from.SendMessage("This item cannot be stored");
				return false;
			}
			else
			{
				return base.OnDroppedOnto(from, target);
			}
		}

		public override bool AllowSecureTrade(Mobile from, Mobile to, Mobile newOwner, bool accepted)
		{
			if (DisableTrade)
			{
				// Both sides of the trade are told why it is refused.
				from.SendMessage("{0} cannot be traded", Name);
				to.SendMessage("{0} cannot be traded", Name);
				return false;
			}
			else
			{
				return base.AllowSecureTrade(from, to, newOwner, accepted);
			}
		}

		public override void OnDoubleClick(Mobile from)
		{
			// The message is sent before the base double-click handling.
			if (DoubleClickMessage != "")
				from.SendMessage(DoubleClickMessage);

			base.OnDoubleClick(from);
		}

		public BaseContinuationToken(Serial serial)
			: base(serial)
		{
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);
			writer.Write(0);
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);
			// The version value is read and discarded.
			reader.ReadInt();
		}
	}
}
