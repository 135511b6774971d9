/*
 * Exercises world hazards and special items by driving the shard with text commands through
 * Shard.Type, which returns the output text that the assertions read. SerialOf pulls a hex serial
 * out of that output, Find turns it back into a live object, and Login switches the acting mobile
 * and sets its hit points and position. Host.Current is the mobile of the latest login, so each
 * "[login" changes who the next commands act for. Each test builds its setup in its own coordinate
 * band, so objects from one test lie away from another's.
 */
using Server;
using Server.Accounting;
using Server.Items;
using Server.Mobiles;
using Xunit;

namespace Scripts.Tests
{
	public class HazardTests
	{
		/// <summary>
		/// Splitting on "added " puts the Nth addition in piece N+1, so index 0 is the first added
		/// object's serial and index 2 the third's; the serial runs to the next space. Asking for
		/// more additions than the output reports throws IndexOutOfRangeException.
		/// </summary>
		private static string SerialOf( string output, int index = 0 ) { return output.Split( "added " )[index + 1].Split( ' ' )[0]; }

		/// <summary>
		/// The serial text is parsed as base 16. The "as T" cast gives null when no entity is found
		/// or it is not a T, and tests use that null to show an item was consumed.
		/// </summary>
		private static T Find<T>( string serial ) where T : class { return World.FindEntity( new Serial( Convert.ToInt32( serial, 16 ) ) ) as T; }

		/// <summary>Logs NAME in (staff when LEVEL is given) at X Y with HITS hit points.</summary>
		private static Mobile Login( string name, int x, int y, int hits, string level = "" )
		{
			// Trim drops the trailing space left when LEVEL is empty, so a player login is sent as
			// "[login NAME".
			Shard.Type( ( "[login " + name + " " + level ).Trim() );
			Mobile m = Host.Current;
			// Raw strength is set to the same number before Hits is assigned; callers pass 200 or
			// 1000 and later compare hits against those figures.
			m.RawStr = hits;
			m.Hits = hits;
			// The move comes after hits are set, so any damage from the destination tile is
			// measured against the full HITS value.
			Shard.Type( "[go " + x + " " + y );
			return m;
		}

		[Fact]
		public void PotionBlastSetsBurnablesAndBarrelsAlight()
		{
			// The blessed game master plants the setup and isn't harmed by the blast it causes.
			Login( "burner", 6000, 100, 100, "GameMaster" ).Blessed = true;
			// Additions come back in order: hay is index 0 and the barrel index 1, both at 6000;
			// the potion, index 2, is added after moving to 6004.
			string o = Shard.Type( "[add BurnableHay", "[add OilBarrel", "[go 6004 100", "[add ExplosionPotion" );
			BaseBurnableItem hay = Find<BaseBurnableItem>( SerialOf( o, 0 ) );
			Item barrel = Find<Item>( SerialOf( o, 1 ) );
			// The potion is thrown at 6001 100, one tile from the hay and the barrel.
			o = Shard.Type( "[use " + SerialOf( o, 2 ), "[target 6001 100 0" );
			Assert.Contains( "The item erupts in flames!", o );
			Assert.Contains( "The oil barrel expels a fury of flame", o );
			Assert.Equal( "Flaming Debris", hay.Name );
			Assert.True( hay.IsBurning );
			Assert.True( barrel.Deleted );
			// The barrel's burst leaves burning oil, looked for within two tiles of 6000.
			Assert.Contains( World.Items.Values, i => i is BurningOil && ( (BurningOil)i ).IsBurning && i.X >= 5998 && i.X <= 6002 );

			// A fresh, unblessed player stands in the oil, and 3.3 seconds gives the burn time to
			// do damage.
			Mobile walker = Login( "burnt", 6001, 100, 100 );
			Shard.Type( "[wait 3.3" );
			Assert.True( walker.Hits < 100 );
		}

