/*
 * Defines Grimlock, an escortable creature whose Quests list names FlewOutTooFarQuest. The
 * overrides make him start innocent, not invulnerable, able to be damaged and not blessed, so he
 * can be hurt during the escort.
 */
using System;
using Server;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Mobiles;
using Server.Gumps;

namespace Server.Engines.Quests
{
	public class Grimlock : BaseEscort
	{
		public override bool InitialInnocent{ get{ return true; } }
		public override bool IsInvulnerable{ get{ return false; } }
		/// <summary>
		/// Each read builds a new one-element array.
		/// </summary>
		public override Type[] Quests{ get{ return new Type[]{ typeof( Server.Engines.Quests.FlewOutTooFarQuest ) }; } }

		[Constructable]
		public Grimlock()
		{
			Name = "Grimlock";

			Hue = 0x485;
		}

		public Grimlock( Serial serial ) : base( serial )
		{
		}

		/// <summary>
		/// Always returns true, together with IsInvulnerable false and Blessed false in InitBody.
		/// </summary>
		public override bool CanBeDamaged()
		{
			return true;
		}

		public override void InitBody()
		{
			InitStats( 100, 100, 25 );

			Blessed = false;
			Female = false;
			Body = 317;
		}

		public override void Serialize( GenericWriter writer )
		{
			// Base state is written first and version 0 second, and Deserialize reads them back in
			// that order.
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
