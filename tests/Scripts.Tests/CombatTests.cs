/*
 * Each test drives a simulated shard by typing player commands through Shard.Type, or runs code on
 * it through Shard.Run, and then checks both the text that comes back and the state left in
 * World's static Items and Mobiles tables. Setup logs in a new Owner, moves it to its own x on row
 * 4500 and adds the creature there, so Host.Current is that Owner for the rest of the test.
 * Serials are read back from the "added" text, and the same parsing is written inline where an
 * item is added. Bosses, artifact handlers, looting rights and summons are checked this way.
 */
using Server;
using Server.Items;
using Server.Misc;
using Server.Mobiles;
using Xunit;

namespace Scripts.Tests
{
	public class CombatTests
	{
		/// <summary>
		/// Takes the first token after the first "added " in the output and parses it as hex: a
		/// token of 1F0 gives serial 496. It throws if no "added " appears, and it gives null if
		/// that serial belongs to an item.
		/// </summary>
		private static Mobile Added( string output ) { return World.FindMobile( new Serial( Convert.ToInt32( output.Split( "added " )[1].Split( ' ' )[0], 16 ) ) ); }

		/// <summary>Logs in a fresh Owner at its own spot on Felucca and adds the creature beside it.</summary>
		private static Mobile Setup( string name, int x, string creature )
		{
			// All three commands' output is joined, so the add must be the first command that
			// prints "added ". The mobile returned is the added creature, and Host.Current is the
			// logged-in Owner.
			return Added( Shard.Type( "[login " + name + " Owner", "[go " + x + " 4500", "[add " + creature ) );
		}

		/// <summary>
		/// Gives the first undeleted corpse owned by m, or null when that mobile left none.
		/// </summary>
		private static Corpse CorpseOf( Mobile m ) { return World.Items.Values.OfType<Corpse>().FirstOrDefault( c => c.Owner == m && !c.Deleted ); }

		private class NoArtifactRegion : Region
		{
			public NoArtifactRegion() : base( "no artifacts", Map.Felucca, 60, new Rectangle2D( 900, 4400, 50, 50 ) ) { }
			public override bool CanSpawnArtifacts() { return false; }
		}

		[Fact]
		public void DemitelFirstDeathIsCancelledAndTheSecondLeavesCorpseAndArtifact()
		{
			Mobile boss = Setup( "demitel", 100, "Almincrus" );
			List<Mobile> deaths = new List<Mobile>();
			// The handler is attached before either kill, so it can show that the first, cancelled
			// death raised no CreatureDeath event.
			EventSink.CreatureDeath += e => deaths.Add( e.Creature );
			string output = Shard.Type( "[kill " + boss.Serial );
			Assert.Contains( "Almincrus the Dark Archmage still lives: 75000/75000 hits.", output );
			Assert.True( boss.Alive );
			Assert.Null( CorpseOf( boss ) );
			Assert.DoesNotContain( boss, deaths );

			// The second kill goes through. It deletes the boss and leaves a corpse with gold, and
			// one of the three artifact types goes into the Owner's backpack.
			output = Shard.Type( "[kill " + boss.Serial );
			Assert.Contains( "a special artifact has been bestowed upon you", output );
			Assert.True( boss.Deleted );
			Assert.Contains( boss, deaths );
			Assert.Contains( CorpseOf( boss ).Items, i => i is Gold );
			Assert.Contains( Host.Current.Backpack.Items, i => i is RingOfProtection || i is TheLastBookOfArkkaza || i is TheManaBarrier );
		}

