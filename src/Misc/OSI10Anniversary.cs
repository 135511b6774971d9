/*
 * Grants a random anniversary artifact on some kills of uncontrolled, non-champion creatures, when
 * both killer and creature are on Trammel inside one of the listed dungeon regions. The chance
 * grows exponentially with fame the player builds up across qualifying kills. That total resets to
 * zero when an artifact is given.
 */
using System;
using Server;
using Server.Items;
using Server.Mobiles;

namespace Server.Misc
{
	public class OSI10Anniversary
	{
		private static bool CheckLocation( Mobile m )
		{
			return ( m.Map == Map.Trammel && 
				( m.Region.IsPartOf( "Covetous" ) || m.Region.IsPartOf( "Deceit" ) || m.Region.IsPartOf( "Despise" ) || m.Region.IsPartOf( "Destard" ) || m.Region.IsPartOf( "Hythloth" ) || m.Region.IsPartOf( "Shame" ) || m.Region.IsPartOf( "Wrong" ) ) );
		}
		
		public static void HandleKill( Mobile victim, Mobile killer )
		{
			PlayerMobile player = killer as PlayerMobile;
			BaseCreature bc = victim as BaseCreature;

			if ( player == null || bc == null || !CheckLocation( bc ) || !CheckLocation( player ) || !killer.InRange( victim.Location, 100 ) || bc.champmob || player.Hidden )
				return;
				
			if ( bc.Controlled || bc.Owners.Count > 0 )
				return;
				
			if( killer.Region != null && !killer.Region.CanSpawnArtifacts() )
				return;
			
			int checkx = player.X - player.AoA_lastspot.X;
			int checky = player.Y - player.AoA_lastspot.Y;
			
			if( checkx < 0 )
				checkx *= -1;
			
			if( checky < 0 )
				checky *= -1;
			
			// The spot checked here is set by the awards in the other handlers, not by this one.
			if( checkx < 5 && checky < 5 && player.Map == player.AoA_lastmap )
				return;
				
			int tkt = player.TAATotalMonsterFame;
			// Uses the fame total from before this kill. The chance grows tenfold for every
			// ~443,400 accumulated fame: 0 gives 0.0023%, and about 443,400 gives 0.023%.
			double artychance = 0.000023316841*Math.Pow(10, 0.00000225531915*tkt);
			
			if( artychance > 5 )
				artychance = 5;
			
			if( player.showartychance )
				player.SendMessage( 0x34, "10th anniversary arty chance: {0}%", Math.Round(artychance*100, 3) );
			
			// Fame is scaled by luck, which is not capped here. A 10000-fame creature at 400 luck
			// adds 10000 × 1.2 = 12000.
			player.TAATotalMonsterFame += (int)(bc.Fame * (1 + Math.Sqrt(player.Luck)/100));
			
			if( artychance > Utility.RandomDouble())
			{
				Item item = null;

				try { item = (Item)Activator.CreateInstance( artifacts[Utility.Random( artifacts.Length )] ); }
				catch {}
				
				if( item != null )
				{
					// The total resets only when creation succeeds.
					player.TAATotalMonsterFame = 0;
					
					player.SendMessage( 0xC8, "Happy 10th Anniversary! We have placed a gift for you in your backpack." );

					if ( !player.AddToBackpack( item ) ) 
					{
						if ( player.BankBox != null ) 
						{
							player.BankBox.AddItem( item );
							player.SendMessage( "Happy 10th Anniversary! We have placed a gift for you in your bank box." );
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
		
		public static Type[] artifacts = new Type[] {
			typeof( AnkhPendantArtifact ),
			typeof( DragonsEnd ),
			typeof( JaanasStaff ),
			typeof( KatrinasCrook ),
			typeof( LordBlackthornsExemplar ),
			typeof( mapoftheknownworld ),
			typeof( SentinelsGuard ),
			typeof( TenthAnniversarySculpture ),
			typeof( ArmsOfCompassion ),
			typeof( BreastplateOfJustice ),
			typeof( GauntletsOfValor ),
			typeof( GorgetOfHonesty ),
			typeof( HelmOfSpirituality ),
			typeof( LegsOfHonor ),
			typeof( SolleretsOfSacrifice ),
			typeof( CloakOfHumility )
		};
	}
}
