/*
 * Defines Paddock, an attackable BaseEscort mobile that lists FlyInTheSkyQuest in its Quests
 * array. It starts innocent, is not invulnerable, can be damaged, cannot become a paragon or
 * supreme, and uses a fixed non-human body.
 */
#region References
using System;

using Server.Gumps;
using Server.Mobiles;
using Server.Targeting;
#endregion

namespace Server.Engines.Quests
{

	public class Paddock : BaseEscort
	{
        public override bool InitialInnocent { get { return true; } }
        /// <summary>
        /// Together with CanBeDamaged returning true, this leaves the escort open to attack while
        /// travelling.
        /// </summary>
        public override bool IsInvulnerable { get { return false; } }

		public override Type[] Quests{ get{ return new Type[]{ typeof( FlyInTheSkyQuest ) }; } }

		[Constructable]
		public Paddock()
		{
			Name = "Paddock";
            Hue = 2101;
		}
		
		public override bool CanBeDamaged()
		{
			return true;
		}
		
		public override void InitBody()
		{
			// Sets fixed strength, dexterity and intelligence of 100, 100 and 25, as the
			// quest-giver NPCs do.
			InitStats( 100, 100, 25 );

			// Blessed is cleared explicitly so the mobile stays vulnerable, in line with
			// IsInvulnerable returning false.
			Blessed = false;
			Female = false;

			Body = 0x51;

		}

		public Paddock(Serial serial) : base( serial )
		{
		}

		public override bool CantbeSupreme{ get{ return true; } }
		public override bool CantbeParagon{ get{ return true; } }

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			// The version is read but not acted on; version 0 is the only layout written.
			int version = reader.ReadInt();
		}
	}
}
