/*
 * Defines a blessed bag that is filled with peerless keys when it is created and afterwards
 * accepts only peerless keys. The constructor drops the given key and then copies of it in three
 * groups: main keys, single-use secondary keys and reusable secondary keys, each copy taking the
 * base key's graphic and hue. An instruction item is added last. Both drop checks let keys through
 * and refuse anything else with a message. Saving writes only a version number, as an encoded int.
 */
using Server;
using Server.Network;
using Server.Misc;
using Server.Gumps;

namespace Server.Items
{
	public class peerlesskeybag : Bag
	{
		/// <summary>
		/// For example, the arguments (key, 3, 1, 1) give 1 + 3 + 1 + 1 = 6 keys plus the
		/// instruction item, 7 items in all. The bool passed to basepeerlesskey is true only for
		/// the main group.
		/// </summary>
		public peerlesskeybag(basepeerlesskey basekey, int mainkeys, int seckeys, int seckeysreuse)
		{
			Hue = 1150;
			Name = "Peerless entry kit";
			DropItem (basekey);
			LootType = LootType.Blessed;
			for(int i = 0; i < mainkeys; i++)
			{
				basepeerlesskey key = new basepeerlesskey (basekey, true);
				key.isreusable = false;
				key.ItemID = basekey.ItemID;
				key.Hue = basekey.Hue;
				DropItem(key);
			}
			for(int i = 0; i < seckeys; i++)
			{
				basepeerlesskey key = new basepeerlesskey (basekey, false);
				key.isreusable = false;
				key.ItemID = basekey.ItemID;
				key.Hue = basekey.Hue;
				DropItem(key);
			}
			for(int i = 0; i < seckeysreuse; i++)
			{
				basepeerlesskey key = new basepeerlesskey (basekey, false);
				key.isreusable = true;
				key.ItemID = basekey.ItemID;
				key.Hue = basekey.Hue;
				DropItem(key);
			}
			DropItem(new peerlesskeyinstructions());
			// MaxItems is changed only after all the initial drops have been made.
			MaxItems = 0;
		}

		/// <summary>
		/// Keys are dropped directly, without the base container's checks. Anything else is refused
		/// with a message, and false tells the caller that nothing was dropped.
		/// </summary>
		public override bool TryDropItem( Mobile from, Item dropped, bool sendFullMessage )
		{
			if (dropped is basepeerlesskey)
			{
				DropItem(dropped);
				return true;
			}
			else
			{
				from.SendMessage("This bag is meant to temporarly hold peerless keys and cannot have items put into it");
				return false;
			}
		}

		/// <summary>
		/// A key passes whatever the plusItems and plusWeight values are. Every other item is
		/// rejected with the same message as TryDropItem.
		/// </summary>
		public override bool CheckHold( Mobile m, Item item, bool message, bool checkItems, int plusItems, int plusWeight )
		{
			if (item is basepeerlesskey)
				return true;
			else
			{
				m.SendMessage("This bag is meant to temporarly hold peerless keys and cannot have items put into it");
				return false;
			}
		}

		public peerlesskeybag( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// The version is encoded, so Deserialize must read it with ReadEncodedInt and not
			// ReadInt.
			writer.WriteEncodedInt( (int) 0 );
		}
	
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadEncodedInt();
		}
	}
}