		[Fact]
		public void WeaponHitsAndTheftsSetOffExplodingItemsAndBarrels()
		{
			// The attacker gets 200 hit points so the cauldron's 80 to 140 damage, checked below,
			// can't kill it.
			Mobile gm = Login( "striker", 6100, 100, 200, "GameMaster" );
			string o = Shard.Type( "[add ExplodingCauldron", "[go 6105 100", "[add OilBarrel", "[go 6101 100" );
			Item cauldron = Find<Item>( SerialOf( o, 0 ) );
			Shard.Type( "[attack " + cauldron.Serial );
			Assert.True( cauldron.Deleted );
			// A range of 60 to 120 left means the explosion took between 80 and 140 of the 200.
			Assert.InRange( gm.Hits, 200 - 140, 200 - 80 );

			// At 6101 the barrel at 6105 is four tiles off and the attack is refused; from 6104,
			// one tile away, the same attack sets it off.
			Assert.Contains( "No mobile to attack there.", Shard.Type( "[attack " + SerialOf( o, 1 ) ) );
			Assert.Contains( "The oil barrel expels a fury of flame", Shard.Type( "[go 6104 100", "[attack " + SerialOf( o, 1 ) ) );

			// said starts empty so the loop condition can be tested before the first theft
			// attempt.
			string barrel = SerialOf( Shard.Type( "[go 6110 100", "[add OilBarrel" ) ), said = "";
			// Each attempt can fail, so stealing is retried until the output reports the collapse;
			// the cap of 40 ends the loop, and the assertion below then fails.
			for ( int i = 0; i < 40 && !said.Contains( "collapses" ); ++i )
				said = Shard.Type( "[useskill Stealing", "[target " + barrel );
			Assert.Contains( "The oil barrel collapses, spreading forth a stream of flamable liquid", said );
		}

		[Fact]
		public void BossHazardsKillPoisonMuteHurtAndSpawn()
		{
			Login( "boss", 6200, 100, 100, "GameMaster" ).Blessed = true;
			// The death field sits at 6200; the game master steps to 6199 so the monsters added
			// next stand beside it.
			Shard.Type( "[add DeathFields", "[go 6199 100" );
			string o = Shard.Type( "[add Malevolent", "[add BoneHound" );
			Mobile malevolent = Find<Mobile>( SerialOf( o, 0 ) ), hound = Find<Mobile>( SerialOf( o, 1 ) );
			// The short wait lets the field settle before a victim arrives.
			Shard.Type( "[wait 0.2" );
			// The player logs in directly onto the field tile.
			Mobile doomed = Login( "doomed", 6200, 100, 100 );
			Assert.Contains( "Your life escapes you", Shard.Type( "[wait 1.1" ) );
			Assert.False( doomed.Alive );
			// The field is expected to kill the player while the two monsters beside it live.
			Assert.True( malevolent.Alive && hound.Alive );
			// Deleting the monsters keeps them out of the later stages of this test.
			malevolent.Delete();
			hound.Delete();

			// "[login boss" makes the game master current again; the poison column, curse column
			// and nox field go two tiles apart at 6210, 6212 and 6214.
			Shard.Type( "[login boss", "[go 6210 100", "[add PoisonColumn", "[go 6212 100", "[add CurseColumn", "[go 6214 100", "[add tempnoxfield" );
			// The 1000 hit points let damage show without killing; each victim stands on one
			// hazard.
			Mobile poisoned = Login( "columnpoisoned", 6210, 100, 1000 );
			Mobile cursed = Login( "columncursed", 6212, 100, 1000 );
			Mobile noxed = Login( "noxed", 6214, 100, 1000 );
			Shard.Type( "[wait 0.1" );
			Assert.NotNull( poisoned.Poison );
			Assert.True( poisoned.Hits < 1000 );
			// The curse column's effect is read as a weapon mute.
			Assert.True( BaseWeapon.IsMuted( cursed ) );
			Assert.NotNull( noxed.Poison );

			o = Shard.Type( "[login boss", "[go 6220 100", "[add BloodBeastIdol" );
			// The idol is dropped on 6221 and the player logs in onto it, losing 20 to 30 of 100.
			Shard.Type( "[drop " + SerialOf( o ) + " 6221 100" );
			Mobile stepper = Login( "stepper", 6221, 100, 100 );
			Assert.InRange( stepper.Hits, 70, 80 );

			o = Shard.Type( "[login boss", "[go 6230 100", "[add ElfAssassinGate", "[add UnholyEgg" );
			// The game master walks ten tiles off and waits 10.3 seconds for the gate to spawn
			// elves and the egg to hatch.
			Shard.Type( "[go 6240 100", "[wait 10.3" );
			Assert.Contains( World.Mobiles.Values, m => m is DarkAssassinElfFencer || m is DarkElfTrooper || m is DarkAssassinElfArcher );
			Assert.Contains( World.Mobiles.Values, m => m is ExpiringTurkeyMinion );
			// Index 1 is the egg, expected gone after hatching.
			Assert.Null( Find<Item>( SerialOf( o, 1 ) ) );
		}

