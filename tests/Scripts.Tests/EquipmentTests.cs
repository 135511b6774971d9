/*
 * Checks weapon enhancers, random magic resource loot, recipe crafting, peerless recipe bags,
 * artifact properties and the artifact roulette, acting as GameMaster characters through
 * Shard.Type. Serial pulls the hex serial out of each [add output, and Find turns that text back
 * into the live entity through World.FindEntity. Setup adds a weapon holding masterpiece points
 * plus one enhancer, and Empower applies the enhancer with [use then [target. Roulette places a
 * wheel that the roulette tests and ArtifactWins stake items on. Random outcomes are checked over
 * many trials, with ranges or counts asserted instead of single results.
 */
using Server;
using Server.Items;
using Xunit;

namespace Scripts.Tests
{
	public class EquipmentTests
	{
		/// <summary>
		/// The token after the first "added " is the new entity's serial, as hex text.
		/// </summary>
		private static string Serial( string output ) { return output.Split( "added " )[1].Split( ' ' )[0]; }

		private static T Find<T>( string serial ) where T : class
		{
			// The text is parsed as base 16. An entity of another type yields null through the as
			// cast.
			return World.FindEntity( new Serial( Convert.ToInt32( serial, 16 ) ) ) as T;
		}

		/// <summary>Adds a weapon of TYPE with POINTS masterpiece points and an enhancer of KIND; returns both serials.</summary>
		private static (string Weapon, string Enhancer) Setup( string type, int points, string kind )
		{
			// Added items land in the character's backpack, which is where the enhancers must be
			// used from.
			string w = Serial( Shard.Type( "[add " + type ) );
			Shard.Type( "[props " + w + " MasterPiecePoints " + points );
			return (w, Serial( Shard.Type( "[add " + kind ) ));
		}

		/// <summary>
		/// Uses the enhancer, which asks for a target, then targets the weapon, and returns both
		/// outputs joined.
		/// </summary>
		private static string Empower( (string Weapon, string Enhancer) s ) { return Shard.Type( "[use " + s.Enhancer, "[target " + s.Weapon ); }

		[Fact]
		public void EnhancerRaisesDamageAndSpendsAPoint()
		{
			Shard.Type( "[login enhancer GameMaster" );
			string sword = Serial( Shard.Type( "[add Longsword" ) );
			// Giving props a name and a value sets the property and prints it back.
			Assert.Contains( "MasterPiecePoints = 3", Shard.Type( "[props " + sword + " MasterPiecePoints 3" ) );
			// A stack of two powders. One use spends one powder from the stack and one of the
			// sword's three points.
			string powder = Serial( Shard.Type( "[add LesserDetriment 2" ) );
			Assert.Contains( "Empower which weapon?", Shard.Type( "[use " + powder ) );
			Assert.Contains( "Your weapon will now do more damage", Shard.Type( "[target " + sword ) );
			string props = Shard.Type( "[props " + sword );
			Assert.Contains( "Attributes = WeaponDamage 1", props );
			Assert.Contains( "MasterPiecePoints = 2", props );
			Assert.Equal( 1, Find<Item>( powder ).Amount );
		}

