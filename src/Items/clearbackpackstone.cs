/*
 * A stone that works only on a test center shard. When used, it destroys the contents of the
 * user's backpack by consuming items in batches that shrink from 1000 down to 1.
 */
using Server;
using Server.Mobiles;
using Server.Commands;
using Server.Items;
using Server.Targeting;
using Server.Network;

namespace Server.Items
{
	public class clearbackpackstone : Item
	{
        public override string DefaultName
        {

			get {return "Backpack Empty Stone";}
      
        }

		[Constructable]
		public clearbackpackstone() : base( 0xEDC )
		{
			Movable = false;
			Hue = 42;
			
			Weight=0;
			}
		
		public override void OnDoubleClick( Mobile from )
		{
			if ( !Core.Testcenter )
			{
			    from.SendMessage ("This item can only be used on test center");
			    return;
			}
			
			// ConsumeTotal succeeds only when it can remove the full amount, so each loop drains
			// whole batches until less than one batch remains. For example, a total of 1234 takes
			// one pass of 1000, two of 100, three of 10 and four of 1.
			while ( from.Backpack.ConsumeTotal( typeof ( Item ), 1000 ) ){}

			while ( from.Backpack.ConsumeTotal( typeof ( Item ), 100 ) ){}

			while ( from.Backpack.ConsumeTotal( typeof ( Item ), 10 ) ){}

			while ( from.Backpack.ConsumeTotal( typeof ( Item ), 1 ) ){}

			from.SendMessage("Backpack Cleared");
		}

		public clearbackpackstone( Serial serial ) : base( serial )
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