		[Fact]
		public void TrapsParalyzeBleedAndWoundButSpareStaffAndBlessed()
		{
			// Stun gas, bleed saw and mortal spike traps lie two tiles apart at 6300, 6302 and
			// 6304.
			Shard.Type( "[login trapper GameMaster", "[go 6300 100", "[add StunGasTrap", "[go 6302 100", "[add BleedSawTrap", "[go 6304 100", "[add MortalSpikeTrap" );
			Shard.Type( "[go 6300 100" );
			// Staff walking onto the stun trap are not paralyzed.
			Assert.False( Host.Current.Paralyzed );

			Mobile blessed = Login( "trapblessed", 6290, 100, 100 );
			blessed.Blessed = true;
			Shard.Type( "[go 6300 100" );
			// A blessed player walking on is also spared.
			Assert.False( blessed.Paralyzed );

			Mobile victim = Login( "trapped", 6290, 100, 100 );
			Shard.Type( "[go 6300 100" );
			Assert.True( victim.Paralyzed );
			// The paralysis lasts under 4.1 seconds.
			Shard.Type( "[wait 4.1" );
			Assert.False( victim.Paralyzed );

			Assert.Contains( "You are bleeding!", Shard.Type( "[go 6302 100", "[wait 0.1" ) );
			// The saw takes 5 to 15 of the 100 hit points.
			Assert.InRange( victim.Hits, 85, 95 );
			Assert.True( BleedAttack.IsBleeding( victim ) );

			Mobile other = Login( "spiked", 6280, 100, 100 );
			// MoveToWorld places this mobile on the spike tile without a command, so Host.Current
			// stays on it until the next login.
			other.MoveToWorld( new Point3D( 6304, 100, 0 ), Map.Felucca );
			// The trapped player walks onto the spikes; the assertion expects both it and the
			// mobile already there to be wounded.
			Shard.Type( "[login trapped", "[go 6304 100", "[wait 0.1" );
			Assert.True( MortalStrike.IsWounded( victim ) && MortalStrike.IsWounded( other ) );
			Assert.True( other.Hits < 100 );
		}

