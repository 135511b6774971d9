/*
 * Runs a tiered donation collection, built on BaseCollectionItem, that takes three kinds of
 * toadstool as donations and offers twenty costumes as rewards. Init appends the donation and
 * reward entries after base.Init has run. IncreaseTier lets the base class act first, then
 * switches on the resulting Tier to build a batch of decorations. The batch is placed at fixed
 * world coordinates on the box's own map and stored as one list in Tiers. Serialization adds only
 * a version number to what the base class writes.
 */
using System; 
using System.Collections.Generic;
using Server; 

namespace Server.Items
{
	public class CostumeCollectionBox : BaseCollectionItem
	{
		public override Collection CollectionID { get { return Collection.CostumeCollection; } }
		/// <summary>
		/// Six matches the six cases in IncreaseTier, and a Tier above 6 gets no decoration.
		/// </summary>
		public override int MaxTier { get { return 6; } }
		
        [Constructable]
		public CostumeCollectionBox() : base( 0xE7D )
		{
		    // Only the starting values are set here; what StartTier, NextTier and DailyDecay do is
		    // decided in BaseCollectionItem.
		    Hue = 0x485;
			Name = "Grunilda's Toadstool Fund";
			
			StartTier  = 5;
			NextTier   = 15;
			
			DailyDecay = 1;
		}

        public CostumeCollectionBox( Serial serial ) : base( serial )
        {
        }

