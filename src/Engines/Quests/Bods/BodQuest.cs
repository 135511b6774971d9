/*
 * Runs a supply-gathering quest for a vendor. The player drops items of a named resource type on
 * the quest's own vendor. ValidateDroppedItem accepts stacks until Gave reaches ResourceAmount. If
 * the resource is a craft resource, ValidateCraftedItem later checks crafted weapons or armour for
 * the same material. GiveRewardTo asks the vendor for a reward, sets the next bulk-order cooldown,
 * awards fame and completes the quest. ChildSerialize and ChildDeserialize must keep the same
 * field order.
 */
using System;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;
using Server.Engines.BulkOrders;

namespace Server.Engines.Quests.Bods
{
    public class BodQuest : QuestSystem
    {
        #region Statics
        /// <summary>
        /// Lists the six conversation types this quest can queue, exposed to the base class through
        /// TypeReferenceTable.
        /// </summary>
        private static Type[] m_TypeReferenceTable = new Type[]
			{
				typeof( DontOfferConversation ),
				typeof( AcceptConversation ),
				typeof( NotDoneConversation ),
				typeof( GotResourcesConversation ),
				typeof( DoneCraftConversation ),
				typeof( EndConversation ),
			};
        #endregion
        /// <summary>
        /// Only drops made on this exact mobile are accepted, and the reward is generated only if
        /// it is a BaseVendor.
        /// </summary>
        public Mobile   Vendor;
        /// <summary>
        /// Running count of resource units accepted so far. ValidateDroppedItem never raises it
        /// past ResourceAmount.
        /// </summary>
        public int      Gave;
        public string   ResourceName    =   "default";
        public string   ResourceType    =   "none";       // things like IronIngot or Log, gotten from SpawnerType.GetType()
        public int      ResourceAmount  =   10;
        public int      PrizeLevel      =   10;

        public override Type[] TypeReferenceTable { get { return m_TypeReferenceTable; } }
        public override object Name { get { return "Bulk Order Quest"; } }

        public override object OfferMessage { get { return "Good day to you!  Our corporate operations has changed.<br><br>We have been given the proper funding to create factories across all of Britania and no longer need to outsource all of our fabrication through bulk order deeds!<br><br>But we still need your help.  This mass production has lead to a shortage of supplies and resources!<br><br>Would you like to assist me with the harvesting and shipment of such resources?"; } }
        public override TimeSpan RestartDelay { get { return TimeSpan.Zero; } }
        public override bool IsTutorial { get { return false; } }

        public override int Picture{ get { return 0x15B7; } }

        /// <summary>
        /// Copies the four settings from BQT. Gave starts at zero.
        /// </summary>
        public BodQuest( PlayerMobile from, Mobile pVendor, BodQuestType BQT ) : base( from )
        {
            Vendor          = pVendor;
            ResourceName    = BQT.ResourceName ;
            ResourceType    = BQT.ResourceType ;
            ResourceAmount  = BQT.ResourceAmount ;
            PrizeLevel      = BQT.PrizeLevel ;
        }
        /// <summary>
        /// Takes as much of the dropped stack as is still needed. Example: ResourceAmount 10, Gave
        /// 7, drop of 5: need is 3, use is 3, the stack shrinks to 2 and Gave becomes 10. A later
        /// drop finds need 0 and is refused untouched.
        /// </summary>
        public bool ValidateDroppedItem( Item dropped, Mobile vendor )
        {
            //enforce same vendor
            if (vendor != Vendor)
                return false;

            Type recievedType = dropped.GetType();
            // The type is resolved from the ResourceType string on every call. If either type is
            // null, the drop is refused.
            Type resourceType = SpawnerType.GetType(ResourceType);

            if (recievedType == null || resourceType == null)
                return false;

            if (recievedType != resourceType)
                // we got the wrong resources
                return false;

            int need = ResourceAmount - Gave;

            int use = dropped.Amount;

            if (0 == need)
            {
                return false;
            }else if (use > need)
            {
                use = need;
            }

            // When the whole stack is used, the item is deleted. Otherwise only the used amount is
            // taken off the stack, and the rest stays with the caller.
            if (use == dropped.Amount)
            {
                //use it all!
                dropped.Delete();
            }
            else
            {
                //use part of it...
                dropped.Amount -= use;
            }

            //increment counter.
            Gave += use;

            return true;
        }

