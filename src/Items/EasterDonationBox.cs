/*
 * Sets up a collection statue where players hand in eggs and choose rewards. Init fills two
 * base-class lists: the egg types the statue accepts and the items it offers. For eggs, the last
 * argument of each entry rises with rarity, from 1 for a common egg to 20 for a golden one. Down
 * the reward list, that argument rises from 20 to 225. Tier values are fixed in the constructor,
 * and the maximum tier is 1.
 */
using System;
using Server;
using Server.Gumps;
using Server.Network;
using Server.Items;

namespace Server.Items
{	
	public class EasterDonationBox : BaseCollectionItem
	{
		public override int LabelNumber{ get{ return 1073407; } }
		public override Collection CollectionID{ get{ return Collection.EasterCollection; } }
		public override int MaxTier { get { return 1; } }

		[Constructable]
		public EasterDonationBox() : base( 0x2D10 )
        {
			Hue = 1192;
			Name = "Easter Egg Collection Statue";
			StartTier = 5;
			NextTier = 15;
			DailyDecay = 1;
		}

		public EasterDonationBox( Serial serial ) : base( serial )
		{
		}

		public override void Init()
		{
			// Base setup runs before the donation and reward lists are filled here.
			base.Init();

			// Donations
			Donations.Add( new CollectionItem(typeof(CommonEgg), 0x2808, 503213 , "Common Egg" , 1165 , 1));
			Donations.Add( new CollectionItem(typeof(UncommonEgg), 0x2808, 503213 , "Uncommon Egg" , 1151 , 5));
			Donations.Add( new CollectionItem(typeof(RareEgg), 0x2808, 503213 , "Rare Egg" , 1168 , 10));
			Donations.Add( new CollectionItem(typeof(GreatGoldenEgg), 0x2808, 503213 , "Golden Egg" , 2213 , 20));

			// Rewards
			Rewards.Add( new CollectionItem(typeof(ChocolateBunny2012), 0x2125, 503213 , "Chocolate Bunny" , 1192 , 20));
			Rewards.Add( new CollectionItem(typeof(EasterSparks), 0xDF0, 503213 , "Easter Sparks" , 1169 , 40));
			Rewards.Add( new CollectionItem(typeof(PigmentTicket), 0x14F0, 503213 , "Pigment Ticket, 1 use" , 1154 , 50));
			Rewards.Add( new CollectionItem(typeof(EasterBasket2012), 0x24D9, 503213 , "Easter Basket" , 1162 , 60));
			Rewards.Add( new CollectionItem(typeof(randomartydeed), 0x14F0, 503213 , "Random Artifact" , 0x2D , 70));
			Rewards.Add( new CollectionItem(typeof(PetBondingDeed), 0x14F0, 503213 , "Pet Bonding Deed" , 0x23C , 80));
			Rewards.Add( new CollectionItem(typeof(CommemorativeEasterEgg), 0x47E6, 503213 , "Commemorative Egg" , 1153 , 100));
			Rewards.Add( new CollectionItem(typeof(SquirrelAcorn), 0x2D4A, 503213 , "Squirrel Acorn" , 1192 , 150));
			// The entry's hue is 0, but the costume built from this type rolls its own hue in its
			// constructor.
			Rewards.Add( new CollectionItem(typeof(CostumeEasterBunny), 0x19BD, 503213 , "Bunny Costume" , 0 , 175));
			Rewards.Add( new CollectionItem(typeof(SpringRobe), 0x1F03, 503213 , "Spring Robe" , 0x4B , 200));
			Rewards.Add( new CollectionItem(typeof(RebirthTalisman), 0x2F5A, 503213 , "Rebirth Talisman" , 1165 , 225));
		} 
		
		/// <summary>
		/// Adds nothing to the base behavior, so tier advancement is handled entirely by the base
		/// class.
		/// </summary>
		public override void IncreaseTier()
		{
			base.IncreaseTier();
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
