/*
 * Reward factories. Each subclass stores up to five integers in param and builds a new item in
 * Generate. Most subclasses cast param[0] to an enum, such as CraftResource or SkillName, and use
 * param[1] for charges or amount. Single-value rewards pass only param[0], and constructors given
 * fewer values fill the remaining slots with zero.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;
using Server.ContextMenus;
using Server.Gumps;
using Server.Multis;
using Server.Network;
using Server.Targeting;
using Server.Engines.BulkOrders;
using Server.Misc;


namespace Server.Engines.Quests.Bods
{
	public abstract class RewardType
	{
		public abstract Item Generate();
		/// <summary>
		/// Always five slots, filled by the constructors below.
		/// </summary>
		protected int[] param = new int[5];
		public RewardType( int p1, int p2, int p3, int p4, int p5 )
		{
			param[0]=p1; param[1]=p2; param[2]=p3; param[3]=p4; param[4]=p5;
		}
		/// <summary>
		/// The shorter overloads chain to the five-argument one, padding the missing slots with 0.
		/// </summary>
		public RewardType( int p1, int p2, int p3, int p4) : this( p1, p2, p3, p4, 0 ) { return; }
		public RewardType( int p1, int p2, int p3) : this( p1, p2, p3, 0, 0 ) { return; }
		public RewardType( int p1, int p2 ) : this( p1, p2, 0, 0, 0 ) { return; }
		public RewardType( int p1 ) : this( p1, 0, 0, 0, 0 ) { return; }
		public RewardType() : this( 0, 0, 0, 0, 0 ) { return; }
	}
	public class GenericItemReward : RewardType
	{
		protected Type itemtype;
		/// <summary>
		/// Calls the parameterless base constructor, so every param slot is zero and only the
		/// stored type matters.
		/// </summary>
		public GenericItemReward( Type pitemtype )
		{
			itemtype = pitemtype;
		}
		/// <summary>
		/// Returns null for a null type. If creating the instance throws, the exception is caught
		/// and null is returned. A type that builds but is not an Item also gives null through the
		/// as cast.
		/// </summary>
		public override Item Generate()
		{
			if( itemtype == null )
				return null;

			Item ret = null;
			
			try
			{ 
				ret = Activator.CreateInstance( itemtype ) as Item;
			}
			catch
			{
			}
			return ret;
		}
	}
	public class RecipeReward : RewardType
	{
		public RecipeReward( int crafttype, int level ) : base( crafttype, level )
		{
		}
		public override Item Generate()
		{
			// param[0] is the craft type and param[1] the level, passed straight to
			// RandomRecipe.Peerless.
			return RandomRecipe.Peerless( param[0], param[1] );
	  	}
	}
	public class RunicHammerReward : RewardType
	{
		public RunicHammerReward( int restype, int charges ) : base( restype, charges )
		{
		}
		public override Item Generate()
		{
			// param[0] is cast to CraftResource for the hammer's material, and param[1] gives its
			// charges. The other runic kits below follow the same pattern.
			RunicHammer hammer = new RunicHammer( (CraftResource)param[0], param[1] );
			return hammer;
	  	}
	}
	public class RunicSewingKitReward : RewardType
	{
		public RunicSewingKitReward( int restype, int charges ) : base( restype, charges )
		{
		}
		public override Item Generate()
		{
			RunicSewingKit hammer = new RunicSewingKit( (CraftResource)param[0], param[1] );
			return hammer;
	  	}
	}
	public class RunicSawReward : RewardType
	{
		public RunicSawReward( int restype, int charges ) : base( restype, charges )
		{
		}
		public override Item Generate()
		{
			RunicSaw hammer = new RunicSaw( (CraftResource)param[0], param[1] );
			return hammer;
	  	}
	}
	public class RunicFletchingKitReward : RewardType
	{
		public RunicFletchingKitReward( int restype, int charges ) : base( restype, charges )
		{
		}
		public override Item Generate()
		{
			RunicFletchingKit hammer = new RunicFletchingKit( (CraftResource)param[0], param[1] );
			return hammer;
	  	}
	}
	public class RunicTinkerKitReward : RewardType
	{
		public RunicTinkerKitReward( int restype, int charges ) : base( restype, charges )
		{
		}
		public override Item Generate()
		{
			RunicTinkerKit hammer = new RunicTinkerKit( (CraftResource)param[0], param[1] );
			return hammer;
	  	}
	}
	public class AncientSmithyHammerReward : RewardType
	{
		public AncientSmithyHammerReward(int bonus, int charges ) : base( bonus, charges )
		{
		}
		public override Item Generate()
		{
			// Unlike the runic tools, param[0] is passed as a plain integer bonus, not cast to
			// CraftResource.
			AncientSmithyHammer hammer = new AncientSmithyHammer( param[0], param[1] );
			return hammer;
	  	}
	}
	public class PowerScrollReward : RewardType
	{
		public PowerScrollReward ( int skillname, int amt ) : base ( skillname, amt )
		{}
		public override Item Generate()
		{
			// param[0] is cast to SkillName and param[1] is the scroll's value.
			PowerScroll scroll = new PowerScroll( (SkillName)param[0], param[1] );
			return scroll;
		}
	}
	
	public class PowderOfTemperamentReward : RewardType
	{
		public PowderOfTemperamentReward( int charges ) : base ( charges )
		{}
		public override Item Generate()
		{
			// The single-value rewards from here on pass param[0] as the uses or charges of the
			// new tool.
			return new PowderOfTemperament( param[0] );
		}
	}
	
	public class SturdyShovelReward : RewardType
	{
		public SturdyShovelReward( int uses ) : base ( uses )
		{}
		public override Item Generate()
		{
			return new SturdyShovel( param[0] );
		}
	}
	
	public class SturdyAxeReward : RewardType
	{
		public SturdyAxeReward( int uses ) : base ( uses )
		{}
		public override Item Generate()
		{
			return new SturdyAxe( param[0] );
		}
	}
	
	public class GargoylesPickaxeReward : RewardType
	{
		public GargoylesPickaxeReward( int uses ) : base ( uses )
		{}
		public override Item Generate()
		{
			return new GargoylesPickaxe( param[0] );
		}
	}
	
	public class ReapersAxeReward : RewardType
	{
		public ReapersAxeReward( int uses ) : base ( uses )
		{}
		public override Item Generate()
		{
			return new ReapersAxe( param[0] );
		}
	}
	
	public class LeatherGlovesOfMiningReward : RewardType
	{
		public LeatherGlovesOfMiningReward( int uses ) : base ( uses )
		{}
		public override Item Generate()
		{
			return new LeatherGlovesOfMining( param[0] );
		}
	}
	
	public class ProspectorsToolReward : RewardType
	{
		public ProspectorsToolReward( int uses ) : base ( uses )
		{}
		public override Item Generate()
		{
			return new ProspectorsTool( param[0] );
		}
	}
	
	
	public class ClothReward : RewardType
	{
		public ClothReward( int level ) : base ( level )
		{}
		public override Item Generate()
		{
			// The level in param[0] is handed to TailorRewardCalculator.CreateCloth.
			return TailorRewardCalculator.CreateCloth( param[0] );
		}
	}
	
	public class SandalsReward : RewardType
	{
		public SandalsReward() : base ( )
		{}
		public override Item Generate()
		{
			// Ignores param and always passes 0.
			return TailorRewardCalculator.CreateSandals( 0 );
		}
	}


	public class AnvilReward : RewardType
	{
		public AnvilReward() : base ( )
		{}
		public override Item Generate()
		{
			Item deed = null;
			// Picks the east or the south deed with equal odds.
			if ( Utility.RandomBool() )
				deed = new AnvilEastDeed();
			else
				deed = new AnvilSouthDeed();

			// RandomMinMax(2, 9) is inclusive, so the hue comes from one of the CraftResource
			// values 2 through 9.
			deed.Hue = CraftResources.GetHue( (CraftResource)(Utility.RandomMinMax( 2, 9 )) );
			return deed;
		}
	}
}