		[Fact]
		public void FloorPickupsHealWithinOneTileAndStayWhenTheStatIsFull()
		{
			Shard.Type( "[login floor GameMaster", "[go 6400 100" );
			// Health potion, mana potion, health vial and antidote sit ten tiles apart; the game
			// master ends at 6390, out of their reach.
			string o = Shard.Type( "[add HealthPotion", "[go 6410 100", "[add ManaPotion", "[go 6420 100", "[add HealthVial", "[go 6430 100", "[add Antidote", "[go 6390 100" );
			// Logging in at 6400 105 puts the player five tiles from the health potion, too far to
			// pick it up.
			Mobile m = Login( "drinker", 6400, 105, 100 );
			m.Hits = 20;
			// 6401 101 is one tile diagonally from the potion, close enough to drink it: 20 hits
			// go to the full 100 and the potion is used up.
			Assert.Contains( "Your hit points have been recovered", Shard.Type( "[go 6401 101" ) );
			Assert.Equal( 100, m.Hits );
			Assert.Null( Find<Item>( SerialOf( o, 0 ) ) );

			Shard.Type( "[go 6411 101" );
			// With mana full the mana potion, one tile away, is left on the floor.
			Assert.False( Find<Item>( SerialOf( o, 1 ) ).Deleted );

			m.Hits = 20;
			Shard.Type( "[go 6420 99" );
			// The vial adds 5: 20 becomes 25.
			Assert.Equal( 25, m.Hits );

			m.ApplyPoison( m, Poison.Lesser );
			Shard.Type( "[go 6430 101" );
			Assert.Null( m.Poison );
			// The antidote cures the lesser poison and is consumed.
			Assert.Null( Find<Item>( SerialOf( o, 3 ) ) );
		}

		[Fact]
		public void ConsumablesGrantASkillDyeHairAndFreeAFerret()
		{
			Mobile gm = Login( "consumer", 6500, 100, 100, "GameMaster" );
			// Additions are two minds (indices 0 and 1), the dye (2) and the ferret (3).
			string o = Shard.Type( "[add AnguimentisMind", "[add AnguimentisMind", "[add MelsHairDye", "[add ImprisonedFerret" );
			Assert.Contains( "You feel knowledgeable", Shard.Type( "[use " + SerialOf( o, 0 ) ) );
			Assert.Single( gm.SkillMods );
			// The single skill mod holds its skill at 100.0.
			Assert.Equal( 100.0, gm.Skills[gm.SkillMods[0].Skill].Value );
			// The second mind is refused while the first one's mod is active.
			Assert.Contains( "You cannot gain another skill until this one expires", Shard.Type( "[use " + SerialOf( o, 1 ) ) );
			// The effect lasts under 20.2 seconds, after which the mod list is empty.
			Assert.Contains( "The mind's effect wears off", Shard.Type( "[wait 20.2" ) );
			Assert.Empty( gm.SkillMods );

			Item dye = Find<Item>( SerialOf( o, 2 ) );
			Shard.Type( "[use " + dye.Serial );
			// Hair takes the dye's hue and the dye is consumed.
			Assert.Equal( dye.Hue, gm.HairHue );
			Assert.True( dye.Deleted );

			Shard.Type( "[use " + SerialOf( o, 3 ) );
			// The ferret comes out bonded and controlled by the user.
			Assert.Contains( World.Mobiles.Values, m => m is HolyFerret && ( (HolyFerret)m ).ControlMaster == gm && ( (HolyFerret)m ).IsBonded );
		}

		[Fact]
		public void HarvestNodesGiveReagentsByMapAndRace()
		{
			Mobile gm = Login( "harvester", 6600, 100, 100, "GameMaster" );
			// Bloodmoss is index 0 at 6600, garlic index 1 at 6610 in Trammel, and the gravestone
			// index 2 at 6620 in Felucca.
			string o = Shard.Type( "[add BloodMossPlant", "[go 6610 100 0 Trammel", "[add GarlicPlant", "[go 6620 100 0 Felucca", "[add GraveDustGravestoneEast" );
			// Used from two tiles away the plant answers with a cliloc message; from one tile at
			// 6601 the harvest succeeds.
			Assert.Contains( "#1019045", Shard.Type( "[go 6602 100", "[use " + SerialOf( o, 0 ) ) );
			Shard.Type( "[go 6601 100", "[use " + SerialOf( o, 0 ) );
			// The harvest gives 10 bloodmoss and removes the plant.
			Assert.Equal( 10, gm.Backpack.GetAmount( typeof( Bloodmoss ) ) );
			Assert.Null( Find<Item>( SerialOf( o, 0 ) ) );

			Shard.Type( "[go 6610 100 0 Trammel", "[use " + SerialOf( o, 1 ) );
			// The Trammel garlic gives 8.
			Assert.Equal( 8, gm.Backpack.GetAmount( typeof( Garlic ) ) );

			int karma = gm.Karma;
			Shard.Type( "[go 6620 100 0 Felucca", "[use " + SerialOf( o, 2 ) );
			// The gravestone costs 150 karma and gives 10 grave dust.
			Assert.Equal( karma - 150, gm.Karma );
			Assert.Equal( 10, gm.Backpack.GetAmount( typeof( GraveDust ) ) );
		}

