/*
 * Defines the two basins the slime quest passes around: an empty one the player must keep at the
 * top level of their backpack, and a full one that carries a pigment label. The empty basin
 * deletes itself on any other drop. The full basin saves its label along with the base item state,
 * so the quest giver can later read its hue and label.
 */
using Server.Network;
using Server.Prompts;
using Server.Misc;
using Server.Regions;
using Server.Accounting;
using Server.Items;
using Server.Mobiles;

namespace Server.Items
{
	public class FullSlimeBasin : Item
	{
		/// <summary>
		/// Pigment label shown in the tooltip and read directly by the quest giver when making the
		/// reward. It is whatever the constructor was given, so it can be null.
		/// </summary>
		public string colorname;
		[CommandProperty( AccessLevel.GameMaster )]
		public string ColorName
		{
			get{ return colorname; }
			set{ colorname = value; }
		}
		
		[Constructable]
		public FullSlimeBasin( int hue, string label ) : base( 3619 )
		{
			Name = "A full slime basin";
			colorname = label;
			Weight = 1.0;
			Hue = hue;
		}

        public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

            // With a null label no tooltip line is added, and the basin shows only the base
            // properties.
            if( this.colorname != null )
				list.Add( 1060658, "Pigment Color \t" + this.colorname );
		}

        public override void OnDoubleClick( Mobile from )
        {
            from.SendMessage( "This basin has been filled with pigmented slime. Return it to Lydia the Slime Researcher in Jhelom." );
        }

        public FullSlimeBasin( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// The version is written before colorname, and Deserialize reads them back in the same
			// order; adding fields means appending them on both sides in step.
			writer.Write( (int) 0 );
			writer.Write( colorname );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
            colorname = reader.ReadString();
		}
	}

    public class EmptySlimeBasin : Item
	{
		[Constructable]
		public EmptySlimeBasin() : base( 4105 )
		{
			Name = "An empty slime basin";
			Weight = 1.0;
			Hue = 0;
		}

		public override bool Nontransferable { get { return true; } }

        public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			
			list.Add( 1060658, "Quest Item \t Do not move from top level of backpack" );
		}

		/// <summary>
		/// Dropping the basin on yourself goes through the base handler; handing it to any other
		/// mobile deletes it and returns false to refuse the move.
		/// </summary>
		public override bool OnDroppedToMobile( Mobile from, Mobile target )
		{
			if ( from == target )
				return base.OnDroppedToMobile( from, target );

			from.SendMessage( 0x27, "Your empty slime basin has been deleted because of this action" );

            Delete();

            return false;
		}

		public override bool OnDroppedInto( Mobile from, Container target, Point3D p )
		{
			// Only the backpack itself counts. A bag nested inside the backpack also triggers
			// deletion, which enforces the top-level rule named in the tooltip.
			if ( target == from.Backpack )
				return base.OnDroppedInto( from, target, p );

            from.SendMessage( 0x27, "Your empty slime basin has been deleted because of this action" );

			Delete();

            return false;
		}

		public override bool OnDroppedOnto( Mobile from, Item target )
		{
			if ( target == from.Backpack )
				return base.OnDroppedOnto( from, target );

            from.SendMessage( 0x27, "Your empty slime basin has been deleted because of this action" );

			Delete();

            return false;
		}

		/// <summary>
		/// Any drop to the ground deletes the basin, with no exception.
		/// </summary>
		public override bool OnDroppedToWorld( Mobile from, Point3D p )
		{
            from.SendMessage( 0x27, "Your empty slime basin has been deleted because of this action" );

			Delete();

            return false;
		}

        public override void OnDoubleClick( Mobile from )
        {
            from.SendMessage( "This basin looks like it will hold the pigmented blood of an acid slime, once it has been killed." );
        }

        public EmptySlimeBasin( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
