/*
 * Declares a costume item that hands a name and two numbers to BaseCostume, which does the work;
 * it adds only a version int to the saved data.
 */
using Server;
using Server.Network;
using Server.Gumps;
using Server.Targeting;
using Server.Items;
using Server.Mobiles;

namespace Server.Items
{
	public class CostumeWerewolf : BaseCostume
	{
		[Constructable]
		public CostumeWerewolf() : base( "Werewolf Costume", 1070, 0 ) // 1070
		{
		}

		public CostumeWerewolf( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
		  	base.Serialize( writer );
			// Deserialize reads this int right after the base data.
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