		[Fact]
		public void EnhancersRefuseAndCap()
		{
			Shard.Type( "[login refusals GameMaster" );
			var poor = Setup( "Longsword", 0, "LesserDetriment" );
			// With zero points the powder refuses before any attribute changes.
			Assert.Contains( "You either don't have enough points or the item is not a Masterpiece", Empower( poor ) );
			// Targeting the enhancer itself instead of a weapon is refused.
			Assert.Contains( "That cannot be empowered", Shard.Type( "[use " + poor.Enhancer, "[target " + poor.Enhancer ) );

			var capped = Setup( "Longsword", 5, "LesserDetriment" );
			// With WeaponDamage already at 50 the powder refuses, and the points stay at 5.
			Find<BaseWeapon>( capped.Weapon ).Attributes.WeaponDamage = 50;
			Assert.Contains( "That item has reached the maximum damage increase allowed", Empower( capped ) );
			Assert.Equal( 5, Find<BaseWeapon>( capped.Weapon ).MasterPiecePoints );

			var frost = Setup( "Bow", 5, "PiercingFrostbite" );
			// With Velocity already set on the bow, the frostbite adds no cold area.
			Find<BaseWeapon>( frost.Weapon ).WeaponAttributes.Velocity = 10;
			Assert.DoesNotContain( "blistering cold", Empower( frost ) );
			Assert.Equal( 0, Find<BaseWeapon>( frost.Weapon ).WeaponAttributes.HitColdArea );

			// Each enhancer here needs a weapon class: two-handed for MassOfSymmetry, ranged for
			// VelocitysMark and HerbsOfConservation.
			Assert.Contains( "This property can only be applied to two-handed weapons", Empower( Setup( "Longsword", 9, "MassOfSymmetry" ) ) );
			Assert.Contains( "Your weapon balances perfectly in your hand", Empower( Setup( "Halberd", 9, "MassOfSymmetry" ) ) );
			Assert.Contains( "not a ranged weapon", Empower( Setup( "Longsword", 9, "VelocitysMark" ) ) );
			Assert.Contains( "not a ranged weapon", Empower( Setup( "Longsword", 9, "HerbsOfConservation" ) ) );
			Assert.Contains( "Your weapon will now use less arrows", Empower( Setup( "Bow", 9, "HerbsOfConservation" ) ) );

			string elsewhere = Serial( Shard.Type( "[add LesserDetriment" ) );
			// Once moved to the ground outside the backpack, the enhancer is refused with a
			// localized message number.
			Find<Item>( elsewhere ).MoveToWorld( Host.Current.Location, Host.Current.Map );
			Assert.Contains( "#1060640", Shard.Type( "[use " + elsewhere ) );
		}

		[Fact]
		public void EnhancersSetSlayerSkillsElementsAndBlessing()
		{
			Shard.Type( "[login kinds GameMaster" );
			var totem = Setup( "Longsword", 20, "TotemOfEradication" );
			TotemOfEradication t = Find<TotemOfEradication>( totem.Enhancer );
			// With dmg1 set to 1 before use, the totem gives Orc slaying, and the use costs 15
			// points, from 20 down to 5.
			t.dmg1 = 1;
			Assert.Contains( "slay Orc", Empower( totem ) );
			Assert.Equal( SlayerName.OrcSlaying, Find<BaseWeapon>( totem.Weapon ).Slayer );
			Assert.Equal( 5, Find<BaseWeapon>( totem.Weapon ).MasterPiecePoints );

			var scroll = Setup( "Longsword", 20, "ScrollOfKnowledge" );
			Assert.Contains( "increases your knowledge in", Empower( scroll ) );
			// The skill is chosen at random, so the test only checks that some skill bonus was
			// set.
			Assert.False( Find<BaseWeapon>( scroll.Weapon ).SkillBonuses.ToString() == "(none)" );

			var orb = Setup( "Longsword", 20, "OrbOfElements" );
			// With dmg1 at 1 the orb gives fire, making all of the weapon's elemental damage fire.
			Find<OrbOfElements>( orb.Enhancer ).dmg1 = 1;
			Assert.Contains( "Your weapon will now inflict Fire damage", Empower( orb ) );
			Assert.Equal( "Fire 100", Find<BaseWeapon>( orb.Weapon ).AosElementDamages.ToString() );

			var tome = Setup( "Longsword", 20, "TomeOfBlessing" );
			Assert.Contains( "blessed", Empower( tome ) );
			Assert.Equal( LootType.Blessed, Find<Item>( tome.Weapon ).LootType );
		}

		[Fact]
		public void DesertQuakeRefusesOnlyWhenAllThreeAreApplied()
		{
			Shard.Type( "[login quake GameMaster" );
			var one = Setup( "Longsword", 40, "DesertQuake" );
			// Fire area is preset to 60, so two of the three areas are missing. The quake sets
			// physical area to 100 and energy area to 20, and fire keeps its 60.
			Find<BaseWeapon>( one.Weapon ).WeaponAttributes.HitFireArea = 60;
			Assert.Contains( "Earthquake", Empower( one ) );
			AosWeaponAttributes a = Find<BaseWeapon>( one.Weapon ).WeaponAttributes;
			Assert.Equal( (100, 60, 20), (a.HitPhysicalArea, a.HitFireArea, a.HitEnergyArea) );
			string again = Serial( Shard.Type( "[add DesertQuake" ) );
			// Once all three are set, a second quake is refused. The points show a single charge:
			// 40 minus 15 leaves 25.
			Assert.Contains( "could not withstand anymore", Shard.Type( "[use " + again, "[target " + one.Weapon ) );
			Assert.Equal( 25, Find<BaseWeapon>( one.Weapon ).MasterPiecePoints );
		}

