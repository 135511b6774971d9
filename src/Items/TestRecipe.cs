/*
 * A sample recipe that crafts gold and has 25 uses, requiring 100 Tinkering, 50 Carpentry and 5
 * iron ingots through BaseRecipe's requirement lists.
 */
using System;
using Server;
using Server.Gumps;
using Server.Mobiles;

namespace Server.Items
{
    public class TestRecipe : BaseRecipe
    {  
        [Constructable]
        public TestRecipe() : base( 25 )
        {
        }
        
        public override Type CraftedItem
        {
        	get{ return typeof( Gold ); }
        }
        
        public override string artyname
        {
        	get{ return "Test item"; }
        }

        public override void InitRequirements()
        {
			base.InitRequirements();
			
			// At exactly these skill values the chance is ChanceAtMin, 0.2; every 50 extra points,
			// summed over both skills, add 0.4.
			RequiredSkills.Add( new ReqSkill( SkillName.Tinkering, 100.0 ) );
			RequiredSkills.Add( new ReqSkill( SkillName.Carpentry, 50.0 ) );
			
			CommonResources.Add( new ReqRes( "Iron Ingot", typeof( IronIngot ), 5 ) );
        }

        public TestRecipe( Serial serial ) : base( serial )
        {
        }

        public override void Serialize( GenericWriter writer )
        {
            base.Serialize( writer );

            // Written after BaseRecipe's own version and count, and read back in the same order.
            writer.Write( (int) 0 );
        }

        public override void Deserialize( GenericReader reader )
        {
            base.Deserialize( reader );

            int version = reader.ReadInt();
        }
    }
}
