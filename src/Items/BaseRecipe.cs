/*
 * A backpack item that lets a player turn required skills and resources into a crafted item.
 * Subclasses fill the requirement lists in InitRequirements and name the result type.
 * Double-clicking opens the gump, which calls OnCraft or OnCancel. OnCraft rechecks skills, checks
 * and then consumes resources through CheckResources, rolls GetCraftChance, and on success spends
 * a use, deleting the scroll at zero. A temporary Prototype instance is built on demand to show
 * the result's properties and is deleted after use.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;
using Server.Targeting;

namespace Server.Items
{
    public class BaseRecipe : Item
    {
		[CommandProperty(AccessLevel.GameMaster)]
		public int Uses
		{
			get{ return m_Uses; }
			// Refreshes the property list so the remaining-uses line stays current.
			set{ m_Uses = value; InvalidateProperties(); }
		}
		
		/// <summary>
		/// Set when the gump is sent and cleared by OnCraft and OnCancel, so a second double-click
		/// closes the earlier window before opening another.
		/// </summary>
		private bool opened = false;
		
		/// <summary>
		/// These lists are rebuilt by InitRequirements on construction and on load; they are never
		/// saved.
		/// </summary>
		public List<ReqSkill> RequiredSkills;
		public List<ReqRes> CommonResources;
		public List<ReqRes> RareResources;
		public Item Prototype;
		
		public override string DefaultName
		{
			get{ return string.Format( "a recipe scroll for {0}", artyname ); }
		}
		
		public class ReqSkill
		{
			public double Value;
			public Server.SkillName Skill;
			
			public ReqSkill( Server.SkillName skill, double value )
			{
				this.Value = value;
				this.Skill = skill;
			}
			
			public string Make2String()
			{
				return string.Format( "{0}: {1}", Skill, Value );
			}
		}
		
		public class ReqRes
		{
			public string name;
			public Type type;
			public int amt;
			
			public ReqRes( string pname, Type ptype, int pamt )
			{
				name = pname;
				type = ptype;
				amt = pamt;
			}
			
			public string Make2String()
			{
				return string.Format( "{0} {1}", amt, name );
			}
		}

		#region Virtual List Props
		public virtual Type CraftedItem
		{
			get{ return typeof( Item ); }
		}
		
		public virtual string artyname
		{
			get{ return "default"; }
		}
		
		public virtual double ChanceAtMin
		{
			get{ return 0.2; }
		}
		#endregion
		
		#region Properties and Props
		/// <summary>
		/// Builds a temporary crafted item to list its properties, then deletes it. Prototype may
		/// be null if the item cannot be created.
		/// </summary>
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties(list);
			
			GenPrototype();

			if( Uses > 0 )
				list.Add( 1060584, Uses.ToString() ); // uses remaining: ~1_val~
			
			list.Add(1061120);
			
			if( Prototype != null )
				Prototype.GetProperties(list);
			
			// Deleting right after listing keeps no temporary item alive between property
			// requests.
			DelPrototype();
		}
		
		public static Item GenArty( BaseRecipe rec )
		{
			Item item2 = null;
			// Any exception from creating the type, such as a type with no parameterless
			// constructor, is logged and yields null.
			try { item2 = (Item)Activator.CreateInstance( rec.CraftedItem ); }
			catch { Console.WriteLine("Warning: Recipe {0} [{1}] generating null artifact", rec.Serial, rec.CraftedItem ); }
			return item2;
		}

		public void GenPrototype()
		{
			// Reuses an existing prototype instead of creating a second one.
			if( Prototype != null )
				return;
			
			Prototype = GenArty(this);
		}
		
		public void DelPrototype()
		{
			if( Prototype != null )
				Prototype.Delete();
			Prototype = null;
		}

		#endregion
		
		#region Construction
		private int m_Uses = 5;
		
		public BaseRecipe() : this(5)
		{
		}
		
		public BaseRecipe( int puses ) : base( 0x2831 )
		{
			Weight = 1;
			Uses = puses;
			
			// InitRequirements is virtual and runs here from the base constructor. An override
			// therefore executes before the subclass constructor body and must not depend on
			// fields that body sets.
			InitRequirements();
		}
		
		/// <summary>
		/// Overrides call this first so they add to fresh, empty lists.
		/// </summary>
		public virtual void InitRequirements()
		{
			RequiredSkills = new List<ReqSkill>();
			
			RareResources = new List<ReqRes>();
			CommonResources = new List<ReqRes>();
		}
		#endregion
		
		#region Crafting System

		public override void OnDoubleClick( Mobile from )
		{
			if ( !IsChildOf( from.Backpack ) )
				return;
				
			if( opened )
				from.CloseGump( typeof( CraftableArtyGump ) );

			from.SendGump( new CraftableArtyGump( from, this ) );
			opened = true;
		}
		
		/// <summary>
		/// Any skill below its requirement returns 0. Otherwise the chance starts at ChanceAtMin
		/// and rises with the total skill above the requirements, reaching 1 at 50 points over per
		/// required skill.
		/// </summary>
		public virtual double GetCraftChance( Mobile from )
		{
			double skillTotal = 0;
			double skillOverReqPercent = 0;
			
			double bonusTotal = 0;
			
			for( int r = 0; r < RequiredSkills.Count; r++ )
			{
				if( RequiredSkills[r] != null )
				{
					ReqSkill req2 = RequiredSkills[r];
					
					if( from.Skills[req2.Skill].Value < req2.Value )
						return 0; //fail
					
					// A talisman matching a required skill adds its SuccessBonus percent, and the
					// sum is averaged over the list below. For example, a 20% bonus on one of two
					// skills gives 0.1, so a chance of 0.44 becomes 0.484.
					if( from.Talisman is BaseTalisman )
					{
						BaseTalisman tali = (BaseTalisman)from.Talisman;
					
						if( tali.Skill == req2.Skill )
							bonusTotal += tali.SuccessBonus/100.0;
					}
					
					skillTotal += req2.Value;
					skillOverReqPercent += from.Skills[req2.Skill].Value;
				}		
			}

			// With an empty RequiredSkills list there is nothing over the requirements.
			if( RequiredSkills.Count == 0 )
				return ChanceAtMin;
			
			bonusTotal /= RequiredSkills.Count;
			
			// The denominator reduces to count*50. For example, requirements of 100 and 50 with
			// skills of 110 and 70 give 0.2 + (180-150)/100*0.8 = 0.44 at the default ChanceAtMin.
			double chance = (double)(ChanceAtMin + ((skillOverReqPercent-skillTotal)/((skillTotal+(RequiredSkills.Count*50))-skillTotal))*(1-ChanceAtMin));

			if( bonusTotal > 0 )
				chance *= (1 + bonusTotal);
			
			if( chance < 0 )
				chance = 0;
			
			if( chance > 1 )
				chance = 1;


			return chance;
		}
		
        /// <summary>
        /// With crafting false it only checks amounts, sending a message and returning false at the
        /// first shortfall. With crafting true it consumes and always returns true, so callers must
        /// check first.
        /// </summary>
        public virtual bool CheckResources( Mobile from, bool crafting, bool success  )
        {
			for( int r = 0; r < CommonResources.Count; r++ )
			{
				if( CommonResources[r] != null )
				{
					ReqRes req = CommonResources[r];

					if( crafting )
					{
						// On failure half is taken, rounded down: 5 ingots lose 2, and 1 ingot
						// loses none.
						from.Backpack.ConsumeTotal( req.type, success ? req.amt : (int)req.amt/2 );
					}
					else
					{
						if( from.Backpack.GetAmount( req.type ) < req.amt )
						{
							from.SendMessage( "You lack enough {0} to craft this!", req.name );
							return false;
						}
					}
				}		
			}
			
			for( int r = 0; r < RareResources.Count; r++ )
			{
				if( RareResources[r] != null )
				{
					ReqRes req = RareResources[r];
				
					if( crafting )
					{
						// Rare resources are taken in full only on success.
						if( success )
							from.Backpack.ConsumeTotal( req.type, req.amt );
						else if( Utility.RandomDouble() < 0.05 ) //small chance of losing one on failure
							from.Backpack.ConsumeTotal( req.type, 1);
					}
					else
					{
						if( from.Backpack.GetAmount( req.type ) < req.amt )
						{
							from.SendMessage( "You lack enough {0} to craft this!", req.name );
							return false;
						}
					}
				}		
			}
			
			return true;
        }

        public bool OnCraft( Mobile from )
        {
        	// Closes any open copy of the gump before the rechecks, since the backpack and skills
        	// may have changed since it was shown.
        	from.CloseGump( typeof( CraftableArtyGump ) );
        	
			if ( !IsChildOf( from.Backpack ) )
				return false;
				
			opened = false;
			
			for( int r = 0; r < RequiredSkills.Count; r++ )
			{
				if( RequiredSkills[r] != null )
				{
					ReqSkill req = RequiredSkills[r];
					
					if( from.Skills[req.Skill].Value < req.Value )
					{
						from.SendMessage( "You need at least {0} {1} to craft this item", req.Value, req.Skill );
						return false;
					}
				}		
			}
			
			// Resources are checked before the roll, so neither branch consumes from a backpack
			// that lacks them.
			if( !CheckResources( from, false, false ) )
				return false;

			if( GetCraftChance( from ) > Utility.RandomDouble() )
			{
				CheckResources( from, true, true ); //consume stuff
				
				// The prototype is made again here, so this branch checks the item can be made.
				GenPrototype();
				if( Prototype != null )
				{
					Item item = GenArty( this );
					from.GiveItem(item, false);
					
					OnAfterCraft( from, item );
					
					from.SendMessage( "You craft the item" );
					
					// A Uses value of zero or below is never decremented, so such a scroll is not
					// deleted here.
					if( Uses > 0 )
					{
						Uses--;
						
						if( Uses <= 0 )
						{
							from.SendMessage( "The recipe scroll is too ruined to use again" );
							
							DelPrototype();
							this.Delete();
						}
					}
				}
				else
				{
					from.SendMessage( "ERROR creating item, contact administrator and keep this scroll." );
					Console.WriteLine( "Warning: {0} recipe failed to generate item upon craft", this );
				}
				
				return false;
			}
			else
			{
				from.SendMessage( "You fail, and some of the resources are lost" );
				CheckResources( from, true, false ); //consume some stuff
				
				return true;
			}
        }

		public virtual void OnAfterCraft( Mobile from, Item item )
		{
		}

        public void OnCancel( Mobile from )
        {
            opened = false;
            from.SendMessage( "You decide not to craft the item" );
        }

		public override void OnDelete()
		{
			// Removes the temporary item so it does not outlive the scroll.
			DelPrototype();
			
			base.OnDelete();
		}
		#endregion
		
		#region Serial/Deserial
        public BaseRecipe( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );

            writer.Write( (int) 1 );
            
            writer.Write( (int) m_Uses );
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );

            int version = reader.ReadInt();
            // A version 0 save has no count, so m_Uses keeps its initializer value of 5.
            if( version >= 1 )
            	m_Uses = reader.ReadInt();

			// Requirement lists are not saved, so they are rebuilt from the subclass's
			// InitRequirements after every load.
			InitRequirements();
        }
        #endregion
    }
}