		[Fact]
		public void MirageLeavesGoldAndTheSummonerWantsTheSkullOfTheElements()
		{
			Mobile mirage = Setup( "mirage", 200, "HumusMirage" );
			Point3D spot = mirage.Location;
			Shard.Type( "[kill " + mirage.Serial );
			Assert.Null( CorpseOf( mirage ) );
			// The mirage leaves no corpse. Its gold lies loose on the ground at the spot where it
			// died.
			Assert.Contains( World.Items.Values, i => i is Gold && i.Parent == null && i.Location == spot );

			Mobile summoner = Added( Shard.Type( "[add elordsummoner" ) );
			// Leaving and coming back within range of the summoner, who was added at the Owner's
			// spot, should make it ask for the skull.
			Assert.Contains( "Bring me the skull of the elements", Shard.Type( "[go 200 4520", "[go 202 4500" ) );
			Item greed = World.FindItem( new Serial( Convert.ToInt32( Shard.Type( "[add ChampionSkull Greed" ).Split( "added " )[1].Split( ' ' )[0], 16 ) ) );
			Assert.Contains( "This is not what I need", Shard.Type( "[drop " + greed.Serial + " " + summoner.Serial ) );
			// A wrong skull is refused and stays in the backpack. The right one is taken, and it
			// summons the lord at a fixed point.
			Assert.Equal( Host.Current.Backpack, greed.Parent );
			Item elements = World.FindItem( new Serial( Convert.ToInt32( Shard.Type( "[add ChampionSkull Elements" ).Split( "added " )[1].Split( ' ' )[0], 16 ) ) );
			Assert.Contains( "The elemental lord has been summoned!", Shard.Type( "[drop " + elements.Serial + " " + summoner.Serial ) );
			Assert.NotEqual( Host.Current.Backpack, elements.Parent );
			Assert.Contains( World.Mobiles.Values, m => m is ElementalLord && m.Location == new Point3D( 2046, 258, 7 ) );
		}

		[Fact]
		public void PeerlessBossCorpseHoldsItsDropList()
		{
			Mobile boss = Setup( "peerless", 300, "DreadHorn" );
			Shard.Type( "[kill " + boss.Serial );
			Corpse corpse = CorpseOf( boss );
			Assert.Contains( corpse.Items, i => i is PetParrotStatue );
			Assert.Contains( corpse.Items, i => i is Gold );
			Assert.True( corpse.Items.Count >= 8 );
		}

		[Fact]
		public void MeleeExchangeHurtsBothSidesThroughResistanceAndTheReflectingElemental()
		{
			Mobile rock = Setup( "melee", 400, "BlackrockElemental" );
			Mobile me = Host.Current;
			// Raising Str and Hits to 500 lets the Owner live through the exchange, and 500 is
			// also the baseline for the hit checks.
			me.RawStr = 500;
			me.Hits = 500;
			string output = Shard.Type( "[attack " + rock.Serial );
			Assert.Contains( "You hit", output );
			Assert.Contains( "hits you for", output );
			Assert.Equal( me, rock.Combatant );
			Assert.True( me.Hits < 500 );

			int before = me.Hits;
			// 40 damage from the elemental costs the player exactly 20 hits.
			Shard.Run( () => rock.Damage( 40, me ) );
			Assert.Equal( before - 20, me.Hits );

			BaseWeapon.Mute( me, 5, 1.0 );
			Assert.Contains( "You cannot swing", Shard.Type( "[attack " + rock.Serial ) );

			Mobile first = Added( Shard.Type( "[add BlackrockElementalSearchEvent" ) ), second = Added( Shard.Type( "[add BlackrockElementalSearchEvent" ) );
			Shard.Type( "[kill " + first.Serial, "[kill " + second.Serial );
			foreach ( Mobile m in new[] { first, second } )
			{
				// Each search-event corpse holds a randomartydeed, and World finds that same
				// object under the deed's own serial.
				Item deed = CorpseOf( m ).Items.First( i => i is randomartydeed );
				Assert.Same( deed, World.FindItem( deed.Serial ) );
			}
		}

		[Fact]
		public void HolidayGiftGoesOnlyToDamagersWithLootingRights()
		{
			Shard.Type( "[login witchhelper", "[go 500 4501" );
			Mobile helper = Host.Current;
			Mobile witch = Setup( "witch", 500, "DerangedWitch" );
			Mobile me = Host.Current;
			// The helper is recorded as a damager with 1 point, yet the gift reaches only the
			// killing Owner's backpack.
			witch.RegisterDamage( 1, helper );
			int before = me.Backpack.Items.Count;
			Shard.Type( "[kill " + witch.Serial );
			Assert.True( witch.Deleted );
			Assert.True( me.Backpack.Items.Count > before );
			Assert.Empty( helper.Backpack.Items );

			// With damage of 95 and 5 and the value 50, the rights list keeps the order me,
			// helper, and only the first entry has a right.
			List<DamageStore> rights = BaseCreature.GetLootingRights( new List<DamageEntry> { new DamageEntry( me ) { DamageGiven = 95 }, new DamageEntry( helper ) { DamageGiven = 5 } }, 50 );
			Assert.Equal( new[] { me, helper }, rights.Select( r => r.m_Mobile ) );
			Assert.Equal( new[] { true, false }, rights.Select( r => r.m_HasRight ) );
		}

