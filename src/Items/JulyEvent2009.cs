/*
 * Defines the items of a rock-collecting event. RockChunks are blessed pickups whose graphic is
 * picked at random. Double-clicking ChunkStone uses up every chunk in the player's backpack and
 * gives a ChunkStoneDeed naming the player and the count. RockTrophy keeps a winner's name and
 * year, shows them in its properties and saves them.
 */
using System;
using Server;

namespace Server.Items
{
	public class RockTrophy : Item
	{
		private string playername;
		private int playeryear;

        [Constructable]
		public RockTrophy(string name, int eventyear) : base(9764)
		{
			Hue = 1175;
			Name = "A blackrock elemental trophy";
			playername = name;
			playeryear = eventyear;
			LootType = LootType.Blessed;
		}

		public override bool DisplayWeight { get { return false; } }

		public RockTrophy(Serial serial) : base(serial) { }

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			// Shows the stored name in parentheses and the year after a tab, e.g. name "Bob" and
			// year 2009 give "... Winner (Bob) \t2009".
			list.Add( 1060658, "Picking up the Pieces Event Winner (" + playername + ") \t" + playeryear );
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize( writer );

			writer.Write((int) 0); // version

			// The name is written before the year, and Deserialize reads them back in this same
			// order.
			writer.Write( (string) playername );
			writer.Write( (int)playeryear );
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			playername = reader.ReadString();
			playeryear = reader.ReadInt();
		}
	}

	public class ChunkStone : Item
	{
		[Constructable]
		public ChunkStone() : base(3796)
		{
			Movable = false;
		}

		public override void OnDoubleClick( Mobile from )
      	{
			if ( !from.InRange( this, 1 ) )
			    return;

			int rocks = 0;
			// GetAmount totals every RockChunks item in the backpack.
			rocks = from.Backpack.GetAmount( typeof( RockChunks ) );
			
			// Players with no chunks get nothing, not even a message.
			if (rocks <= 0)
				return;

			// Takes exactly the counted total, so the deed matches what was removed. E.g. 12
			// chunks are consumed and the deed reads "<name> found 12 Rock Chunks".
			from.Backpack.ConsumeTotal( typeof( RockChunks ), rocks );

			from.AddToBackpack( new ChunkStoneDeed(from,rocks) );
			from.SendMessage( "You are given a deed which you can show to a staff member for your reward" );

		}

		public ChunkStone(Serial serial) : base(serial) { }

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize( writer );
			writer.Write((int) 0); // version
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	//Receive this deed with the amount in the name
	public class ChunkStoneDeed : Item
	{
		[Constructable]
		public ChunkStoneDeed(Mobile from, int amount) : base(5360)
		{
			Stackable = false;
			Hue = 1157;
			// The player's name and the count exist only in Name. The deed has no fields of its
			// own to save.
			Name = String.Format("{0} found {1} Rock Chunks", from.Name, amount);
		}

      	public ChunkStoneDeed(Serial serial) : base(serial) { }

      	public override void Serialize(GenericWriter writer)
      	{
			base.Serialize( writer );
			writer.Write((int) 0); // version
      	}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}

	//The item has a chance of being any one out 8.
	public class RockChunks : Item
	{
		[Constructable]
        public RockChunks() : base( Utility.RandomList (4964, 4965, 4966, 4968, 4969, 4971, 4972, 4973))
		{
			Hue = 1175;
            base.Name = "Possible chunk of blackrock";
			this.Weight = 1;
			this.LootType = LootType.Blessed;
		}

        public RockChunks(Serial serial) : base(serial)
		{
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			// The {0} in the format string is filled with the collection hint.
			list.Add( 1060658, "Event Item \t{0}", "(Collect as many as you can!)" );
		}

      	public override void Serialize(GenericWriter writer)
      	{
      		base.Serialize( writer );
          	writer.Write( (int) 0 ); // version
      	}

      	public override void Deserialize(GenericReader reader)
      	{
			base.Deserialize( reader );
          	int version = reader.ReadInt();
      	}
	}
}
