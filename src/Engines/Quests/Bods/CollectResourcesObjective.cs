/*
 * Objective for the gathering stage of a BodQuest. Its message and progress display read
 * ResourceAmount, ResourceName, Gave and the vendor from the owning quest. When the vendor is null
 * or deleted, the text falls back to naming any vendor. On completion it queues the next
 * conversation: the crafting stage for craft resources, otherwise the end of the quest.
 */
using System;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;
using Server.Engines.BulkOrders;

namespace Server.Engines.Quests.Bods
{
	public class CollectResourcesObjective : QuestObjective
	{
		public override object Message
		{
			get
			{
				// Guards the cast below. A system that is not a BodQuest yields an error string
				// instead of an exception.
				if ( this.System == null || !( this.System is BodQuest ) )
					return "Quest objective error: Contact the administrator.";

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

				return String.Format("Get {0} {1} and bring them to {2} {3}.",
					bodquest.ResourceAmount, bodquest.ResourceName, vendorname, vendortitle );
			}
		}
		public CollectResourcesObjective() : base()
		{
		}

		#region Logic
		/// <summary>
		/// A system that is not a BodQuest also takes the else branch and queues EndConversation.
		/// </summary>
		public override void OnComplete()
		{
			//if its a craft resource, go to next?
            if (this.System is BodQuest && ((BodQuest)this.System).ResourceTypeIsCraftRes())
				this.System.AddConversation( new GotResourcesConversation() );
            else// if its any other resource, turn in quest now!
                this.System.AddConversation( new EndConversation() );
		}

		/// <summary>
		/// Does nothing when the system is not a BodQuest.
		/// </summary>
		public override void RenderMessage( BaseQuestGump gump )
		{
			if ( this.System == null || !( this.System is BodQuest ) )
				return;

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

			// Custom text is used only while a delivery is partly done. Example: with
			// ResourceAmount 10, Gave 4 uses it, while Gave 0 or 10 falls back to the base
			// rendering.
			if ( bodquest.Gave > 0 && bodquest.Gave < bodquest.ResourceAmount )
				gump.AddHtmlObject( 70, 130, 270, 100,
					String.Format("Get {0} {1} and bring them to {2} {3}.",
					bodquest.ResourceAmount, bodquest.ResourceName, vendorname, vendortitle ),
					19777215, false, false );
			else
				base.RenderMessage( gump );
		}

		/// <summary>
		/// Uses the same partial-delivery condition as RenderMessage.
		/// </summary>
		public override void RenderProgress( BaseQuestGump gump )
		{
			if ( this.System == null || !( this.System is BodQuest ) )
				return;

			BodQuest bodquest = this.System as BodQuest;

			if ( bodquest.Gave > 0 && bodquest.Gave < bodquest.ResourceAmount )
			{
				gump.AddHtmlObject( 70, 260, 270, 100, "Resources brought", 19777215, false, false );
				// Three labels at x 70, 100 and 130 form a row such as "4 / 10", where Gave is the
				// count brought so far.
				gump.AddLabel( 70, 280, 100, bodquest.Gave.ToString() );
				gump.AddLabel( 100, 280, 100, "/" );
				gump.AddLabel( 130, 280, 100, bodquest.ResourceAmount.ToString() );
			}
			else
				base.RenderProgress( gump );
		}
		#endregion
	}
}
