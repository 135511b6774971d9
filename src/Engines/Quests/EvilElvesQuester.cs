/*
 * Sets up a quest giver for the elf slaying quest. Quests names the single quest type it offers,
 * the constructor supplies its name and title, and InitBody dresses it as an elf in hued clothing
 * with a bow. Serialization adds only a version number.
 */
using System;
using Server.Engines.Quests;
using Server.Items;
using Server.Targeting;
using Server.Misc;

namespace Server.Engines.Quests
{
	public class EvilElvesQuester : MondainQuester
	{
		public override Type[] Quests
		{
			get
			{
				// A fresh one-element array is built on every read.
				return new Type[]
				{
					typeof( EvilElvesQuest )
				};
			}
		}

		[Constructable]
        public EvilElvesQuester()
            : base("Beleg", "Keeper of Santa's Village")
		{
		}

		public EvilElvesQuester( Serial serial )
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

			// Each piece is a new item that gets its hue before AddItem attaches it to this
			// mobile.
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

			Server.Items.Bow bow = new Server.Items.Bow();
			bow.Hue = 62;
			this.AddItem( bow );
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			// Version 0; the serial constructor and Deserialize restore the mobile from base data
			// and this number.
			writer.Write( (int)0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
		}
	}
}