        /// <summary>
        /// True when ResourceType maps to a CraftResource other than None.
        /// CollectResourcesObjective uses this to choose between the crafting stage and the end of
        /// the quest.
        /// </summary>
        public bool ResourceTypeIsCraftRes()
        {
            CraftResource res = CraftResources.GetFromType(SpawnerType.GetType(ResourceType));
            if (CraftResource.None == res)
                return false;
            return true;
        }

        /// <summary>
        /// Only BaseWeapon and BaseArmor are checked. Their Resource must equal the CraftResource
        /// of ResourceType.
        /// </summary>
        public bool ValidateCraftedItem( Item item)
        {
            CraftResource itemres;
            CraftResource goalres = CraftResources.GetFromType(SpawnerType.GetType(ResourceType)); 

            if (item is BaseWeapon)
                itemres = ((BaseWeapon)item).Resource;
            else if (item is BaseArmor)
                itemres = ((BaseArmor)item).Resource;
            else
                return false; //must not be craftable item!

            if (goalres == itemres)
                return true;
            
            return false;
        }


        #region Serialization
        /// <summary>
        /// Parameterless constructor used when the quest is restored. All fields are then filled by
        /// ChildDeserialize.
        /// </summary>
        public BodQuest()
        {
        }

        /// <summary>
        /// Reads the version and then the six fields, in exactly the order ChildSerialize writes
        /// them.
        /// </summary>
        public override void ChildDeserialize( GenericReader reader )
        {
            int v = reader.ReadEncodedInt();
            Vendor = reader.ReadMobile() ;
            Gave = reader.ReadInt() ;
            ResourceName = reader.ReadString() ;
            ResourceType = reader.ReadString() ;
            ResourceAmount = reader.ReadInt() ;
            PrizeLevel = reader.ReadInt() ;
        }

        public override void ChildSerialize( GenericWriter writer )
        {
            writer.WriteEncodedInt( 0 );

            writer.Write( Vendor );
            writer.Write( Gave );
            writer.Write( ResourceName );
            writer.Write( ResourceType );
            writer.Write( ResourceAmount );
            writer.Write( PrizeLevel );
        }
        #endregion

        #region Logic
        /// <summary>
        /// After the base acceptance, queues this namespace's AcceptConversation.
        /// </summary>
        public override void Accept()
        {
            base.Accept();
            AddConversation( new AcceptConversation() );
        }

        /// <summary>
        /// Returns at once when the player's current quest is not a BodQuest. A vendor that is not
        /// a BaseVendor gives no item, but the cooldown, fame and completion still apply.
        /// </summary>
        public static void GiveRewardTo( PlayerMobile from )
        {
            BodQuest bq = from.Quest as BodQuest;
            if (null == bq)
                return;

            BaseVendor bv = bq.Vendor as BaseVendor;
            if (null != bv)
            {
                // Builds a fresh BodQuestType from the stored settings so the vendor can choose a
                // reward from them.
                Item reward = bv.GenerateBodQuestReward(new BodQuestType(bq.ResourceName, bq.ResourceType, bq.ResourceAmount, bq.PrizeLevel));
                if (null != reward)
                    from.GiveItem( reward );
            }

            //set next cooldown
            from.NextBulkOrder = TimeSpan.FromMinutes( 1 + Utility.Random( 5 ));

            // Integer division makes the multiplier step once per 75 units. Example: PrizeLevel 10
            // and ResourceAmount 150 give 10*10*(1+2) = 300. Any amount under 75 keeps the factor
            // at 1.
            int fame = 10 * bq.PrizeLevel * (1 + bq.ResourceAmount / 75);
            Misc.Titles.AwardFame( from, fame, true );

            // Here from.Quest is the same BodQuest found above, so completing it ends this quest.
            QuestSystem qs = from.Quest;
            if (null != qs)
                qs.Complete();
        }
        #endregion
    }
}
