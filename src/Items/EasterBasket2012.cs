/*
 * Builds a container that is filled on creation with a fixed set of holiday food: one wine, one
 * cake, four buns and six cookies, followed by either a lamb or a ham. The basket's own hue comes
 * from a short list.
 */
using Server;
using Server.Network;

namespace Server.Items
{
 [FlipableAttribute(0x24D9, 0x24DA)]
    public class EasterBasket2012 : Container
    {
        [Constructable]
        public EasterBasket2012()
            : this(null)
        {
        }

        [Constructable]
        public EasterBasket2012(Mobile from) : base( 0x24D9 )
        {
			Weight = 1.0;
			Name = "an Easter basket";
			Hue = Utility.RandomList(1168,1165,1151,2213,1324,1158,1169,1162,1160,1167);
			AddItem( new EasterWine() );
			AddItem( new EasterBunnyCake() );
			AddItem( new HotCrossBuns( ) );
			AddItem( new HotCrossBuns( ) );
			AddItem( new HotCrossBuns( ) );
			AddItem( new HotCrossBuns( ) );
			AddItem( new EasterCookies( ) );
			AddItem( new EasterCookies( ) );
			AddItem( new EasterCookies( ) );
			AddItem( new EasterCookies( ) );
			AddItem( new EasterCookies( ) );
			AddItem( new EasterCookies( ) );
			// RandomDouble returns a value in [0,1), so the lamb is chosen when the roll is at
			// most 0.5, roughly half the time.
			if (0.5 >= Utility.RandomDouble())
				AddItem( new EasterLamb( ) );
			else
				AddItem( new EasterHam( ) );
		}

 public EasterBasket2012( Serial serial ) : base( serial )
		{
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Easter \t2012" ); // ~1_val~: ~2_val~
		}

        public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int)0 );
		}

        public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
    }
}