		[Fact]
		public void MagicResourceTablesGiveTheirItemsAndAmounts()
		{
			// Each table maps every type its generator may give to the largest amount that type
			// may come in.
			Dictionary<Type, int> rare = new Dictionary<Type, int>
			{
				{ typeof( MagesMind ), 2 }, { typeof( MagesWrath ), 2 }, { typeof( MagesPower ), 2 }, { typeof( MagesRest ), 2 }, { typeof( GuidingLight ), 1 },
				{ typeof( SpellcastersWeaponry ), 1 }, { typeof( ScrollOfLesserKnowledge ), 1 }, { typeof( ScrollOfKnowledge ), 1 }, { typeof( ScrollOfGreaterKnowledge ), 1 },
				{ typeof( TotemOfEradication ), 1 }, { typeof( ChunkOfMyridium ), 1 }, { typeof( ReflectiveStance ), 2 }, { typeof( OrbsOfPower ), 2 },
				{ typeof( PowderOfAgility ), 2 }, { typeof( EssenceOfStamina ), 1 }, { typeof( EssenceOfRejuvenation ), 1 }, { typeof( MagesRegeneration ), 1 }, { typeof( MagicPowder ), 2 }
			};
			Dictionary<Type, int> uncommon = new Dictionary<Type, int>
			{
				{ typeof( CapturedDarkSoul ), 5 }, { typeof( CapturedMageSoul ), 5 }, { typeof( CapturedLightSoul ), 5 }, { typeof( ConflagrantArrow ), 5 },
				{ typeof( RagingThunderstorm ), 5 }, { typeof( BlazingInferno ), 5 }, { typeof( PiercingFrostbite ), 5 }, { typeof( SpeedPearls ), 5 },
				{ typeof( EtherealShielding ), 2 }, { typeof( EtherealWeaponry ), 2 }, { typeof( ScalesOfBalance ), 1 }, { typeof( OrbOfElements ), 1 },
				{ typeof( MagesWisdom ), 2 }, { typeof( HealthyPearls ), 2 }, { typeof( HerbsOfStamina ), 2 }, { typeof( PotionOfRepair ), 5 },
				{ typeof( EssenceOfDispelling ), 5 }, { typeof( ReagentPowder ), 4 }
			};
			// The two generators run through the same loop, each paired with its table in a tuple
			// array.
			foreach ( (Func<Item> generate, Dictionary<Type, int> table) in new[] { ( (Func<Item>)RandomRareMResources.Generate, rare ), ( RandomUncommonMResources.Generate, uncommon ) } )
			{
				HashSet<Type> seen = new HashSet<Type>();
				// Each draw must be a type in the table (any other type throws from the indexer)
				// with an amount from 1 to that type's bound. After 500 draws every type in the
				// table must have appeared.
				for ( int i = 0; i < 500; ++i )
				{
					Item item = generate();
					Assert.InRange( item.Amount, 1, table[item.GetType()] );
					seen.Add( item.GetType() );
					// Each item is deleted after it is checked, so the draws do not pile up in the
					// world.
					item.Delete();
				}
				Assert.Equal( table.Count, seen.Count );
			}

			Shard.Type( "[login hunter GameMaster", "[go 4300 300" );
			string boss = Serial( Shard.Type( "[add DreadHorn" ) );
			// The kill output names the corpse after "corpse "; the trailing period and newline
			// are trimmed off the serial.
			string corpse = Shard.Type( "[kill " + boss ).Split( "corpse " )[1].TrimEnd( '.', '\n' );
			string contents = Shard.Type( "[use " + corpse );
			Container c = Find<Container>( corpse );
			// At least six of the boss corpse's items come from one of the two tables.
			Assert.True( c.Items.Count( i => rare.ContainsKey( i.GetType() ) || uncommon.ContainsKey( i.GetType() ) ) >= 6 );
			Assert.Contains( "\"Dread Horn's corpse\" holds", contents );
		}

