/*
 * Objective for the crafting stage of a BodQuest. Its message names the resource and the vendor,
 * falling back to any vendor when the vendor is null or deleted. Completing it queues
 * DoneCraftConversation.
 */
using System;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;

namespace Server.Engines.Quests.Bods
{
	public class CraftItemObjective : QuestObjective
	{
        public override object Message
		{
			get
			{
				// Guards the cast below, returning error text when the system is not a BodQuest.
				if ( this.System == null || !( this.System is BodQuest ) )
					return "Quest objective 2 error: Contact the administrator.";

				BodQuest bodquest = this.System as BodQuest;

				string vendorname;
				string vendortitle;
				if ( bodquest.Vendor == null || bodquest.Vendor.Deleted )
				{
					vendorname = "any ";
					vendortitle = "vendor";
				}
				else
				{
					vendorname = bodquest.Vendor.Name;
					vendortitle = bodquest.Vendor.Title;
				}

                return String.Format("Craft some items with {0} and when your special bag turns blue, bring it to {1} {2}.  The items must be of decent challenge for your skill.",
                    bodquest.ResourceName, vendorname, vendortitle);

			}
		}
		public CraftItemObjective() : base()
		{
		}

		#region Logic
		public override void OnComplete()
		{
            // now do craft type conversation!
			this.System.AddConversation( new DoneCraftConversation() );
		}

		/// <summary>
		/// Both render overrides only call the base versions, so display matches a plain
		/// QuestObjective.
		/// </summary>
		public override void RenderMessage( BaseQuestGump gump )
		{
			base.RenderMessage( gump );
		}

		public override void RenderProgress( BaseQuestGump gump )
		{
			base.RenderProgress( gump );
		}
		#endregion
	}
}
