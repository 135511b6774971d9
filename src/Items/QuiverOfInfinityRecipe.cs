/*
 * A recipe for crafting the Quiver of Infinity: it names the crafted type and its display name,
 * and InitRequirements adds a Tailoring skill of 65.0, 28 cut leather as a common resource and one
 * Captured Essence as a rare resource.
 */
using System;
using Server;

namespace Server.Items
{
	// CRAFT ELEMENTS
	public class QuiverOfInfinityRecipe : BaseRecipe
	{
		[Constructable]
			public QuiverOfInfinityRecipe() : base( 15 )
		{
		}

		public override Type CraftedItem{ get{ return typeof( QuiverOfInfinity ); } }
		public override string artyname{ get{ return "Quiver of Infinity"; } }

		public override void InitRequirements()
		{
			// Runs the base setup before this recipe adds its own skill and resource entries.
			base.InitRequirements();

			RequiredSkills.Add( new ReqSkill( SkillName.Tailoring, 65.0 ) );

			CommonResources.Add( new ReqRes( "cut leather", typeof( Leather ), 28 ) );
			RareResources.Add( new ReqRes( "Captured Essence", typeof( CapturedEssence ), 1 ) );
		}

		public QuiverOfInfinityRecipe( Serial serial ) : base( serial )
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
			int	version = reader.ReadInt();
		}
	}
}