		[Fact]
		public void RecipeCraftsWithSkillsAndIngots()
		{
			Shard.Type( "[login crafter GameMaster" );
			string recipe = Serial( Shard.Type( "[add TestRecipe" ) );
			// The recipe's gump lists the skills needed, the ingot cost and the success chance.
			// Reply 1 crafts and reply 2 declines.
			string gump = Shard.Type( "[use " + recipe );
			Assert.Contains( "Tinkering: 100", gump );
			Assert.Contains( "Carpentry: 50", gump );
			Assert.Contains( "5 Iron Ingot", gump );
			Assert.Contains( "Your success Chance: 0%", gump );
			Assert.Contains( "You need at least 100 Tinkering to craft this item", Shard.Type( "[reply 1" ) );

			Shard.Type( "[setskill Tinkering 100", "[setskill Carpentry 150" );
			Assert.Contains( "Your success Chance: 100%", Shard.Type( "[use " + recipe ) );
			Assert.Contains( "You lack enough Iron Ingot to craft this!", Shard.Type( "[reply 1" ) );

			// Seven ingots: one craft uses five, leaving two, and one of the recipe's uses,
			// leaving 24.
			string ingots = Serial( Shard.Type( "[add IronIngot 7" ) );
			Assert.Contains( "You decide not to craft the item", Shard.Type( "[use " + recipe, "[reply 2" ) );
			Assert.Contains( "You craft the item", Shard.Type( "[use " + recipe, "[reply 1" ) );
			Assert.Equal( 2, Find<Item>( ingots ).Amount );
			Assert.Equal( 24, Find<BaseRecipe>( recipe ).Uses );
			Assert.Contains( Host.Current.Backpack.Items, i => i is Gold );

			// The reference is kept before the last use so Deleted can be read afterwards.
			BaseRecipe r = Find<BaseRecipe>( recipe );
			// With Uses set to 1, this craft ruins the recipe and deletes it.
			Shard.Type( "[add IronIngot 5", "[props " + recipe + " Uses 1" );
			Assert.Contains( "The recipe scroll is too ruined to use again", Shard.Type( "[use " + recipe, "[reply 1" ) );
			Assert.True( r.Deleted );
		}

		[Fact]
		public void RecipeChanceAndFailureLosses()
		{
			Shard.Type( "[login chance GameMaster" );
			string recipe = Serial( Shard.Type( "[add TestRecipe" ) );
			Shard.Type( "[setskill Tinkering 120", "[setskill Carpentry 70" );
			// Tinkering 120 with Carpentry 70 shows 52%, and the minimums of 100 and 50 show 20%.
			Assert.Contains( "Your success Chance: 52%", Shard.Type( "[use " + recipe, "[reply 2" ) );
			Shard.Type( "[setskill Tinkering 100", "[setskill Carpentry 50" );
			Assert.Contains( "Your success Chance: 20%", Shard.Type( "[use " + recipe, "[reply 2" ) );

			bool failed = false;
			// Up to 60 crafts at a 20% chance: the odds that none of them fails are 0.8^60, under
			// two in a million.
			for ( int i = 0; i < 60 && !failed; ++i )
			{
				Item ingots = Find<Item>( Serial( Shard.Type( "[add IronIngot 5" ) ) );
				int uses = Find<BaseRecipe>( recipe ).Uses;
				string output = Shard.Type( "[use " + recipe, "[reply 1" );
				if ( output.Contains( "You fail, and some of the resources are lost" ) )
				{
					failed = true;
					// A failure loses two of the five ingots and leaves the recipe's uses as they
					// were.
					Assert.Equal( 3, ingots.Amount );
					Assert.Equal( uses, Find<BaseRecipe>( recipe ).Uses );
				}
				// Leftover ingots are deleted each round so the next five start the count from
				// scratch.
				foreach ( Item left in Host.Current.Backpack.Items.FindAll( x => x is IronIngot ) )
					left.Delete();
			}
			Assert.True( failed );
		}