		[Fact]
		public void ArtifactChanceIsShownAndAWinRefusesTheSameSpot()
		{
			Mobile boss = Setup( "artyfinder", 600, "DreadHorn" );
			// Turns on the chance display and sets the Owner's Fame before the kill, so the chance
			// lines appear in the output.
			Shard.Type( "[artychance", "[props " + Host.Current.Serial + " Fame 20000" );
			string output = Shard.Type( "[kill " + boss.Serial );
			Assert.Contains( "ML Minor artifact chance: 10%", output );
			// The 10% roll comes first; when it wins, the AoA roll is refused at the same spot.
			if ( output.Contains( "a special artifact has been bestowed on you" ) )
				Assert.DoesNotContain( "AoA chance:", output );
			else
				Assert.Contains( "AoA chance:", output );

			// The second Lich is added at a new spot with ArtyChance 1.0, so its roll must win.
			Mobile second = Added( Shard.Type( "[go 650 4500", "[add Lich" ) );
			( (BaseCreature)second ).ArtyChance = 1.0;
			output = Shard.Type( "[kill " + second.Serial );
			Assert.Contains( "a special artifact has been bestowed on you", output );

			Mobile third = Added( Shard.Type( "[add Lich" ) );
			( (BaseCreature)third ).ArtyChance = 1.0;
			// A third forced win at the same spot prints no ML minor chance line at all.
			Assert.DoesNotContain( "ML Minor artifact chance", Shard.Type( "[kill " + third.Serial ) );
		}

		[Fact]
		public void ArtifactHandlersRefuseNonPlayersAndRegionsWithoutArtifacts()
		{
			Mobile lich = Setup( "refuse", 700, "Lich" );
			PlayerMobile me = (PlayerMobile)Host.Current;
			me.showartychance = true;
			me.Fame = 20000;
			lich.Fame = 8000;
			Mobile other = Added( Shard.Type( "[add Lich" ) );
			// The victim credited with each kill is another Lich and not a player, so none of the
			// three handlers prints anything.
			Assert.Equal( "", Shard.Run( () => { MlMartys.HandleKill( lich, other ); TreasuresOfFelucca.HandleKill( lich, other ); OSI10Anniversary.HandleKill( lich, other ); } ) );
			Assert.Contains( "AoA chance", Shard.Run( () => TreasuresOfFelucca.HandleKill( lich, me ) ) );

			// After the region is registered, both the Owner and the lich stand inside it, and the
			// Felucca handler stays silent.
			new NoArtifactRegion().Register();
			Shard.Type( "[go 920 4420" );
			lich.MoveToWorld( new Point3D( 921, 4420, 0 ), Map.Felucca );
			Assert.Equal( "", Shard.Run( () => TreasuresOfFelucca.HandleKill( lich, me ) ) );

			Shard.Type( "[go 5200 700 0 Trammel" );
			lich.MoveToWorld( new Point3D( 5201, 700, 0 ), Map.Trammel );
			// On Trammel the anniversary handler reports a chance with both at x 5201 and nothing
			// with both at x 5001.
			Assert.Contains( "10th anniversary arty chance", Shard.Run( () => OSI10Anniversary.HandleKill( lich, me ) ) );
			Shard.Type( "[go 5000 700 0 Trammel" );
			lich.MoveToWorld( new Point3D( 5001, 700, 0 ), Map.Trammel );
			Assert.DoesNotContain( "10th anniversary", Shard.Run( () => OSI10Anniversary.HandleKill( lich, me ) ) );
		}

		[Fact]
		public void SummonedBladeAndDemonKnightStayOutOfPlayerFights()
		{
			Mobile blade = Setup( "blade", 1800, "summoneddeathblade" );
			Mobile knight = Added( Shard.Type( "[add SummonedDemonKnight" ) );
			// Logging in as a Player makes the new mobile Host.Current, so the attacks below come
			// from a player rather than the Owner.
			Shard.Type( "[login blade Player" );
			Assert.Contains( "You cannot attack that.", Shard.Type( "[attack " + blade.Serial ) );
			// The 2.5 wait lets time pass after the refused attacks, and full hits afterwards show
			// that neither summon struck the player.
			Assert.Contains( "You cannot attack that.", Shard.Type( "[attack " + knight.Serial, "[wait 2.5" ) );
			Assert.Equal( Host.Current.HitsMax, Host.Current.Hits );
		}
	}
}
