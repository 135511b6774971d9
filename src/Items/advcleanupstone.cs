/*
 * Gives owner-level staff a stone that deletes every item in the world that matches a sample item
 * they target. Double-clicking checks access and hands out a target cursor. The cursor's OnTarget
 * repeats the check and scans all world items, collecting matches into a list. It deletes them
 * only after the scan ends, then reports the deleted count against the scanned count.
 */
using System;
using System.Collections;
using Server;
using Server.Mobiles;
using Server.Commands;
using Server.Items;
using Server.Targeting;
using Server.Network;

namespace Server.Items
{
	public class advcleanupstone : Item
	{
        public override string DefaultName
        {

			get {return "Advanced Cleanup Stone";}
      
        }

		[Constructable]
		public advcleanupstone() : base( 0xEDC )
		{
			Movable = false;
			Hue = 256;
			}
		
		public override void OnDoubleClick( Mobile from )
		{
         if (  from.AccessLevel < AccessLevel.Owner )
         {
         from.SendMessage ("Only owner can invoke this");
         return;
         }else{
         // Assigning the cursor to the mobile means the selection arrives later in
         // InternalTarget.OnTarget.
         from.Target = new InternalTarget( from );
         }
		}

		public class InternalTarget : Target
		{
			/// <summary>
			/// Range is 12 tiles and ground cannot be targeted, so only objects can be chosen.
			/// </summary>
			public InternalTarget(Mobile mob) : base ( 12, false, TargetFlags.None)
			{
				mob.SendMessage("Select an item with matching properties to global delete\n(checks type, hue, itemid, loottype, name and visibility.)\nThis operation may take a while.");
			}

			protected override void OnTarget( Mobile from, object o )
			{      
               if (from.AccessLevel <AccessLevel.Owner)
               {
               	from.SendMessage ("Only owner can invoke this");
               	return;
               }
               Map map = from.Map;
               if(o is Item)
               {
	                Item tmp = o as Item;
					Type type = tmp.GetType();
					if (type == null || tmp == null) return;
					int counter = 0;
                    int todel = 0;
                    // Matches are gathered first and deleted in a second loop, because deleting
                    // inside the foreach would change World.Items while it is being enumerated.
                    ArrayList delstuff=new ArrayList();
					foreach( Item item in World.Items.Values )
					{
						Type type1 = item.GetType();
						if (type1 == null || item == null) continue;
						// To match, an item needs the exact same runtime type plus equal hue, item
						// ID, loot type, name and visibility. The targeted sample itself matches,
						// so it is deleted as well.
						if (type == type1 && item.Hue == tmp.Hue && item.ItemID == tmp.ItemID && item.LootType == tmp.LootType && item.Name == tmp.Name && item.Visible == tmp.Visible)
						{
                            delstuff.Add(item);
							todel++;
						}
						counter++;
					}
			        for(int i=0;i<delstuff.Count;i++)
					{
				    Item tmp2 = delstuff[i] as Item;
					tmp2.Delete();
					}
					// counter counts every scanned item of any type. For example, 3 matches among
					// 50000 world items reports "3 Objects out of 50000".
					from.SendMessage("{0} Objects out of {1} of that type have been deleted.",todel,counter);
				}
			}
			protected override void OnTargetFinish( Mobile from )
			{
			}
		}


		public advcleanupstone( Serial serial ) : base( serial )
		{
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