		[Fact]
		public void CleanupStoneDeletesEveryMatchingItemForOwnersOnly()
		{
			Shard.Type( "[login cleaner GameMaster", "[go 6700 100" );
			// Index 0 is the stone and indices 1 to 3 are three items of one type; the last gets
			// hue 5 so it differs from the other two.
			string o = Shard.Type( "[add advcleanupstone", "[add UseDelayTestItem3", "[add UseDelayTestItem3", "[add UseDelayTestItem3" );
			Find<Item>( SerialOf( o, 3 ) ).Hue = 5;
			// A game master is refused because only the owner may use the stone.
			Assert.Contains( "Only owner can invoke this", Shard.Type( "[use " + SerialOf( o, 0 ) ) );
			// Every hue-0 item of this type in the world is named "marked" so the check below
			// covers all of them, not just this test's.
			foreach ( Item i in World.Items.Values.Where( i => i is UseDelayTestItem3 && i.Hue == 0 ).ToList() )
				i.Name = "marked";
			// The arguments are built from the old o before it is reassigned, so index 0 is still
			// the stone and index 1 the target item.
			o = Shard.Type( "[login owner Owner", "[go 6700 100", "[use " + SerialOf( o, 0 ), "[target " + SerialOf( o, 1 ) );
			Assert.Matches( "[0-9]+ Objects out of [0-9]+ of that type have been deleted", o );
			Assert.DoesNotContain( World.Items.Values, i => i is UseDelayTestItem3 && i.Name == "marked" && !i.Deleted );
			// The hue-5 copy is expected to survive, so a match needs more than the type alone.
			Assert.Contains( World.Items.Values, i => i is UseDelayTestItem3 && i.Hue == 5 );
		}

		[Fact]
		public void ClearBackpackStoneWorksOnlyOnTestCenter()
		{
			Mobile gm = Login( "clearer", 6800, 100, 100, "GameMaster" );
			string o = Shard.Type( "[add clearbackpackstone", "[add Gold 1234", "[add Bandage 3" );
			Assert.Contains( "This item can only be used on test center", Shard.Type( "[use " + SerialOf( o ) ) );
			// While refused, the backpack still holds the gold and bandage stacks.
			Assert.Equal( 2, gm.Backpack.Items.Count );
			Core.Testcenter = true;
			// The finally block sets the static Testcenter flag back to false even when the
			// assertion throws, so later tests see it off.
			try { Assert.Contains( "Backpack Cleared", Shard.Type( "[use " + SerialOf( o ) ) ); }
			finally { Core.Testcenter = false; }
			Assert.Empty( gm.Backpack.Items );
		}

