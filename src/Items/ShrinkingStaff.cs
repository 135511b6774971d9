/*
 * Quest tool for catching frogs. Double-clicking it from the backpack opens a target cursor
 * through the nested FrogTarget class. A valid hit on one of five coloured Halloween frog types
 * deletes that frog and puts the matching shrunk-frog item in the player's pack. Each colour can
 * be held only once, because the pack is searched for that colour's item before the frog is taken.
 * Failed attempts leave the frog alive and send a message naming the reason.
 */
using Server;
using Server.Targeting;
using Server.Mobiles;
using Server.Engines.Quests;

namespace Server.Items
{
    public class ShrinkingStaff : Item
    {
		[Constructable]
        public ShrinkingStaff() : base(0xDF0)
		{
			Name = "a shrinking staff";
			Hue = 2071;
		}
		
		public override void GetProperties(ObjectPropertyList list)
        {
			base.GetProperties(list);
			list.Add(1060658, "Timeline \tTo be deleted after Halloween Event");
		}
		
		public ShrinkingStaff(Serial serial) : base(serial)
        {
		}

        public override void OnDoubleClick(Mobile from)
        {
            // The staff must be inside the user's backpack; from anywhere else only the message is
            // sent and no cursor opens.
            if (!this.IsChildOf(from.Backpack))
            {
                from.SendLocalizedMessage(1042010); //You must have the object in your backpack to use it.
            }

            else
            {
				from.SendMessage("Target the frog you wish to shrink");
				from.Target = new FrogTarget(from, this);
            }
        }
		
		public override void Serialize(GenericWriter writer)
        {
			base.Serialize(writer);
			writer.Write((int)0);
		}

		public override void Deserialize(GenericReader reader)
        {
			base.Deserialize(reader);
			int version = reader.ReadInt();
		}
		
		private class FrogTarget : Target
        {
			private Mobile m_User;
			private Item m_Staff;

		    /// <summary>
		    /// The cursor reaches 10 tiles and refuses ground targets, but OnTarget later demands a
		    /// range of 1. So a frog picked from 5 tiles away, with line of sight, gets the
		    /// move-closer message rather than being shrunk.
		    /// </summary>
		    public FrogTarget(Mobile user, Item staff) : base( 10, false, TargetFlags.None )
            {
				m_User = user;
				m_Staff = staff;
            }

		    protected override void OnTarget(Mobile from, object target)
            {
				if ( target == from )
                {
					from.SendMessage("You really don't feel like shrinking yourself today");
					return;
                }
				
                // Anything other than these five frog types drops to the final else and gets a
                // generic message.
                if (target is HalloweenGreenFrog || target is HalloweenOrangeFrog || target is HalloweenBlackFrog || target is HalloweenBlueFrog || target is HalloweenRedFrog)
                {
                    Mobile frog = (Mobile)target;

                    // All four conditions must hold. InRange with 1 allows one tile on each axis,
                    // so for a player at (100,100) a frog at (101,101) passes and one at (102,100)
                    // fails.
                    if (frog.InLOS(from) && from.InRange(frog.Location, 1) && from.Alive && !from.Blessed)
                    {
						
						if (frog is HalloweenGreenFrog)
						{
							// Looking for the shrunk item first limits each player to one frog of
							// each colour in the backpack; if one is found, the live frog is left
							// untouched.
							Item alreadyTaken = from.Backpack.FindItemByType(typeof(ShrunkGreenFrog));
							
							if (alreadyTaken != null)
							{
								from.SendMessage("This frog has already been captured.");
								return;
							}
							
							// The item is given before the frog is deleted, so the frog only
							// disappears once its item has been handed over.
							from.GiveItem((Item)new ShrunkGreenFrog());
							frog.Delete();
						}
						
						else if (frog is HalloweenOrangeFrog)
						{
							Item alreadyTaken = from.Backpack.FindItemByType(typeof(ShrunkOrangeFrog));
							
							if (alreadyTaken != null)
							{
								from.SendMessage("This frog has already been captured.");
								return;
							}
							
							from.GiveItem((Item)new ShrunkOrangeFrog());
							frog.Delete();
						}
						
						else if (frog is HalloweenBlackFrog)
						{
							Item alreadyTaken = from.Backpack.FindItemByType(typeof(ShrunkBlackFrog));
							
							if (alreadyTaken != null)
							{
								from.SendMessage("This frog has already been captured.");
								return;
							}
							
							from.GiveItem((Item)new ShrunkBlackFrog());
							frog.Delete();
						}
						
						else if (frog is HalloweenBlueFrog)
						{
							Item alreadyTaken = from.Backpack.FindItemByType(typeof(ShrunkBlueFrog));
							
							if (alreadyTaken != null)
							{
								from.SendMessage("This frog has already been captured.");
								return;
							}
							
							from.GiveItem((Item)new ShrunkBlueFrog());
							frog.Delete();
						}
						
						else if (frog is HalloweenRedFrog)
						{
							Item alreadyTaken = from.Backpack.FindItemByType(typeof(ShrunkRedFrog));
							
							if (alreadyTaken != null)
							{
								from.SendMessage("This frog has already been captured.");
								return;
							}
							
							from.GiveItem((Item)new ShrunkRedFrog());
							frog.Delete();
						}
						
						else
						{
							from.SendMessage("You decide not to capture this frog as it's not one of the colors requested to be captured");
						}
						
                    }
                    
					else
                    {
						
						// Reached when any of the four conditions fails. The state check comes
						// first, so a dead player far from the frog is told about their state, not
						// about the distance.
						if (!from.Alive || from.Blessed)
                        {
							from.SendMessage("You cannot shrink the frog in your current state");
							return;
						}
						
                        else if (!frog.InLOS(from))
                        {
							from.SendMessage("You do not have a clear line of sight to shrink the frog");
							return;
                        }
						
                        else if (!from.InRange(frog.Location, 1))
                        {
						    from.SendMessage("You need to be closer to shrink the frog");
						    return;
                        }
		
						else
                        {
							from.SendMessage("Ensure you are alive, in line of sight and next to the frog in order to shrink it");
                        }
                    }
                }
				
				else
                {
					from.SendMessage("This item seems to only work on special types of frog");
			    }
		    }
		}
	}
}