		[Fact]
		public void PeerlessRecipesComeFromTheAskedTierAndCraft()
		{
			Shard.Type( "[login recipes GameMaster" );
			// The bag is added with arguments 2 3 4. It must hold four recipes, each of one of the
			// three listed types.
			Container bag = Find<Container>( Serial( Shard.Type( "[add RandomPeerlessRecipeBag 2 3 4" ) ) );
			Assert.Equal( 4, bag.Items.Count );
			Type[] tier2craft3 = { typeof( BlightGrippedLongbowRecipe ), typeof( MischiefMakerRecipe ), typeof( TheNightReaperRecipe ) };
			Assert.All( bag.Items, i => Assert.Contains( i.GetType(), tier2craft3 ) );
			// Peerless( 9, 4 ) must return one of the two recipe types.
			Item tier3 = RandomRecipe.Peerless( 9, 4 );
			Assert.True( tier3 is PendantOfTheMagiRecipe || tier3 is ResilientBracerRecipe );
		}

		[Fact]
		public void ArtifactsShowTheirAttributes()
		{
			Shard.Type( "[login artyviewer GameMaster" );
			// The props text lists an artifact's attributes as "Name value" pairs joined by
			// commas.
			string props = Shard.Type( "[props " + Serial( Shard.Type( "[add SceptorOfTheChief" ) ) );
			Assert.Contains( "Attributes = RegenHits 2, WeaponDamage 45", props );
			Assert.Contains( "WeaponAttributes = HitLeechMana 60, HitDispel 100, ResistPhysicalBonus 15", props );

			props = Shard.Type( "[props " + Serial( Shard.Type( "[add RebirthTalisman" ) ) );
			Assert.Contains( "Summoner = 1 TalismanPixie", props );
			Assert.Contains( "Charges = 22", props );

			string staff = Serial( Shard.Type( "[add StaffOfSparks" ) );
			// One use fires a spell and spends a charge, leaving 99.
			Assert.Contains( "A spell flies out of the staff", Shard.Type( "[use " + staff ) );
			Assert.Equal( 99, Find<StaffOfSparks>( staff ).Charges );

			string deed = Serial( Shard.Type( "[add randomartydeed" ) );
			Item d = Find<Item>( deed );
			Assert.Contains( "Your deed has become an artifact.", Shard.Type( "[use " + deed ) );
			Assert.True( d.Deleted );
			// The deed is replaced by one of the lesser artifact types from TreasuresOfFelucca.
			Assert.Contains( Host.Current.Backpack.Items, i => Array.IndexOf( Server.Misc.TreasuresOfFelucca.m_LesserArtifacts, i.GetType() ) >= 0 );
		}

		/// <summary>Logs NAME in at X, 200 with a roulette placed at the feet; returns the roulette's serial.</summary>
		private static string Roulette( string name, int x )
		{
			// An added roulette sits in the backpack, where using it says it is too far away.
			// Dropping it on the player's tile brings it into use.
			Shard.Type( "[login " + name + " GameMaster", "[go " + x + " 200" );
			string wheel = Serial( Shard.Type( "[add artyroulette" ) );
			Assert.Contains( "This is too far away", Shard.Type( "[use " + wheel ) );
			Shard.Type( "[drop " + wheel + " " + x + " 200" );
			return wheel;
		}

		[Fact]
		public void RouletteStakesATokenForAPrizeOrALoss()
		{
			string wheel = Roulette( "gambler", 4200 );
			Item token = Find<Item>( Serial( Shard.Type( "[add PlatinumToken" ) ) );
			string outcome = Shard.Type( "[use " + wheel, "[target " + token.Serial );
			Assert.Contains( "Select an artifact or token to give up for a gamble!", outcome );
			Assert.Matches( "gambler has (won .*!|lost!)", outcome );
			Assert.True( token.Deleted );
		}

