/*
 * Decides on each creature kill whether the killing player receives a random minor artifact. The
 * chance comes from the creature's fame and the player's luck, is fixed for a set of boss types,
 * or is taken from the creature's own ArtyChance. A player still within 5 tiles of their last
 * reward spot on the same map gets nothing. A granted item goes to the backpack, else the bank
 * box, else the ground.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;

namespace Server.Misc
{
	public class MlMartys
	{
		public static void HandleKill( Mobile victim, Mobile killer )
		{
			PlayerMobile player = killer as PlayerMobile;
			BaseCreature bc = victim as BaseCreature;
			
			if( player == null || bc == null || !killer.InRange( victim.Location, 100) )
				return;
			
			int checkx = player.X - player.AoA_lastspot.X;
			int checky = player.Y - player.AoA_lastspot.Y;
			
			if( checkx < 0 )
				checkx *= -1;
			
			if( checky < 0 )
				checky *= -1;
			
			// Both offsets must be under 5, so moving 5 tiles along either axis is enough to
			// qualify again.
			if( checkx < 5 && checky < 5 && player.Map == player.AoA_lastmap )
				return;
			
			if( bc.Controlled || bc.Owners.Count > 0)
				return;

			double luck = player.Luck;
			
			if( luck > 1000 )
				luck = 1000;
			
			double fame = bc.Fame;
			bool show = false;
			
			if( bc is DreadHorn || bc is ChiefParoxysmus || bc is MonstrousInterredGrizzle || bc is LadyMelisande || bc is Travesty || bc is ShimmeringEffusion )
				show = true;
			
			// Fame 3000 at 0 luck gives log10(1.001), rounded to 0, a divisor of 83, and 1/83/2 ≈
			// 0.006. Fame 24000 gives log10(8.001) ≈ 0.903, so the divisor floors at 10 and the
			// chance is 0.05. More luck shrinks the divisor.
			double artychance = (show ? 0.1 : 1/(Math.Max(10, 100*(0.83 - Math.Round(Math.Log(Math.Round(fame/3000, 3) + 0.001, 10), 3)))*(100-Math.Sqrt(luck))/100)/2);
			
			if( artychance > 0.1 )
				artychance = 0.1;
			
			if ( bc.ArtyChance > 0 )
			{
				artychance = bc.ArtyChance;
			}
			// Applied after the 0.1 cap, so 1000 luck can lift 0.1 to about 0.133.
			artychance += artychance * ( luck / 3000 );

			if( player.showartychance )
				player.SendMessage( 0x34, "ML Minor artifact chance: {0}%", Math.Round(artychance*100, 3) );

			if( artychance > Utility.RandomDouble())
			{
				Item item = null;

				// If creation fails, nothing is awarded and the last reward spot stays unchanged.
				try { item = (Item)Activator.CreateInstance( m_mlmartys[Utility.Random( m_mlmartys.Length )] ); }
				catch {}
				
				if( item != null )
				{
					player.AoA_lastspot = player.Location;
					player.AoA_lastmap = player.Map;
					
					player.SendMessage( 0xC8, "For your valor in combating the fallen beast, a special artifact has been bestowed on you." );

					if ( !player.AddToBackpack( item ) ) 
					{
						if ( player.BankBox != null ) 
						{
							player.BankBox.AddItem( item );
							player.SendMessage( "As your backpack is full, your artifact has been placed in your bank box" );
						}
						else 
						{
							player.SendMessage( "As your backpack is full and bank is non existant, your artifact has been placed at your feet" );
							item.MoveToWorld( player.Location, player.Map );
						}
					}	
				}
			}
		}

		public static Type[] m_mlmartys = new Type[]
		{
			typeof( BloodwoodSpirit ),
			typeof( AegisOfGrace ),
			typeof( BladeDance ),
			typeof( Bonesmasher ),
			typeof( FeyLeggings ),
			typeof( FleshRipper ),
			typeof( HelmOfSwiftness ),
			typeof( PadsOfTheCuSidhe ),
			typeof( RaedsGlory ),
			typeof( RighteousAnger ),
			typeof( RobeOfTheEclipse ),
			typeof( RobeOfTheEquinox ),
			typeof( SoulSeeker ),
			typeof( TalonBite ),
			typeof( QuiverOfRage ),
			typeof( QuiverOfTheElements ),
			typeof( WildFireBow ),
			typeof( Windsong ),
			typeof( BrightsightLenses ),
			typeof( Boomstick ),
			typeof( TotemOfVoid )
		};
	}
}