        public override void Init()
        {
            // base.Init runs before any entry is appended. Each call appends every entry again,
            // because Add does no duplicate check.
            base.Init();

		    // All three donations share one graphic and number and differ by type, name, hue and a
		    // final value of 1, 5 or 10. Each hue equals the one set in that toadstool's
		    // constructor, e.g. 0x497 for BlackToadstool.
		    Donations.Add( new CollectionItem( typeof( BlackToadstool ), 0x26B7, 503213, "Black Toadstools", 0x497,  1 ) );
		    Donations.Add( new CollectionItem( typeof( GreenToadstool ), 0x26B7, 503213, "Green Toadstools", 0x483,  5 ) );
		    Donations.Add( new CollectionItem( typeof( RedToadstool   ), 0x26B7, 503213, "Red Toadstools"  , 0x485, 10 ) );

			// Rewards come in five groups of four costumes, all with the same graphic and hue 0.
			// The final value rises by 10 per group, from 10 here to 50 in the last group.
			Rewards.Add( new CollectionItem( typeof(CostumeMongbat		   	), 0x19bd, 503213, "Mongbat Costume"     ,  0, 10 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeSkeleton		   	), 0x19bd, 503213, "Skeleton Costume"     ,  0, 10 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeZombie		   	), 0x19bd, 503213, "Zombie Costume"     ,  0, 10 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeBoneMagi		   	), 0x19bd, 503213, "Bone Magi Costume"     ,  0, 10 ) );
			
			Rewards.Add( new CollectionItem( typeof(CostumeCentaur		   	), 0x19bd, 503213, "Centaur Costume"     ,  0, 20 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeCyclops		   	), 0x19bd, 503213, "Cyclops Costume"     ,  0, 20 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeGazer		   	), 0x19bd, 503213, "Gazer Costume"     ,  0, 20 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeTitan		   	), 0x19bd, 503213, "Titan Costume"     ,  0, 20 ) );

			Rewards.Add( new CollectionItem( typeof(CostumeGoreFiend		), 0x19bd, 503213, "Gore Fiend Costume"     ,  0, 30 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeRavager		   	), 0x19bd, 503213, "Ravager Costume"     ,  0, 30 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeDevourer		   	), 0x19bd, 503213, "Devourer Costume"     ,  0, 30 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeFleshGolem		), 0x19bd, 503213, "Flesh Golem Costume"     ,  0, 30 ) );


			Rewards.Add( new CollectionItem( typeof(CostumeEarthElemental	), 0x19bd, 503213, "Earth Elemental Costume"     ,  0, 40 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeAirElemental	   	), 0x19bd, 503213, "Air Elemental Costume"     ,  0, 40 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeWaterElemental	), 0x19bd, 503213, "Water Elemental Costume"     ,  0, 40 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeFireElemental	), 0x19bd, 503213, "Fire Elemental Costume"     ,  0, 40 ) );

			Rewards.Add( new CollectionItem( typeof(CostumeExodusMinion		), 0x19bd, 503213, "Exodus Minion Costume"     ,  0, 50 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeVoidWanderer		), 0x19bd, 503213, "Void Wanderer Costume"     ,  0, 50 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeArcaneDemon		), 0x19bd, 503213, "Arcane Demon Costume"     ,  0, 50 ) );
			Rewards.Add( new CollectionItem( typeof(CostumeBoneDemon		), 0x19bd, 503213, "Bone Demon Costume"     ,  0, 50 ) );
		}

		public override void IncreaseTier()
		{			
			// The switch reads Tier only after base.IncreaseTier has returned, so the value the
			// base call leaves in Tier picks the decoration set.
			base.IncreaseTier();
			
			// Gathers every object placed for this tier so the whole batch is stored in Tiers as
			// one entry.
			List<object> list = new List<object>();

			// Reused for each placement: each new object is moved, optionally hued and added to
			// list before the variable is overwritten.
			Item item;

			switch ( Tier )
			{
				// Twelve statics around x 5582. Two runs of three stand at y 1207 to 1209 and y
				// 1211 to 1213 at z 7, with more items raised to z 10 and 15 above them.
				case 1:
				    item = new Static( 2824 );
				    // The coordinates are absolute and only Map comes from the box, so the
				    // decorations go to these points wherever the box stands.
				    item.MoveToWorld( new Point3D( 5582, 1207, 7 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 2823 );
				    item.MoveToWorld( new Point3D( 5582, 1208, 7 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 2822 );
				    item.MoveToWorld( new Point3D( 5582, 1209, 7 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 6883 );
				    item.MoveToWorld( new Point3D( 5582, 1208, 15 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 6929 );
				    item.MoveToWorld( new Point3D( 5582, 1208, 10 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 6930 );
				    item.MoveToWorld( new Point3D( 5582, 1208, 10 ), this.Map );
				    list.Add( item );

				    
				    item = new Static( 2824 );
				    item.MoveToWorld( new Point3D( 5582, 1211, 7 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 2823 );
				    item.MoveToWorld( new Point3D( 5582, 1212, 7 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 2822 );
				    item.MoveToWorld( new Point3D( 5582, 1213, 7 ), this.Map );
				    list.Add( item );

				    // These three are hued after placement, using 0x485 and 0x497, the same hues
				    // RedToadstool and BlackToadstool set on themselves.
				    item = new Static( 3625 );
					item.MoveToWorld( new Point3D( 5582, 1211, 10 ), this.Map );
					item.Hue = 0x485;
				    list.Add( item );
				    
				    item = new Static( 3654 );
					item.MoveToWorld( new Point3D( 5582, 1212, 10 ), this.Map );
					item.Hue = 0x81B;
				    list.Add( item );

				    item = new Static( 3627 );
					item.MoveToWorld( new Point3D( 5582, 1213, 10 ), this.Map );
					item.Hue = 0x497;
				    list.Add( item );
					break;

				// Five statics along y 1216 and x 5574 at z 7; only the scarecrow gets a custom
				// Name.
				case 2:
				// pumpkins and cornstalks
				    item = new Static( 18075 ) { Name="Pumpkin Scarecrow" };
					item.MoveToWorld( new Point3D( 5576, 1216, 7 ), this.Map );
				    list.Add( item );

				    item = new Static( 13901 );
					item.MoveToWorld( new Point3D( 5578, 1216, 7 ), this.Map );
				    list.Add( item );

				    item = new Static( 13901 );
					item.MoveToWorld( new Point3D( 5581, 1216, 7 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 6660 );
					item.MoveToWorld( new Point3D( 5574, 1213, 7 ), this.Map );
				    list.Add( item );

				    item = new Static( 6660 );
					item.MoveToWorld( new Point3D( 5574, 1211, 7 ), this.Map );
				    list.Add( item );
					break;

				// Six statics at z 7, mostly on row y 1206, three of them with custom names.
				case 3:
				    item = new Static( 4677 );
					item.MoveToWorld( new Point3D( 5579, 1206, 7 ), this.Map );
				    list.Add( item );
				    

				    item = new Static( 19090 ) { Name = "Demon Head" };
					item.MoveToWorld( new Point3D( 5583, 1206, 7 ), this.Map );
				    list.Add( item );

				    item = new Static( 10848 ) { Name = "Painting" };
					item.MoveToWorld( new Point3D( 5582, 1206, 7 ), this.Map );
				    list.Add( item );

				    item = new Static( 10860 ) { Name = "Creepy Painting" };
					item.MoveToWorld( new Point3D( 5577, 1206, 7 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 10882 );
					item.MoveToWorld( new Point3D( 5576, 1207, 7 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 10881 );
					item.MoveToWorld( new Point3D( 5576, 1208, 7 ), this.Map );
				    list.Add( item );
				    
					break;

				// Thirteen statics on rows y 1212 and 1213 at z 27. The carved pumpkin at
				// 5575,1212 shares its tile with the first static in this case.
				case 4:
				// pumpkins
				    item = new Static( 13917 );
					item.MoveToWorld( new Point3D( 5575, 1212, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 13916 );
					item.MoveToWorld( new Point3D( 5576, 1212, 27 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 13917 );
					item.MoveToWorld( new Point3D( 5582, 1212, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 13916 );
					item.MoveToWorld( new Point3D( 5583, 1212, 27 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 13901 );
					item.MoveToWorld( new Point3D( 5578, 1212, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 13901 );
					item.MoveToWorld( new Point3D( 5581, 1212, 27 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 18065 ) { Name = "Carved Pumpkin" };
					item.MoveToWorld( new Point3D( 5575, 1212, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 18069 ) { Name = "Carved Pumpkin" };
					item.MoveToWorld( new Point3D( 5584, 1212, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 3676 );
					item.MoveToWorld( new Point3D( 5575, 1213, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 3679 );
					item.MoveToWorld( new Point3D( 5577, 1213, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 3682 );
					item.MoveToWorld( new Point3D( 5579, 1213, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 3685 );
					item.MoveToWorld( new Point3D( 5581, 1213, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 3688 );
					item.MoveToWorld( new Point3D( 5583, 1213, 27 ), this.Map );
				    list.Add( item );
					break;

				// Nine items at z 27. The tiles 5577,1206 and 5579,1206 each receive two statics.
				case 5:
				    item = new Static( 10856 ) { Name = "Painting" };
					item.MoveToWorld( new Point3D( 5574, 1208, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 10876 ) { Name = "Painting" };
					item.MoveToWorld( new Point3D( 5577, 1206, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 17078 ) { Name = "Painting" };
					item.MoveToWorld( new Point3D( 5579, 1206, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 16381 ) { Name = "Bonehound" };
					item.MoveToWorld( new Point3D( 5577, 1206, 27 ), this.Map );
				    list.Add( item );

				    item = new Static( 16642 ) { Name = "Pirate's Chest" };
					item.MoveToWorld( new Point3D( 5579, 1206, 27 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 10907 ) { Name = "Demon Altar" };
					item.MoveToWorld( new Point3D( 5581, 1206, 27 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 10906 ) { Name = "Demon Altar" };
					item.MoveToWorld( new Point3D( 5582, 1206, 27 ), this.Map );
				    list.Add( item );

				    
				    // The only placement that is not a Static. It is hued after moving, and the
				    // next static goes onto the same tile with the same hue.
				    item = new AbbatoirAddon();
				    item.MoveToWorld( new Point3D( 5579, 1208, 27 ), this.Map );
				    item.Hue = 0x81B;
				    list.Add( item );

				    item = new Static( 14186 );
				    item.MoveToWorld( new Point3D( 5579, 1208, 27 ), this.Map );
				    item.Hue = 0x81B;
				    list.Add( item );
					break;

				// Eleven named statics at z 47, the highest level any tier uses, spread over rows
				// y 1206, 1208 and 1209 between x 5574 and 5582.
				case 6:
				// egyptian shrine
				    item = new Static( 10865 ) { Name = "Mounted Pixie" };
					item.MoveToWorld( new Point3D( 5578, 1206, 47 ), this.Map );
				    list.Add( item );

				    item = new Static( 10871 ) { Name = "Mounted Pixie" };
					item.MoveToWorld( new Point3D( 5580, 1206, 47 ), this.Map );
				    list.Add( item );

				    item = new Static( 10873 ) { Name = "Mounted Pixie" };
					item.MoveToWorld( new Point3D( 5582, 1206, 47 ), this.Map );
				    list.Add( item );

				    item = new Static( 13900 ) { Name = "Shadow Statue" };
					item.MoveToWorld( new Point3D( 5576, 1209, 47 ), this.Map );
				    list.Add( item );

				    item = new Static( 13915 ) { Name = "Shadow Altar" };
					item.MoveToWorld( new Point3D( 5580, 1209, 47 ), this.Map );
				    list.Add( item );

				    item = new Static( 13914 ) { Name = "Shadow Altar" };
					item.MoveToWorld( new Point3D( 5581, 1209, 47 ), this.Map );
				    list.Add( item );

				    
				    item = new Static( 7575 ) { Name = "Ankh of Sacrifice" };
					item.MoveToWorld( new Point3D( 5574, 1209, 47 ), this.Map );
				    list.Add( item );

				    item = new Static( 7576 ) { Name = "Ankh of Sacrifice" };
					item.MoveToWorld( new Point3D( 5574, 1208, 47 ), this.Map );
				    list.Add( item );

				    
				    item = new Static( 7452 ) { Name = "Mummified Corpse" };
					item.MoveToWorld( new Point3D( 5574, 1206, 47 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 7451 ) { Name = "Mummified Corpse" };
					item.MoveToWorld( new Point3D( 5575, 1206, 47 ), this.Map );
				    list.Add( item );
				    
				    item = new Static( 7450 ) { Name = "Mummified Corpse" };
					item.MoveToWorld( new Point3D( 5576, 1206, 47 ), this.Map );
				    list.Add( item );
					break;
			}
		
		    // A Tier outside 1 to 6 matches no case and leaves list empty, so this method never
		    // adds an empty batch to Tiers.
		    if ( list.Count > 0 )
		        Tiers.Add( list );
		}

		#region Serialize/Deserialize
		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Only version 0 is appended to the base data; the Donations and Rewards entries are
			// not written here.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader ) 
		{ 		
			base.Deserialize( reader );

			// The version is read but not checked, since 0 is the only value Serialize writes.
			int version = reader.ReadInt();
		}
		#endregion
	}
}
