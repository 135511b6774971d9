/*
 * A bag pre-filled with random recipe scrolls from RandomRecipe.Peerless, either for a given level
 * and craft type or with randomly rolled levels.
 */
using Server;
using Server.Prompts;
using Server.Gumps;

namespace Server.Items
{
	public class RandomPeerlessRecipeBag : Bag
	{
		[Constructable]
		public RandomPeerlessRecipeBag( int level, int crafttype, int amt )
		{
			// The name records the level and craft type as requested, before Peerless clamps the
			// level.
			Name = string.Format( "Level: {0} Skill: {1}", level, crafttype );
			
			for( int i = 0; i < amt; i++ )
				DropItem( RandomRecipe.Peerless( level, crafttype ) );
		}
		
		[Constructable]
		public RandomPeerlessRecipeBag( int amt )
		{
			for( int i = 0; i < amt; i++ )
				DropItem( RandomRecipe.Peerless() );
		}

		[Constructable]
		public RandomPeerlessRecipeBag()
		{
			// This constructor adds exactly one scroll.
			DropItem( RandomRecipe.Peerless() );
		}
		
		public RandomPeerlessRecipeBag( Serial serial ) : base( serial )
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
