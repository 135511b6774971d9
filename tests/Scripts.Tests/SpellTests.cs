/*
 * Casts spells in the shared shard from a GameMaster player standing on row 3900 at its own x,
 * against a DeathSpawnSkeleton added beside it. Each test checks the spell words, the target's
 * state, the reagent and mana spent, or the refusal message. [wait advances the shard's timers so
 * that casts finish and timed effects end. Added turns the hex serial printed by [add into the
 * live Mobile, so tests can read and change it directly.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Server.Spells;
using Xunit;

namespace Scripts.Tests
{
	public class SpellTests
	{
		private static Mobile Added( string output ) { return World.FindMobile( new Serial( Convert.ToInt32( output.Split( "added " )[1].Split( ' ' )[0], 16 ) ) ); }

		/// <summary>Logs in a fresh caster at its own spot and adds a skeleton beside it.</summary>
		private static Mobile Setup( string name, int x, out Mobile skeleton )
		{
			skeleton = Added( Shard.Type( "[login " + name + " GameMaster", "[go " + x + " 3900", "[add DeathSpawnSkeleton" ) );
			return Host.Current;
		}

		[Fact]
		public void SleepFreezesHarmableMobilesUntilTheyWake()
		{
			Mobile me = Setup( "sleeper", 3910, out Mobile sk );
			// The cast uses up the single SulfurousAsh and 4 mana; only the skeleton is frozen,
			// not the caster.
			string output = Shard.Type( "[add SulfurousAsh", "[cast Sleep", "[wait 1.7" );
			Assert.Contains( "In Vas Xen Zu", output );
			Assert.Contains( "a skeleton: Zzz", output );
			Assert.True( sk.Frozen );
			Assert.False( me.Frozen );
			Assert.Equal( 0, me.Backpack.GetAmount( typeof( SulfurousAsh ) ) );
			Assert.Equal( me.ManaMax - 4, me.Mana );
			// After 6.5 more seconds the sleep has worn off.
			Shard.Type( "[wait 6.5" );
			Assert.False( sk.Frozen );
		}

		[Fact]
		public void DeathRaisesThreeSkeletonsAndLeavesAGreyCorpse()
		{
			Setup( "reaper", 3950, out Mobile sk );
			Point3D spot = sk.Location;
			Shard.Type( "[add SulfurousAsh", "[cast death " + sk.Serial, "[wait 2.2" );
			Assert.False( sk.Alive );
			// Three new skeletons stand on the dead one's spot, and its corpse has hue 2400.
			Assert.Equal( 3, World.Mobiles.Values.Count( m => m is DeathSpawnSkeleton && m != sk && !m.Deleted && m.Location == spot ) );
			Assert.Contains( World.Items.Values, i => i is Corpse && ( (Corpse)i ).Owner == sk && i.Hue == 2400 );

			// A DeathSpawn is deleted by the spell and leaves no corpse.
			Mobile undamageable = Added( Shard.Type( "[add DeathSpawn" ) );
			Shard.Type( "[add SulfurousAsh", "[cast death " + undamageable.Serial, "[wait 2.2" );
			Assert.True( undamageable.Deleted );
			Assert.DoesNotContain( World.Items.Values, i => i is Corpse && ( (Corpse)i ).Owner == undamageable );
		}

		[Fact]
		public void MissilesGrowAndDrawTheCasterToAFleeingTarget()
		{
			Mobile me = Setup( "spammer", 3990, out Mobile sk );
			( (BaseCreature)sk ).SetHits( 5000 );
			Shard.Type( "[add SulfurousAsh", "[cast noobmaspamspell " + sk.Serial, "[wait 7.5" );
			Assert.True( sk.Hits < 5000 );
			// Moving the target to another map while missiles fly draws the caster to its location
			// and onto that map.
			sk.MoveToWorld( new Point3D( 3000, 3000, 0 ), Map.Trammel );
			Shard.Type( "[wait 0.3" );
			Assert.Equal( sk.Location, me.Location );
			Assert.Equal( Map.Trammel, me.Map );
			sk.Kill();
		}

		[Fact]
		public void DragonBallDealsEnergyDamageByBushido()
		{
			Mobile me = Setup( "samurai", 4030, out Mobile sk );
			// With intelligence, mana and a Broadsword set, one cast costs 20 mana (100 to 80).
			me.RawInt = 100;
			me.Mana = 100;
			me.AddItem( new Broadsword() );
			( (BaseCreature)sk ).SetHits( 500 );
			Shard.Type( "[setskill Bushido 100", "[cast DragonBall " + sk.Serial, "[wait 1.3" );
			Assert.True( sk.Hits < sk.HitsMax );
			Assert.Equal( 80, me.Mana );

			sk.Hits = sk.HitsMax;
			// At 13 tiles east the cast is refused with no damage and no mana spent.
			sk.MoveToWorld( new Point3D( me.X + 13, me.Y, 0 ), me.Map );
			Assert.Contains( "#500446", Shard.Type( "[cast DragonBall " + sk.Serial, "[wait 1.3" ) );
			Assert.Equal( sk.HitsMax, sk.Hits );
			Assert.Equal( 80, me.Mana );
		}

		[Fact]
		public void CastsAreRefusedWithoutReagentWhenMutedOrOnTheBlessed()
		{
			Mobile me = Setup( "castrefused", 4070, out Mobile sk );
			// With no reagent in the pack, both spells are refused with the same message.
			Assert.Contains( "#502630", Shard.Type( "[cast Sleep", "[wait 0.7" ) );
			Assert.False( sk.Frozen );
			Assert.Contains( "#502630", Shard.Type( "[cast death " + sk.Serial, "[wait 2.2" ) );
			Assert.True( sk.Alive );

			// A blessed target gets its own message even without a reagent, so that check comes
			// first.
			sk.Blessed = true;
			Assert.Contains( "You cannot strike down the invulnerable", Shard.Type( "[cast death " + sk.Serial, "[wait 2.2" ) );
			Assert.True( sk.Alive );

			// While muted, a cast speaks no words and leaves no spell set.
			Spell.Mute( me, 5 );
			Assert.DoesNotContain( "In Vas Corp", Shard.Type( "[cast death " + sk.Serial ) );
			Assert.Null( me.Spell );
		}

		[Fact]
		public void DragonBallNeedsAMeleeWeaponInHand()
		{
			Mobile me = Setup( "unarmed", 4110, out Mobile sk );
			Shard.Type( "[setskill Bushido 100" );
			// Bare hands, a bow and a shield each fail the weapon check.
			Assert.Contains( "#1063097", Shard.Type( "[cast DragonBall " + sk.Serial ) );
			Item bow = new Bow();
			me.AddItem( bow );
			Assert.Contains( "#1063097", Shard.Type( "[cast DragonBall " + sk.Serial ) );
			bow.Delete();
			me.AddItem( new WoodenKiteShield() );
			Assert.Contains( "#1063097", Shard.Type( "[cast DragonBall " + sk.Serial ) );
			Assert.Null( me.Spell );
		}

		[Fact]
		public void DeathIsRefusedOutOfRangeOrOnAnotherMap()
		{
			// The skeleton is added at x 2040, then the caster moves to x 2000, 40 tiles away.
			Mobile sk = Added( Shard.Type( "[login ranger GameMaster", "[go 2040 2000", "[add DeathSpawnSkeleton", "[go 2000 2000" ) );
			Assert.Contains( "#500446", Shard.Type( "[cast death " + sk.Serial, "[wait 2.2" ) );
			// Adjacent but on Trammel the cast is still refused; on Felucca, with a reagent, the
			// skeleton dies.
			sk.MoveToWorld( new Point3D( 2001, 2000, 0 ), Map.Trammel );
			Assert.Contains( "#500446", Shard.Type( "[cast death " + sk.Serial, "[wait 2.2" ) );
			Assert.True( sk.Alive );
			sk.MoveToWorld( new Point3D( 2001, 2000, 0 ), Map.Felucca );
			Shard.Type( "[add SulfurousAsh", "[cast death " + sk.Serial, "[wait 2.2" );
			Assert.False( sk.Alive );
		}
	}
}