		[Fact]
		public void BanStickBansAndDisconnectsThePlayerItHits()
		{
			Mobile banned = Login( "banned", 6901, 100, 100 );
			Mobile kicked = Login( "kicked", 6899, 100, 100 );
			// The administrator stands one tile from each of the two players.
			Mobile gm = Login( "banner", 6900, 100, 100, "Administrator" );
			string stick = SerialOf( Shard.Type( "[add banstick" ) );
			// HitBan 100 sets the ban chance on a hit to 100 before the stick is equipped.
			Shard.Type( "[props " + stick + " HitBan 100", "[equip " + stick );
			string o = Shard.Type( "[attack " + banned.Serial );
			Assert.Contains( "Ban duration for banned", o );
			Assert.Contains( "[banned] disconnected", o );
			// The reply answers the ban-duration gump; the account is then expected to be banned
			// for TimeSpan.MaxValue.
			Shard.Type( "[reply 1" );
			Account acct = (Account)Accounts.GetAccount( "banned" );
			Assert.True( acct.Banned );
			Assert.Equal( TimeSpan.MaxValue, acct.BanDuration );
			Assert.Contains( "Login refused", Shard.Type( "[login banned" ) );
			// The refused login leaves the administrator current.
			Assert.Equal( gm, Host.Current );

			// Banning is turned off and disconnecting turned to 100, so the second player is
			// kicked but not banned.
			Shard.Type( "[props " + stick + " HitBan 0", "[props " + stick + " HitDisconnect 100" );
			o = Shard.Type( "[attack " + kicked.Serial );
			Assert.Contains( "[kicked] disconnected", o );
			Assert.False( ( (Account)Accounts.GetAccount( "kicked" ) ).Banned );

			Mobile gone = Login( "gone", 6900, 101, 100 );
			// The third player is logged out before the hit; the account is still expected to be
			// banned.
			Shard.Type( "[logout", "[login banner", "[props " + stick + " HitBan 100", "[attack " + gone.Serial );
			Assert.True( ( (Account)Accounts.GetAccount( "gone" ) ).Banned );
		}

		[Fact]
		public void UseDelayRefusesASecondUseWithinTenSeconds()
		{
			Shard.Type( "[login delayer GameMaster", "[go 7000 100" );
			string item = SerialOf( Shard.Type( "[add UseDelayTestItem1" ) );
			Assert.Contains( "You use UseDelayTestItem1", Shard.Type( "[use " + item ) );
			Assert.Contains( "You must wait to use this again", Shard.Type( "[use " + item ) );
			// The cleanup command doesn't end a delay that is still running.
			Assert.Contains( "Use Delay System Cleanup Complete", Shard.Type( "[udscleanup" ) );
			// Nine seconds after the use it is still refused; 1.1 seconds more, past ten, it is
			// allowed.
			Assert.Contains( "You must wait to use this again", Shard.Type( "[wait 9", "[use " + item ) );
			Assert.Contains( "You use UseDelayTestItem1", Shard.Type( "[wait 1.1", "[use " + item ) );
		}

		[Fact]
		public void LinkedPillarsGiveThePrizeAndReset()
		{
			Mobile gm = Login( "pillars", 7100, 100, 100, "GameMaster" );
			string o = Shard.Type( "[add LinkedPillarController", "[add LinkedPillar", "[add LinkedPillar", "[add Bandage 2" );
			string ctrl = SerialOf( o, 0 ), p1 = SerialOf( o, 1 ), p2 = SerialOf( o, 2 ), bandage = SerialOf( o, 3 );
			// The controller needs two pillars, gives Gold and switches pillars off two seconds
			// after completion.
			Shard.Type( "[props " + ctrl + " totalpillars 2", "[props " + ctrl + " giveitem Gold", "[props " + ctrl + " DeactivateTime 00:00:02" );
			foreach ( string p in new[] { p1, p2 } )
				Shard.Type( "[props " + p + " requireditem Bandage", "[props " + p + " requireditemname a bandage", "[props " + p + " controller " + ctrl );
			// The bandage stack holds 2: each pillar takes one, so the stack is gone once both are
			// active.
			Shard.Type( "[use " + p1, "[target " + bandage );
			Assert.True( Find<LinkedPillar>( p1 ).active );
			Assert.Contains( "This has already been activated", Shard.Type( "[use " + p1 ) );
			Assert.Contains( "You have activated the last pillar and received your prize!", Shard.Type( "[use " + p2, "[target " + bandage ) );
			Assert.NotNull( gm.Backpack.FindItemByType( typeof( Gold ) ) );
			Assert.Null( Find<Item>( bandage ) );
			// Waiting past the two-second DeactivateTime resets both pillars.
			Shard.Type( "[wait 2.2" );
			Assert.False( Find<LinkedPillar>( p1 ).active || Find<LinkedPillar>( p2 ).active );

			string dir = Directory.CreateTempSubdirectory( "shard-pillars" ).FullName;
			// A separate program runs in a fresh directory, where the commands expect the
			// controller, pillar and bandage at serials 0x40000002 to 0x40000004. The hour-long
			// DeactivateTime keeps the timer from resetting the pillar before the save.
			Shard.Program( dir, "[add LinkedPillarController", "[add LinkedPillar", "[add Bandage", "[props 0x40000002 totalpillars 1", "[props 0x40000002 giveitem Gold",
				"[props 0x40000002 DeactivateTime 01:00:00", "[props 0x40000003 requireditem Bandage", "[props 0x40000003 controller 0x40000002", "[use 0x40000003", "[target 0x40000004", "[save" );
			// A second run loads the saved world, and the pillar reads inactive after the reload.
			Assert.Contains( "active = False", Shard.Program( dir, "[props 0x40000003" ) );
		}

