/*
 * Defines a stackable event bone and a collection box that accepts those bones as donations and
 * offers costume rewards. Init fills the box's Donations and Rewards lists. IncreaseTier first
 * lets the base class advance, then builds a fixed set of decoration statics for the current Tier
 * and records them as one group in Tiers. Every decoration is placed at absolute coordinates on
 * the map the box is on, so where the box stands has no effect on where they appear. Both classes
 * save only a version number on top of their base data.
 */
using System;
using System.Collections.Generic;
using Server.Mobiles;
using Server.Gumps;
using Server.Network;

namespace Server.Items
{
	/// <summary>
	/// Stackable donation item whose item ID and hue are repeated in the box's Donations entry.
	/// </summary>
	public class UnderworldBone : Item
	{
		/// <summary>
		/// Spawns a single bone by passing an amount of 1 to the other constructor.
		/// </summary>
		[Constructable]
		public UnderworldBone() : this( 1 )
		{
		}

		/// <summary>
		/// Amount comes straight from the caller, after the item is marked stackable, so one item
		/// can stand for many bones.
		/// </summary>
		[Constructable]
		public UnderworldBone( int amount ) : base( 0xF7E )
		{
			Hue = 0x507;

			Name = "Underworld Bone";

			Weight = 1.0;

			Stackable = true;

			Amount = amount;
		}

		/// <summary>
		/// Used when a saved bone is rebuilt, before Deserialize reads its data.
		/// </summary>
		public UnderworldBone( Serial serial ) : base ( serial )
		{
		}

		/// <summary>
		/// Base properties come first, then one more line built from a fixed localized entry whose
		/// argument is filled with the event label.
		/// </summary>
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			list.Add( 1060658, "Event Item \t{0}", "Long Live the King 2012" );
		}

