/*
 * Sets up the quest giver for the gift gathering quest. Quests lists the one quest type it offers,
 * and the constructor passes its name and title to the base quester. InitBody gives it an elf
 * body, stats and hued clothing with a yumi. Only a version number is saved beyond base data.
 */
using System;
using Server.Engines.Quests;
using Server.Items;
using Server.Targeting;
using Server.Misc;

namespace Server.Engines.Quests
{
	public class GiftBoxQuester : MondainQuester
	{
		public override Type[] Quests
		{
			get
			{
				// Built anew on each read, holding one type.
				return new Type[]
				{
					typeof( GiftBoxQuest )
				};
			}
		}

		[Constructable]
		public GiftBoxQuester()
			: base( "Legolas", "the Santa Elf Master Archer" )
		{
		}

		public GiftBoxQuester( Serial serial )
			: base( serial )
		{
		}

		public override void InitBody()
		{
			// Strength and dexterity 100, intelligence 25.
			this.InitStats( 100, 100, 25 );
			this.Race = Race.Elf;
			this.Hue = 33766;

			this.HairItemID = 12226;
			this.HairHue = 142;

			Server.Items.JesterHat hat = new Server.Items.JesterHat();
			hat.Hue = 62;
			this.AddItem( hat );

			Server.Items.JinBaori baori = new Server.Items.JinBaori();
			baori.Hue = 32;
			this.AddItem( baori );

			Server.Items.FancyShirt shirt = new Server.Items.FancyShirt();
			shirt.Hue = 62;
			this.AddItem( shirt );

			Server.Items.LongPants pants = new Server.Items.LongPants();
			pants.Hue = 32;
			this.AddItem( pants );

			Server.Items.Sandals rs = new Server.Items.Sandals();
			rs.Hue = 62;
			this.AddItem( rs );

			Server.Items.Quiver quiver = new Server.Items.Quiver();
			quiver.Hue = 62;
			this.AddItem( quiver );

			// Each item is created fresh, hued, then attached with AddItem; the outfit matches the
			// other elf quester's except for this weapon.
			Server.Items.Yumi bow = new Server.Items.Yumi();
			bow.Hue = 62;
			this.AddItem( bow );
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Version 0, read back in Deserialize after the base data.
			writer.Write( (int)0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
