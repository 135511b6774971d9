/*
 * Rolls a lesser artifact on kills in Felucca of uncontrolled creatures with at least 5000 fame,
 * by players with at least 10000 fame. The base chance comes from creature fame and capped luck,
 * is cut for champion spawns and capped at 5%. It is then scaled by a modifier that is low just
 * after the player's last award and rises with credits earned per kill. A granted item resets the
 * time, spot, map and credits, and goes to the backpack, the bank or the ground.
 */
using System;
using Server; 
using Server.Items;
using Server.Mobiles;

namespace Server.Misc
{
    public class TreasuresOfFelucca
    {
        /// <summary>
        /// Public switch; setting it to false makes every kill return at the first check.
        /// </summary>
        public static bool Enabled = true;
        
        private static bool CheckLocation( Mobile m )
		{
			return ( m.Map == Map.Felucca );
		}


		public static void HandleKill( Mobile victim, Mobile killer )
		{
			PlayerMobile player = killer as PlayerMobile;
			BaseCreature bc = victim as BaseCreature;

			if ( !Enabled || player == null || bc == null || !CheckLocation( bc ) || !CheckLocation( player ) || !killer.InRange( victim.Location, 100 ) )
				return;
				
			if ( bc.Controlled || bc.Owners.Count > 0 || bc.Fame < 5000 || player.Fame < 10000 )
				return;
				
			if( killer.Region != null && !killer.Region.CanSpawnArtifacts() )
				return;
			
			int checkx = player.X - player.AoA_lastspot.X;
			int checky = player.Y - player.AoA_lastspot.Y;
			
			if( checkx < 0 )
				checkx *= -1;
			
			if( checky < 0 )
				checky *= -1;
			
			if( checkx < 5 && checky < 5 && player.Map == player.AoA_lastmap )
				return;
			double luck = player.Luck;
				
			if( luck > 1500 )
				luck = 1500;
			
			double fame = bc.Fame;
			// fame*1.5/6000 equals fame/4000, and the numerator is 1.1. For example, fame 20000 at
			// 0 luck gives log10(5.001) ≈ 0.699, a divisor of 13.1, and 1.1/13.1/2 ≈ 0.042.
			double artychance = 1.1/(Math.Max(10, 100*(0.83 - Math.Round(Math.Log(Math.Round(fame*1.5/6000, 3) + 0.001, 10), 3)))*(100-Math.Sqrt(luck))/100)/2;
			DateTime lastMoonStone = player.AoA_Last;

			double modifier = 1;
			// Modifier by time since the last award: under 5 minutes 0.01, under 30 minutes 0.05,
			// under 5 hours 0.5, under 2 days 0.75, otherwise 1.
			if ( DateTime.Now < lastMoonStone + TimeSpan.FromMinutes( 5.0 ) )
				modifier = 0.01;
			else if ( DateTime.Now < lastMoonStone + TimeSpan.FromMinutes( 30.0 ) )
				modifier = 0.05;
			else if (DateTime.Now < lastMoonStone + TimeSpan.FromHours( 5.0 ) )
				modifier = 0.5;
			else if (DateTime.Now < lastMoonStone + TimeSpan.FromDays( 2.0 ) )
				modifier = 0.75;
				
			// Each credit adds 0.000003, so 10000 credits add 0.03. This kill's credits are added
			// afterwards and count from the next kill.
			modifier += 0.000003 * player.AoACredits;

			// One credit per 7000 fame, rounded down and capped at 5; for example, 20000 fame
			// gives 2.
			int credits = (int)(fame/7000);
			
			if( credits > 5 )
				credits = 5;
				
			player.AoACredits += credits;

			if ( bc.champmob )
			{
				artychance *= 0.25;
			}
			// Capped both before and after the modifier, so a modifier above 1 from credits cannot
			// push past 5%.
			if( artychance > 0.05 )
				artychance = 0.05;

			artychance *= modifier;

			if( artychance > 0.05)
				artychance = 0.05;

			if( player.showartychance )
				player.SendMessage( 0x34, "AoA chance: {0}%   Modifier: {1}", Math.Round(artychance*100, 3), modifier );

			// A hidden player still earns credits above but never receives an item.
			if( artychance > Utility.RandomDouble() && !player.Hidden )
			{
				Item item = null;

				try { item = (Item)Activator.CreateInstance( m_LesserArtifacts[Utility.Random( m_LesserArtifacts.Length )] ); }
				catch {}
				
				// Time, spot, map and credits reset only when creation succeeds.
				if( item != null )
				{
					player.AoA_Last = DateTime.Now;
					player.AoA_lastspot = player.Location;
					player.AoA_lastmap = player.Map;
					player.AoACredits = 0;
					
					player.SendMessage( 0xC8, "You have been rewarded an artifact of assimilation!" );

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

		public static Type[] m_LesserArtifacts = new Type[]
		{ 
			typeof( PyrolisksFuror ),
			typeof( SearingPain ),
			typeof( KnightsCourage ),
			typeof( theblizzard ),
			typeof( ShadowStalker ),
			typeof( BootsOfDexterity ),
			typeof( TheBetrayer ),
			typeof( Infection ),
			typeof( DevilsGrasp ),
			typeof( tentaclestalon ),
			typeof( ArcaneDaemonsHorn ),
			typeof( GodOfTheSky ),
			typeof( FortunesFavor ),
			typeof( DarkAura ),
			typeof( Devastation ),
			typeof( JungleWalkersBow ),
			typeof( TheLongShot ),
			typeof( magiciansedge ),
			typeof( RedDragonsGrapple ),
			typeof( staffofmoses ),
			typeof( thevanquisher ),
			typeof( Elegance )
		};

		public static Type[] m_GreaterArtifacts = new Type[]
		{ 
			typeof( ShroudOfTheDead ),
			typeof( ringofthedead ),
			typeof( CrystalLadenTome ),
			typeof( UnbridledFrenzy ),
			typeof( grimreapersstrike ),
			typeof( WyvernsBarb ),
			typeof( arcaneearrings ),
			typeof( charmofthedomesticator ),
			typeof( RobeOfAFallenGypsy ),
			typeof( HellBlade ),
			typeof( PeregrinesDive ),
			typeof( CastersBracelet ),
			typeof( GazersEye ),
			typeof( LifesBarricade ),
			typeof( lightningshoes ),
			typeof( MagiCollar ),
			typeof( OdinsSpear ),
			typeof( robeofregen ),
			typeof( StitchedLichSkin ),
			typeof( tigerteethearrings ),
			typeof( YomotsuEldersSleeves ),
			typeof( deathspell )
		};
    }
}
