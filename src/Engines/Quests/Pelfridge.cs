/*
 * Defines Pelfridge, an escortable creature whose Quests list names AWishForAReunionQuest. The
 * overrides make him start innocent, not invulnerable, able to be damaged and not blessed. Both
 * CantbeSupreme and CantbeParagon return true.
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
	public class Pelfridge : BaseEscort
	{
		public override bool InitialInnocent{ get{ return true; } }
		public override bool IsInvulnerable{ get{ return false; } }
		/// <summary>
		/// Each read builds a new one-element array.
		/// </summary>
		public override Type[] Quests{ get{ return new Type[]{ typeof( Server.Engines.Quests.AWishForAReunionQuest ) }; } }

		[Constructable]
		public Pelfridge()
		{
			Name = "Pelfridge";

			Hue = 0x494;
		}

		public Pelfridge( Serial serial ) : base( serial )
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
			Body = 737;
		}

		/// <summary>
		/// CantbeSupreme and CantbeParagon both return true for every instance.
		/// </summary>
		public override bool CantbeSupreme
                {
                        get { return true;}
                }

		public override bool CantbeParagon
                {
                        get {return true; }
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
