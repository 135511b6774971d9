/*
 * Places one of each concrete Item or Mobile type in a fresh shard, saves, restarts the built
 * program in the same folder and checks which objects came back. The first run's output gives, in
 * order, the serial of each added object. The second run looks each serial up with [props, and a
 * type counts as lost when its serial is not printed. The lost set must equal GoneAtLoad exactly,
 * so a new type that vanishes at load fails the test, and so does a listed type that now survives.
 */
using System.Reflection;
using Server;
using Xunit;

namespace Scripts.Tests
{
	public class PlaceAndSaveTests
	{
		// Their Deserialize or OnAfterLoad deletes them (fields, columns, heroes, whirlwinds, expired
		// keys, ...).
		private static readonly string[] GoneAtLoad =
		{
			"AntiJormundgandWhirlwind", "BouncingSquirrel", "BurningOil", "ClaininFighter", "CurseColumn",
			"DeathColumn", "DeathFields", "DupreFighter", "ElfAssassinGate", "ExpiringTurkeyMinion", "ExpiringWispOfMagic",
			"FlameColumn", "GeoffreyFighter", "GrizzleAcid", "HelWhirlwind", "InsaneDryad", "IoloFighter", "JaanaFighter",
			"JormundgandWhirlwind", "LordBritishFighter", "naturalrevenant", "NystulFighter", "PainColumn", "PoisonColumn",
			"Robin", "SantaVillageKey", "ShaminoFighter", "tempfirecollumn", "tempnoxfield"
		};

		[Fact]
		public void EveryConstructableTypeIsPlacedSavedAndLoaded()
		{
			// Only types with a [Constructable] parameterless constructor qualify, because [add
			// TYPE with no arguments can build only those; GetConstructors sees public instance
			// constructors only.
			List<string> types = typeof( Host ).Assembly.GetTypes()
				.Where( t => !t.IsAbstract && ( t.IsSubclassOf( typeof( Item ) ) || t.IsSubclassOf( typeof( Mobile ) ) ) )
				.Where( t => t.GetConstructors().Any( c => c.IsDefined( typeof( ConstructableAttribute ), false ) && c.GetParameters().Length == 0 ) )
				.Select( t => t.Name ).ToList();
			Assert.Contains( "DreadHorn", types );

			string dir = Directory.CreateTempSubdirectory( "shard-all" ).FullName;
			// Each on a spot of its own, so that none fights or burns another; the character blessed, so
			// that no field kills it and its backpack goes to a corpse.
			IEnumerable<string> lines = types.SelectMany( ( t, i ) => new[] { "[go " + ( 100 + i % 100 * 40 ) + " " + ( 100 + i / 100 * 40 ), "[add " + t } );
			// The spots form a grid 100 wide with 40 tiles between them: type 0 goes to (100,
			// 100), type 1 to (140, 100) and type 100 to (100, 140).
			string first = Shard.Program( dir, lines.Prepend( "[props 0x1 Blessed true" ).Append( "[add skilldeed 500" ).Append( "[save" ).ToArray() );
			Assert.DoesNotContain( "Error", first );
			string[] serials = first.Split( "added " ).Skip( 1 ).Select( s => s.Split( ' ' )[0] ).ToArray();
			// Each [add prints one serial, and the skill deed comes last, so serials[i] belongs to
			// types[i] for every i below types.Count.
			Assert.Equal( types.Count + 1, serials.Length );
			Assert.Contains( "\"a skill gain deed (+500 points)\"", first );

			string second = Shard.Program( dir, serials.Select( s => "[props " + s ).ToArray() );
			Assert.DoesNotContain( "bad load", second );
			List<string> lost = types.Where( ( t, i ) => !second.Contains( "[admin]   Serial = " + serials[i] ) ).ToList();
			// Both lists are sorted before comparing, so only membership counts, not order.
			Assert.Equal( GoneAtLoad.OrderBy( t => t ), lost.OrderBy( t => t ) );
		}
	}
}