		/// <summary>
		/// Writes version 0 after the base data, so Deserialize must read one int in the same
		/// place.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int)0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			// The version is read only to keep the stream aligned, because no other fields follow
			// it.
			int version = reader.ReadInt();
		}
	}

	/// <summary>
	/// Collection box tied to Collection.BoneCollection. Init supplies its donation and reward
	/// lists, and IncreaseTier supplies its per-tier decorations.
	/// </summary>
	public class BoneCollectionBox : BaseCollectionItem
	{
		public override Collection CollectionID{ get{ return Collection.BoneCollection; } }

		/// <summary>
		/// Six matches the cases in IncreaseTier. A tier above six would add no decorations.
		/// </summary>
		public override int MaxTier{ get{ return 6; } }

		[Constructable]
		public BoneCollectionBox() : base( 0xE7D )
		{
			Hue = 0x485;

			Name = "Britain Resistance Collection";

			// StartTier, NextTier and DailyDecay seed state that the base class keeps and acts on.
			StartTier = 5;
			NextTier = 15;
			DailyDecay = 1;

		}

		public BoneCollectionBox( Serial serial ) : base ( serial )
		{
		}

		/// <summary>
		/// Base Init runs first, then one donation type and twenty costume rewards are appended.
		/// </summary>
		public override void Init()
		{
			base.Init();

			// Item ID 0xF7E and hue 0x507 repeat what UnderworldBone's constructor sets. The
			// trailing argument is 1 here, against 10 to 50 for the rewards.
			Donations.Add( new CollectionItem( typeof( UnderworldBone ), 0xF7E, 503213, "Underworld Bone", 0x507, 1 ) );

			// Rewards come in five groups of four. The last argument rises by 10 per group, giving
			// 10, 20, 30, 40 and 50. Every reward shares item ID 0x19BD and hue 0.
			Rewards.Add( new CollectionItem( typeof( CostumeMongbat ), 0x19BD, 503213, "Mongbat Costume", 0, 10 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeSkeleton ), 0x19BD, 503213, "Skeleton Costume", 0, 10 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeZombie ), 0x19BD, 503213, "Zombie Costume", 0, 10 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeBoneMagi ), 0x19BD, 503213, "Bone Magi Costume", 0, 10 ) );

			Rewards.Add( new CollectionItem( typeof( CostumeCentaur ), 0x19BD, 503213, "Centaur Costume", 0, 20 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeCyclops ), 0x19BD, 503213, "Cyclops Costume", 0, 20 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeGazer ), 0x19BD, 503213, "Gazer Costume", 0, 20 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeTitan ), 0x19BD, 503213, "Titan Costume", 0, 20 ) );

			Rewards.Add( new CollectionItem( typeof( CostumeGoreFiend ), 0x19BD, 503213, "Gore Fiend Costume", 0, 30 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeRavager ), 0x19BD, 503213, "Ravager Costume", 0, 30 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeDevourer ), 0x19BD, 503213, "Devourer Costume", 0, 30 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeFleshGolem ), 0x19BD, 503213, "Flesh Golem Costume", 0, 30 ) );

			Rewards.Add( new CollectionItem( typeof( CostumeEarthElemental ), 0x19BD, 503213, "Earth Elemental Costume", 0, 40 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeAirElemental ), 0x19BD, 503213, "Air Elemental Costume", 0, 40 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeWaterElemental ), 0x19BD, 503213, "Water Elemental Costume", 0, 40 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeFireElemental ), 0x19BD, 503213, "Fire Elemental Costume", 0, 40 ) );

			Rewards.Add( new CollectionItem( typeof( CostumeExodusMinion ), 0x19BD, 503213, "Exodus Minion Costume", 0, 50 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeVoidWanderer ), 0x19BD, 503213, "Void Wanderer Costume", 0, 50 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeArcaneDemon ), 0x19BD, 503213, "Arcane Demon Costume", 0, 50 ) );
			Rewards.Add( new CollectionItem( typeof( CostumeBoneDemon ), 0x19BD, 503213, "Bone Demon Costume", 0, 50 ) );
		}

		/// <summary>
		/// The switch reads Tier after the base call, so the value the base leaves behind picks the
		/// decoration set. The objects placed are then stored together as one entry in Tiers.
		/// </summary>
		public override void IncreaseTier()
		{
			base.IncreaseTier();

			// Gathers every object placed for this tier so the tier's decorations are stored as
			// one group.
			List<Object> list = new List<Object>();

			Item item;

			// Tier values with no case, such as zero or anything above six, leave the list empty.
			switch ( Tier )
			{
				// Tier 1 places twelve statics along x 5582, spanning y 1207 to 1213. Three of
				// them are given hues.
				case 1:
				{
					item = new Static( 0xB08 );
					// Each MoveToWorld uses the box's Map with constant coordinates. The box's own
					// location is never used.
					item.MoveToWorld( new Point3D( 5582, 1207, 7 ), Map );
					list.Add( item );

					item = new Static( 0xB07 );
					item.MoveToWorld( new Point3D( 5582, 1208, 7 ), Map );
					list.Add( item );

					item = new Static( 0xB06 );
					item.MoveToWorld( new Point3D( 5582, 1209, 7 ), Map );
					list.Add( item );

					item = new Static( 0x1AE3 );
					item.MoveToWorld( new Point3D( 5582, 1208, 15 ), Map );
					list.Add( item );

					item = new Static( 0x1B11 );
					item.MoveToWorld( new Point3D( 5582, 1208, 10 ), Map );
					list.Add( item );

					item = new Static( 0x1B12 );
					item.MoveToWorld( new Point3D( 5582, 1208, 10 ), Map );
					list.Add( item );

					item = new Static( 0xB08 );
					item.MoveToWorld( new Point3D( 5582, 1211, 7 ), Map );
					list.Add( item );

					item = new Static( 0xB07 );
					item.MoveToWorld( new Point3D( 5582, 1212, 7 ), Map );
					list.Add( item );

					item = new Static( 0xB06 );
					item.MoveToWorld( new Point3D( 5582, 1213, 7 ), Map );
					list.Add( item );

					item = new Static( 0xE29 );
					item.MoveToWorld( new Point3D( 5582, 1211, 10 ), Map );
					item.Hue = 0x485;
					list.Add( item );

					item = new Static( 0xE46 );
					item.MoveToWorld( new Point3D( 5582, 1212, 10 ), Map );
					item.Hue = 0x81B;
					list.Add( item );

					item = new Static( 0xE2B );
					item.MoveToWorld( new Point3D( 5582, 1213, 10 ), Map );
					item.Hue = 0x497;
					list.Add( item );
				}
				break;
				// Tier 2 places five statics at z 7, and only the first is given a display name.
				case 2:
				{
					item = new Static( 0x469B );
					item.MoveToWorld( new Point3D( 5576, 1216, 7 ), Map );
					item.Name = "Pumpkin Scarecrow";
					list.Add( item );

					item = new Static( 0x364D );
					item.MoveToWorld( new Point3D( 5578, 1216, 7 ), Map );
					list.Add( item );

					item = new Static( 0x364D );
					item.MoveToWorld( new Point3D( 5581, 1216, 7 ), Map );
					list.Add( item );

					item = new Static( 0x1A04 );
					item.MoveToWorld( new Point3D( 5574, 1213, 7 ), Map );
					list.Add( item );

					item = new Static( 0x1A04 );
					item.MoveToWorld( new Point3D( 5574, 1211, 7 ), Map );
					list.Add( item );
				}
				break;
				// Tier 3 places six statics on the y 1206 to 1208 strip, three of them named.
				case 3:
				{
					item = new Static( 0x1245 );
					item.MoveToWorld( new Point3D( 5579, 1206, 7 ), Map );
					list.Add( item );

					item = new Static( 0x4A92 );
					item.MoveToWorld( new Point3D( 5583, 1206, 7 ), Map );
					item.Name = "Demon Head";
					list.Add( item );

					item = new Static( 0x2A60 );
					item.MoveToWorld( new Point3D( 5582, 1206, 7 ), Map );
					item.Name = "Painting";
					list.Add( item );

					item = new Static( 0x2A6C );
					item.MoveToWorld( new Point3D( 5577, 1206, 7 ), Map );
					item.Name = "Creepy Painting";
					list.Add( item );

					item = new Static( 0x2A82 );
					item.MoveToWorld( new Point3D( 5576, 1207, 7 ), Map );
					list.Add( item );

					item = new Static( 0x2A81 );
					item.MoveToWorld( new Point3D( 5576, 1208, 7 ), Map );
					list.Add( item );
				}
				break;
				// Tier 4 places thirteen statics at z 27, higher than the z 7 pieces from tiers 1
				// to 3.
				case 4:
				{
					item = new Static( 0x365D );
					item.MoveToWorld( new Point3D( 5575, 1212, 27 ), Map );
					list.Add( item );

					item = new Static( 0x365C );
					item.MoveToWorld( new Point3D( 5576, 1212, 27 ), Map );
					list.Add( item );

					item = new Static( 0x365D );
					item.MoveToWorld( new Point3D( 5582, 1212, 27 ), Map );
					list.Add( item );

					item = new Static( 0x365C );
					item.MoveToWorld( new Point3D( 5583, 1212, 27 ), Map );
					list.Add( item );

					item = new Static( 0x364D );
					item.MoveToWorld( new Point3D( 5578, 1212, 27 ), Map );
					list.Add( item );

					item = new Static( 0x364D );
					item.MoveToWorld( new Point3D( 5581, 1212, 27 ), Map );
					list.Add( item );

					item = new Static( 0x4691 );
					item.MoveToWorld( new Point3D( 5575, 1212, 27 ), Map );
					item.Name = "Carved Pumpkin";
					list.Add( item );

					item = new Static( 0x4695 );
					item.MoveToWorld( new Point3D( 5584, 1212, 27 ), Map );
					item.Name = "Carved Pumpkin";
					list.Add( item );

					item = new Static( 0xE5C );
					item.MoveToWorld( new Point3D( 5575, 1213, 27 ), Map );
					list.Add( item );

					item = new Static( 0xE5F );
					item.MoveToWorld( new Point3D( 5577, 1213, 27 ), Map );
					list.Add( item );

					item = new Static( 0xE62 );
					item.MoveToWorld( new Point3D( 5579, 1213, 27 ), Map );
					list.Add( item );

					item = new Static( 0xE65 );
					item.MoveToWorld( new Point3D( 5581, 1213, 27 ), Map );
					list.Add( item );

					item = new Static( 0xE68 );
					item.MoveToWorld( new Point3D( 5583, 1213, 27 ), Map );
					list.Add( item );
				}
				break;
				// Tier 5 places eight statics and one AbbatoirAddon, and the addon goes into the
				// same list as the statics.
				case 5:
				{
					item = new Static( 0x2A68 );
					item.MoveToWorld( new Point3D( 5574, 1208, 27 ), Map );
					item.Name = "Painting";
					list.Add( item );

					item = new Static( 0x2A7C );
					item.MoveToWorld( new Point3D( 5577, 1206, 27 ), Map );
					item.Name = "Painting";
					list.Add( item );

					item = new Static( 0x42B6 );
					item.MoveToWorld( new Point3D( 5579, 1206, 27 ), Map );
					item.Name = "Painting";
					list.Add( item );

					item = new Static( 0x3FFD );
					item.MoveToWorld( new Point3D( 5577, 1206, 27 ), Map );
					item.Name = "Bonehound";
					list.Add( item );

					item = new Static( 0x4102 );
					item.MoveToWorld( new Point3D( 5579, 1206, 27 ), Map );
					item.Name = "Pirate's Chest";
					list.Add( item );

					item = new Static( 0x2A9B );
					item.MoveToWorld( new Point3D( 5581, 1206, 27 ), Map );
					item.Name = "Demon Altar";
					list.Add( item );

					item = new Static( 0x2A9A );
					item.MoveToWorld( new Point3D( 5582, 1206, 27 ), Map );
					item.Name = "Demon Altar";
					list.Add( item );

					item = new AbbatoirAddon();
					item.MoveToWorld( new Point3D( 5579, 1208, 27 ), Map );
					item.Hue = 0x81B;
					list.Add( item );

					item = new Static( 0x376A );
					item.MoveToWorld( new Point3D( 5579, 1208, 27 ), Map );
					item.Hue = 0x81B;
					list.Add( item );
				}
				break;
				// Tier 6 places eleven statics at z 47, each with a display name.
				case 6:
				{
					item = new Static( 0x2A71 );
					item.MoveToWorld( new Point3D( 5578, 1206, 47 ), Map );
					item.Name = "Mounted Pixie";
					list.Add( item );

					item = new Static( 0x2A77 );
					item.MoveToWorld( new Point3D( 5580, 1206, 47 ), Map );
					item.Name = "Mounted Pixie";
					list.Add( item );

					item = new Static( 0x2A79 );
					item.MoveToWorld( new Point3D( 5582, 1206, 47 ), Map );
					item.Name = "Mounted Pixie";
					list.Add( item );

					item = new Static( 0x364C );
					item.MoveToWorld( new Point3D( 5576, 1209, 47 ), Map );
					item.Name = "Shadow Statue";
					list.Add( item );

					item = new Static( 0x365B );
					item.MoveToWorld( new Point3D( 5580, 1209, 47 ), Map );
					item.Name = "Shadow Altar";
					list.Add( item );

					item = new Static( 0x365A );
					item.MoveToWorld( new Point3D( 5581, 1209, 47 ), Map );
					item.Name = "Shadow Altar";
					list.Add( item );

					item = new Static( 0x1D97 );
					item.MoveToWorld( new Point3D( 5574, 1209, 47 ), Map );
					item.Name = "Ankh of Sacrifice";
					list.Add( item );

					item = new Static( 0x1D98 );
					item.MoveToWorld( new Point3D( 5574, 1208, 47 ), Map );
					item.Name = "Ankh of Sacrifice";
					list.Add( item );

					item = new Static( 0x1D1C );
					item.MoveToWorld( new Point3D( 5574, 1206, 47 ), Map );
					item.Name = "Mummified Corpse";
					list.Add( item );

					item = new Static( 0x1D1B );
					item.MoveToWorld( new Point3D( 5575, 1206, 47 ), Map );
					item.Name = "Mummified Corpse";
					list.Add( item );

					item = new Static( 0x1D1A );
					item.MoveToWorld( new Point3D( 5576, 1206, 47 ), Map );
					item.Name = "Mummified Corpse";
					list.Add( item );
				}
				break;
			}

			// An empty list is never added, so Tiers gains an entry only when Tier is between 1
			// and 6.
			if ( list.Count > 0 )
				Tiers.Add( list );
		}

		/// <summary>
		/// Nothing beyond the version int is written here.
		/// </summary>
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int)0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			// Reads for any later version must follow this int, in the same order Serialize writes
			// them.
			int version = reader.ReadInt();
		}
	}
}