		[Fact]
		public void MysteriousOrbAsksItsRiddleAndTakesAPromptAnswer()
		{
			Shard.Type( "[login orb GameMaster", "[go 7200 100" );
			// The inner call adds the orb and the outer call uses it, which shows the riddle and
			// opens a prompt.
			string o = Shard.Type( "[use " + SerialOf( Shard.Type( "[add mysteriousorb" ) ) );
			Assert.Contains( "Second in Aqua, but reverse.", o );
			Assert.Contains( "prompt request", o );
			Assert.Contains( "[orb] ....", Shard.Type( "[prompt the answer" ) );
			// The answer uses up the prompt, so a second answer finds none pending.
			Assert.Contains( "No prompt is pending.", Shard.Type( "[prompt again" ) );
		}

		[Fact]
		public void AntidoteLiftsACurseColumnsMuteAndLoweredStats()
		{
			// The player logs in on 2200 2005, the tile where the curse column is placed next.
			Mobile m = Login( "antidotecursed", 2200, 2005, 100 );
			// The game master places the antidote at 2200 2000, the column under the player, walks
			// off, and switches back to the player; 0.1 seconds lets the column act.
			Shard.Type( "[login curer GameMaster", "[go 2200 2000", "[add Antidote", "[go 2200 2005", "[add CurseColumn", "[go 2230 2030", "[login antidotecursed", "[wait 0.1" );
			// An extra lowered-strength mod is added so the cure is seen clearing stat mods as
			// well as the mute.
			m.AddStatMod( new StatMod( StatType.Str, "lowered", -10, TimeSpan.Zero ) );
			Assert.Contains( "You are silenced", Shard.Type( "[cast Sleep" ) );
			// 2201 2001 is one tile from the antidote, so it is picked up and cures.
			Assert.Contains( "You have been cured", Shard.Type( "[go 2201 2001" ) );
			Assert.Empty( m.StatMods );
			// The spell's words of power show casting is possible again.
			Assert.Contains( "In Vas Xen Zu", Shard.Type( "[cast Sleep" ) );
		}

		[Fact]
		public void BloodBeastIdolCarriedToTrammelHarmsItsCarrierThere()
		{
			Mobile m = Login( "carrier", 2400, 2000, 100, "GameMaster" );
			Shard.Type( "[go 2400 2000 0 Trammel" );
			// The idol is added while the game master stands in Trammel, and 0.1 seconds is enough
			// for it to cause harm.
			string idol = SerialOf( Shard.Type( "[add BloodBeastIdol", "[wait 0.1" ) );
			Assert.True( m.Hits < 100 );
			Assert.Contains( "Map = Trammel", Shard.Type( "[props " + idol ) );
		}
	}
}
