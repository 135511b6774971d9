/*
 * Defines an escort character with a fixed name and hue. Unlike the quest givers here, it can be
 * hurt, because CanBeDamaged, IsInvulnerable and Blessed are all set to allow damage.
 */
using System;
using Server.Network;
using Server.Items;

namespace Server.Engines.Quests
{
	public class Graymalkin : BaseEscort
	{
		[Constructable]
		public Graymalkin() 
		{

			// No name or title is passed to the base constructor, so Name is set directly.
			Name = "Graymalkin";
			Hue = 2101;

		}

		public Graymalkin( Serial serial ) : base( serial )
		{
		}

		public override bool CanBeDamaged()
                {
                        return true;
		}

		public override void InitBody()
		{
			InitStats( 100, 100, 25 );

			// With Blessed false and CanBeDamaged true, the escort can take damage and be killed.
			Blessed = false;

			Female = false;

			Body = 0xC9;
		}

		public override bool InitialInnocent{ get{ return true; } }
		public override bool IsInvulnerable{ get{ return false; } }

		public override bool CantbeSupreme { get{ return true; } }
		public override bool CantbeParagon { get{ return true; } }

		/// <summary>
		/// Quests lists the single quest this escort is tied to.
		/// </summary>
		public override Type[] Quests
		{
			get
			{
				return new Type[]
				{
					typeof( WheresMyGrizzyQuest ),
				};
			}
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize(writer);

			writer.Write((int) 0);

			//Version 0
		}

		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize(reader);

			int version = reader.ReadInt();

		}

	}
}
