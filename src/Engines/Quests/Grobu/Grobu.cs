/*
 * Runs a one-step collection quest. An elven cloth weaver offers it, the player brings back a fur
 * item, and reading the closing conversation trades one fur for a satchel and completes the quest.
 * GrobuQuest holds the quest state and the reward logic, TallinintheClothWeaver picks a
 * conversation each time someone talks to her, and the four conversation classes carry the texts.
 * The reward path runs from the weaver's OnTalk to EndConversation.OnRead and then to
 * GiveRewardTo, which checks the backpack a second time before paying out.
 */
using System;
using Server.Items;
using Server.Mobiles;


namespace Server.Engines.Quests.Grobu
{
    public class GrobuQuest : QuestSystem
    {
        /// <summary>
        /// Lists the four conversation types this quest adds, handed to the base quest system
        /// through TypeReferenceTable.
        /// </summary>
        private static Type[] m_TypeReferenceTable = new Type[]
        {
            typeof( DontOfferConversation ),
            typeof( AcceptConversation ),
            typeof( NotDoneConversation ),
            typeof( EndConversation )			
        };
        
        public bool UserGotFur;
        
		public override Type[]	TypeReferenceTable{ get{ return m_TypeReferenceTable; } }
        
        public override object Name { get { return 1074684; } }
        public override object OfferMessage { get { return 1074685; } }
        public override TimeSpan RestartDelay { get { return TimeSpan.Zero; } }
        public override bool IsTutorial { get { return false; } }
        public override int Picture { get { return 5577; } }        
        public override void ChildDeserialize(GenericReader reader)
        {
            // UserGotFur is read only for version 1 or later, so quest data saved at version 0
            // leaves it false.
            int version = reader.ReadEncodedInt();

            if (version >= 1)
            {
                UserGotFur = reader.ReadBool();
            }
        }
        
        public override void ChildSerialize(GenericWriter writer)
        {
            // Writes version 1 and then the flag, the same order ChildDeserialize reads them in.
            writer.WriteEncodedInt(1);
            writer.Write(UserGotFur);
        }
        
        public override void Accept()
        {
            base.Accept();

            AddConversation(new AcceptConversation());
        }
        
        /// <summary>
        /// Hands out the reward only when the player's current quest is a GrobuQuest; any other
        /// quest, or none, returns with no effect.
        /// </summary>
        public static void GiveRewardTo(PlayerMobile from)
        {
            GrobuQuest qs = from.Quest as GrobuQuest;

            if (qs == null) return;
            
            int amount = 0;
            amount += from.Backpack.GetAmount(typeof(GrobusFur));
            // With no fur in the backpack the not-done conversation is added and nothing is given,
            // which also covers a fur dropped between talking to the weaver and reading the end
            // conversation.
            if (amount < 1)
            {
				qs.AddConversation(new NotDoneConversation());
                return;
            }			
            
            
            // Only one fur is taken, so a player carrying three keeps two, and the satchel is
            // given before the quest is marked complete.
            from.Backpack.ConsumeTotal(typeof(GrobusFur), 1);
			
            from.GiveItem(new CraftsmansSatchel());

            qs.Complete();
        }
        
        public GrobuQuest(PlayerMobile from) : base(from)
        {
        }

        public GrobuQuest()
        {
        }	
    }
    
    
    public class TallinintheClothWeaver : BaseQuester
    {
        [Constructable]        
        public TallinintheClothWeaver()
        {
            Name ="Tallinin";
			Title = "the Cloth Weaver";
            Body = 0x25D;
            Hue = 33358;
            VirtualArmor = 50;
            CantWalk = true;

			Item hair = new Item( 0x2FC0 );
			hair.Hue = 445;
			hair.Layer = Layer.Hair;
			hair.Movable = false;
			AddItem( hair );
            
			AddItem( new MaleElvenRobe( 0 ) );
			AddItem( new ElvenBoots( 0 ) );

			GoldRing ring = new GoldRing();
			ring.Hue = 0;
			ring.Movable = false;
			AddItem( ring );
        }
        /// <summary>
        /// Faces the speaker, then picks one conversation. A player already on this quest gets the
        /// end conversation if the backpack holds any fur and the not-done one otherwise. The
        /// reward itself waits until the end conversation is read.
        /// </summary>
        public override void OnTalk(PlayerMobile from, bool contextMenu)
        {
            this.Direction = this.GetDirectionTo(from);
            GrobuQuest g = from.Quest as GrobuQuest;
            if (g != null)
            {
                
                #region Quest Mechanics
                int amount = 0;
                amount += from.Backpack.GetAmount(typeof(GrobusFur));

                if (amount < 1)
                {
                    g.AddConversation(new NotDoneConversation());
                    return;
                }
                #endregion
                g.AddConversation(new EndConversation());
                
                return;
            }
            // A new quest object is built for every other speaker. It is offered only when the
            // player has no quest and CanOfferQuest allows it; otherwise it only carries the
            // refusal conversation.
            QuestSystem qs = new GrobuQuest(from);

            if (from.Quest == null && QuestSystem.CanOfferQuest(from, typeof(GrobuQuest)))
            {
				qs.SendOffer();
                return;
            }
            qs.AddConversation(new DontOfferConversation());
        }
        public TallinintheClothWeaver(Serial serial)
            : base(serial)
        {
        }

        public override void Serialize(GenericWriter writer)
        {
            base.Serialize(writer);

            writer.Write((int)0);   // version
        }

        public override void Deserialize(GenericReader reader)
        {
            base.Deserialize(reader);

            int version = reader.ReadInt();
        } 
    }
    
    public class DontOfferConversation : QuestConversation
    {
        public override object Message { get { return "You seem preoccupied at the moment, please return when you are fully ready to be of good use!"; } }
        public override bool Logged { get { return false; } }

        public DontOfferConversation()
        {
        }
    }
    
    public class AcceptConversation : QuestConversation
    {
        
        public override object Message
        {
            get
            {
                return "Ah yes, I knew you would accept! Go into the painted caves and return back here with Grobu's fur.";
            }
        }

        public AcceptConversation()
        {
        }

        public override void OnRead()
        {
        }
    }
    
    public class EndConversation : QuestConversation
    {
        public override object Message { get { return 1074687; } }
        
        public EndConversation()
        {
        }

        /// <summary>
        /// Reading this conversation is what triggers the reward, through GiveRewardTo on the
        /// player who owns the quest.
        /// </summary>
        public override void OnRead()
        {
            GrobuQuest.GiveRewardTo(System.From);
        }
    }
    
    public class NotDoneConversation : QuestConversation
    {
        public override object Message { get { return 1074686; } }
        
        public NotDoneConversation()
        {
        }
        
        public override void OnRead()
        {
        }
    }
}