		/// <summary>Stakes TRIALS new items of TYPE (a new player after a death); returns how many won a Felucca artifact.</summary>
		private static int ArtifactWins( string type, int trials, int x )
		{
			// A win is any lesser or greater Felucca artifact.
			List<Type> artifacts = Server.Misc.TreasuresOfFelucca.m_LesserArtifacts.Concat( Server.Misc.TreasuresOfFelucca.m_GreaterArtifacts ).ToList();
			int wins = 0;
			string wheel = null;
			for ( int i = 0; i < trials; ++i )
			{
				// A loss can kill the player. After a death a new character logs in with a new
				// wheel, so the remaining trials go on.
				if ( wheel == null || !Host.Current.Alive )
					wheel = Roulette( "stake" + type + i, x );
				int before = Host.Current.Backpack.Items.Count( it => artifacts.Contains( it.GetType() ) );
				string stake = Serial( Shard.Type( "[add " + type ) );
				Shard.Type( "[use " + wheel, "[target " + stake );
				// A trial counts only if the player is still alive and the artifact count in the
				// backpack rose.
				if ( Host.Current.Alive && Host.Current.Backpack.Items.Count( it => artifacts.Contains( it.GetType() ) ) > before )
					++wins;
			}
			return wins;
		}

		[Fact]
		public void RouletteStakeFactorsSetTheArtifactOdds()
		{
			// Out of 200 stakes, platinum must win 65 to 135 times, bronze 0 to 30 and the staked
			// artifact 5 to 45.
			Assert.InRange( ArtifactWins( "PlatinumToken", 200, 4230 ), 65, 135 );
			Assert.InRange( ArtifactWins( "BronzeToken", 200, 4240 ), 0, 30 );
			Assert.InRange( ArtifactWins( "PyrolisksFuror", 200, 4250 ), 5, 45 );
		}

		[Fact]
		public void RoulettesPoisonHurtsTheLoser()
		{
			Mobile me = null;
			string wheel = null;
			// Bronze stakes repeat until the current player is poisoned, with a new character and
			// wheel after each death.
			for ( int i = 0; me == null || me.Poison == null; ++i )
			{
				if ( me == null || !me.Alive )
				{
					wheel = Roulette( "roulettepoisoned" + i, 4260 );
					me = Host.Current;
				}
				Shard.Type( "[use " + wheel, "[target " + Serial( Shard.Type( "[add BronzeToken" ) ) );
			}
			int hits = me.Hits;
			Shard.Type( "[wait 2.5" );
			// Poison ticks during the 2.5-second wait lower the player's hits.
			Assert.True( me.Hits < hits );
		}

		[Fact]
		public void RouletteTakesAMillionOffACheck()
		{
			string wheel = Roulette( "checks", 4210 );
			string small = Serial( Shard.Type( "[add BankCheck 999999" ) );
			// A check of 999,999 is refused and keeps its worth. A check of 2,500,000 loses
			// exactly 1,000,000, ending at 1,500,000, and the check itself stays.
			Assert.Contains( "You may only gamble checks larger then 1,000,000!", Shard.Type( "[use " + wheel, "[target " + small ) );
			Assert.Equal( 999999, Find<BankCheck>( small ).Worth );
			string big = Serial( Shard.Type( "[add BankCheck 2500000" ) );
			Shard.Type( "[use " + wheel, "[target " + big );
			Assert.Equal( 1500000, Find<BankCheck>( big ).Worth );
			Assert.False( Find<Item>( big ).Deleted );
		}

		[Fact]
		public void RouletteRefusesOtherItemsAndMoving()
		{
			string wheel = Roulette( "rouletterefused", 4220 );
			string sword = Serial( Shard.Type( "[add Longsword" ) );
			Assert.Contains( "The roulette cannot not accept this item", Shard.Type( "[use " + wheel, "[target " + sword ) );
			// Moving one tile between [use and [target cancels the stake.
			Assert.Contains( "You cannot move away from the roulette while using it.", Shard.Type( "[use " + wheel, "[go 4221 200", "[target " + sword ) );
			// Back on the wheel's tile, targeting the wheel itself on the ground is refused as not
			// in the backpack.
			Assert.Contains( "The item must be in your backpack", Shard.Type( "[go 4220 200", "[use " + wheel, "[target " + wheel ) );
			Assert.False( Find<Item>( sword ).Deleted );
		}
	}
}
