/*
 * Exercises special items by driving the shard with text commands through Shard.Type and reading
 * the returned output: peerless keys and key bags, expiring keys and quest tokens, costumes,
 * bridge donation stones, collection boxes, holiday dispensers, house keepsakes and self-filling
 * bags. Added turns the first "added" serial in an output into the live object, and Me gives the
 * current mobile's serial for "[props" commands. "[login" switches Host.Current, so who acts
 * depends on the latest login. Several tests move a second player into or out of range to show
 * which effects reach bystanders.
 */
using Server;
using Server.Items;
using Server.Mobiles;
using Xunit;

namespace Scripts.Tests
{
	public class ItemTests
	{
		/// <summary>
		/// Only the first "added " in the output is read, so each call must pass output whose first
		/// addition is the wanted object; an output with no addition throws
		/// IndexOutOfRangeException.
		/// </summary>
		private static T Added<T>( string output ) where T : class
		{
			string serial = output.Split( "added " )[1].Split( ' ' )[0];
			return World.FindEntity( new Serial( Convert.ToInt32( serial, 16 ) ) ) as T;
		}

		/// <summary>
		/// Host.Current is read on every access, so after a "[login" this names the newly current
		/// mobile.
		/// </summary>
		private static string Me { get { return Host.Current.Serial.ToString(); } }

		[Fact]
		public void PeerlessKeyFormsPartyRefusesOthersAndTimesOut()
		{
			// pk_b stands two tiles from where pk_a will use the key; pk_c is 100 tiles off.
			Shard.Type( "[login pk_b GameMaster", "[go 3002 100" );
			Shard.Type( "[login pk_c GameMaster", "[go 3100 100" );
			basepeerlesskey key = Added<basepeerlesskey>( Shard.Type( "[login pk_a GameMaster", "[go 3000 100", "[add TravestyKey" ) );
			Mobile a = Host.Current;
			// The reply confirms the key's gump and starts the fight; pk_b, nearby, is drawn into
			// the party.
			string output = Shard.Type( "[use " + key.Serial, "[reply 1" );
			Assert.Contains( "pk_b", output );
			Assert.Contains( "[pk_b] The battle with Travesty has begun!", output );
			// The key holder is moved to 104 1955 in Malas and the boss is placed at 86 1955.
			Assert.Equal( new Point3D( 104, 1955, 0 ), a.Location );
			Assert.Equal( Map.Malas, a.Map );
			Mobile boss = key.peerlessboss;
			Assert.True( boss is Travesty && boss.Location == new Point3D( 86, 1955, 0 ) );

			Item third = Added<Item>( Shard.Type( "[login pk_c", "[add TravestyKey" ) );
			// A third player's key is refused while this boss is already being fought.
			Assert.Contains( "A Party is Already in Battle With Travesty", Shard.Type( "[use " + third.Serial ) );
			basepeerlesskey other = Added<basepeerlesskey>( Shard.Type( "[login pk_b", "[add TravestyKey" ) );
			// pk_b's own key is refused because pk_b is already in a peerless fight.
			Assert.Contains( "You are already doing a peerless boss!", Shard.Type( "[use " + other.Serial ) );

			// The kill time is cut to one second, and the 11-second wait lets the timer notice it.
			output = Shard.Type( "[login pk_a", "[props " + key.Serial + " maxkilltime 00:00:01", "[wait 11" );
			Assert.Contains( "[pk_a] Time is up!", output );
			// When time runs out the holder is returned to where the key was used, and both boss
			// and key are deleted.
			Assert.Equal( new Point3D( 3000, 100, 0 ), a.Location );
			Assert.True( boss.Deleted && key.Deleted );
			// With the fight over, pk_b's key opens its gump again.
			Assert.Contains( "gump basepeerlesskeyGump", Shard.Type( "[login pk_b", "[use " + other.Serial ) );
		}

		[Fact]
		public void PeerlessBossKillEjectsAfterLootTimeAndResetsReusableKey()
		{
			basepeerlesskey key = Added<basepeerlesskey>( Shard.Type( "[login pk_k GameMaster", "[go 3200 100", "[add JormundgandKey" ) );
			// The key is made reusable with a one-second loot time before being used.
			Shard.Type( "[props " + key.Serial + " isreusable true", "[props " + key.Serial + " maxloottime 00:00:01", "[use " + key.Serial, "[reply 1" );
			Assert.True( key.active && !key.Visible );
			// The creation time is moved 11 minutes back, past the 10-minute decay time read in
			// the next test; the key is still expected back in the pack at the end.
			key.createdate = DateTime.Now - TimeSpan.FromMinutes( 11 );
			string output = Shard.Type( "[kill " + key.peerlessboss.Serial, "[wait 11" );
			Assert.Contains( "The boss is now dead, you will be ejected in 0 minutes", output );
			// After the boss dies the loot time runs out and the player is ejected.
			Assert.Contains( "Looting time is up!", Shard.Type( "[wait 10" ) );
			Assert.Equal( new Point3D( 3200, 100, 0 ), Host.Current.Location );
			// A reusable key comes back inactive, visible and in the backpack, and opens its gump
			// again.
			Assert.True( !key.active && key.Visible && key.IsChildOf( Host.Current.Backpack ) );
			Assert.Contains( "gump basepeerlesskeyGump", Shard.Type( "[use " + key.Serial ) );
		}

		[Fact]
		public void PeerlessKeyDecaysIdleAndKitsHoldOnlyKeys()
		{
			basepeerlesskey key = Added<basepeerlesskey>( Shard.Type( "[login pk_d GameMaster", "[go 3300 100", "[add MonstrousInterredGrizzleKey" ) );
			Assert.Equal( TimeSpan.FromMinutes( 10 ), key.decaytime );
			// Backdating creation 11 minutes past the 10-minute decay time makes the key expire
			// during the 6-second wait.
			key.createdate = DateTime.Now - TimeSpan.FromMinutes( 11 );
			Assert.Contains( "The key has expired!", Shard.Type( "[wait 6" ) );
			Assert.True( key.Deleted );

			peerlesskeybag kit = Added<peerlesskeybag>( Shard.Type( "[add ShimmeringEffusionKeyBagFel" ) );
			// The kit comes with six keys.
			Assert.Equal( 6, kit.Items.Count( i => i is basepeerlesskey ) );
			Item loose = Added<Item>( Shard.Type( "[add TravestyKey" ) );
			Item apple = Added<Item>( Shard.Type( "[add Apple" ) );
			Shard.Type( "[drop " + loose.Serial + " " + kit.Serial );
			Assert.Equal( kit, loose.Parent );
			// A loose key is accepted into the kit but an apple is refused.
			Assert.Contains( "cannot have items put into it", Shard.Type( "[drop " + apple.Serial + " " + kit.Serial ) );
			Assert.NotEqual( kit, apple.Parent );
		}

		[Fact]
		public void ExpiringKeysAndTokens()
		{
			// The command passes the key's name, two numbers and a two-second lifetime.
			Item key = Added<Item>( Shard.Type( "[login ek_a GameMaster", "[go 3400 100", "[add baseexpirekey Trinket 4096 0 00:00:02" ) );
			// The key's property list includes that cliloc entry.
			Assert.Contains( "| #1072517 ", Shard.Type( "[props " + key.Serial ) );
			// The two-second lifetime ends within the 6-second wait.
			Assert.Contains( "Trinket has expired!", Shard.Type( "[wait 6" ) );
			Assert.True( key.Deleted );

			// ek_b is placed one tile away, then ek_a becomes current again.
			Shard.Type( "[login ek_b", "[go 3401 100", "[login ek_a" );
			Item herb = Added<Item>( Shard.Type( "[add DesertHerb" ) );
			Item whip = Added<Item>( Shard.Type( "[add JurosWhip" ) );
			Assert.Contains( "Bring this herb to Juro the Alchemist in Zento", Shard.Type( "[use " + herb.Serial ) );
			Assert.Contains( "Bring Juro's whip to Haro the Beetle Herder in Beetlescape", Shard.Type( "[use " + whip.Serial ) );
			Item gate = Added<Item>( Shard.Type( "[add Moongate" ) );
			Shard.Type( "[props " + gate.Serial + " Target 3500 100 0", "[props " + gate.Serial + " TargetMap Felucca" );
			// Holding the herb blocks the moongate, so X stays at 3400.
			Assert.Contains( "You cannot travel while holding Desert Herb", Shard.Type( "[use " + gate.Serial ) );
			Assert.Equal( 3400, Host.Current.X );
			Mobile ekb = World.Mobiles.Values.First( m => m.Name == "ek_b" );
			// The herb can't be handed to another player.
			Assert.Contains( "Desert Herb cannot be traded", Shard.Type( "[drop " + herb.Serial + " " + ekb.Serial ) );
			Item bag = Added<Item>( Shard.Type( "[add Bag" ) );
			// The whip can't go into a bag, though the herb can.
			Assert.Contains( "This item cannot be stored", Shard.Type( "[drop " + whip.Serial + " " + bag.Serial ) );
			Shard.Type( "[drop " + herb.Serial + " " + bag.Serial );
			Assert.Equal( bag, herb.Parent );
			herb.Delete();
			whip.Delete();
			// With both tokens deleted, the gate takes the player to 3500.
			Shard.Type( "[use " + gate.Serial );
			Assert.Equal( 3500, Host.Current.X );
		}

		[Fact]
		public void SantaVillageKeyHasExpired()
		{
			Item key = Added<Item>( Shard.Type( "[login sv_a GameMaster", "[add SantaVillageKey" ) );
			// The key counts as expired at once and is deleted on use.
			Assert.Contains( "this key has expired!", Shard.Type( "[use " + key.Serial ) );
			Assert.True( key.Deleted );

			string dir = Directory.CreateTempSubdirectory( "shard-santa" ).FullName;
			// A fresh program adds a key and saves; the second run reloads the same directory, and
			// its look output no longer shows that serial.
			string first = Shard.Program( dir, "[add SantaVillageKey", "[save" );
			string serial = first.Split( "added " )[1].Split( ' ' )[0];
			Assert.DoesNotContain( serial, Shard.Program( dir, "[look" ) );
		}

		[Fact]
		public void CostumeChangesBodyAndIsRefusedWhenMountedOrTransformed()
		{
			Item costume = Added<Item>( Shard.Type( "[login co_a GameMaster", "[go 3600 100", "[add CostumeGazer" ) );
			Mobile m = Host.Current;
			Assert.Contains( "You wear", Shard.Type( "[equip " + costume.Serial ) );
			// The gazer costume changes the body to 0x16.
			Assert.Equal( 0x16, m.Body.BodyID );
			// With Kills set to 5, removing the costume restores body 400 and the player is
			// expected to turn criminal.
			Shard.Type( "[props " + Me + " Kills 5", "[unequip " + costume.Serial );
			Assert.Equal( 400, m.Body.BodyID );
			Assert.True( m.Criminal );

			Mobile beetle = Added<Mobile>( Shard.Type( "[add Beetle" ) );
			Shard.Type( "[equip " + beetle.Serial );
			Assert.True( m.Mounted );
			Assert.Contains( "You cannot be mounted while wearing your costume!", Shard.Type( "[equip " + costume.Serial ) );
			// Refused while mounted, the costume stays in the backpack.
			Assert.True( costume.IsChildOf( m.Backpack ) );
			// After dismounting, a nonzero BodyMod counts as transformed and also blocks the
			// costume.
			Shard.Type( "[unequip " + beetle.Serial, "[props " + Me + " BodyMod 50" );
			Assert.Contains( "You cannot wear the costume while your body is transformed!", Shard.Type( "[equip " + costume.Serial ) );
			// BodyMod is set back to 0 so the mobile isn't left transformed.
			Shard.Type( "[props " + Me + " BodyMod 0" );
		}

		[Fact]
		public void BridgeStonesTakeWhatIsStillNeeded()
		{
			WoodBridgeStone wood = Added<WoodBridgeStone>( Shard.Type( "[login br_a GameMaster", "[go 3700 100", "[add WoodBridgeStone" ) );
			Mobile m = Host.Current;
			Shard.Type( "[add Board 4990", "[add OakBoard 20" );
			// The bridge needs 5000 plain boards: 4990 plain and 20 oak are donated from 0.
			string output = Shard.Type( "[use " + wood.Serial, "[reply 1" );
			Assert.Contains( "Plain Boards (0/5000 needed)", output );
			Assert.Contains( "You donate 4990 regular wood and 20 oak wood", output );
			Assert.Contains( "#1053005", output );
			output = Shard.Type( "[add Board 30", "[use " + wood.Serial, "[reply 1" );
			Assert.Contains( "Plain Boards (4990/5000 needed)", output );
			// On the second visit only the 10 still needed are taken: 4990 + 10 = 5000, leaving 20
			// of the 30 new boards in the pack.
			Assert.Contains( "You donate 10 regular wood and 0 oak wood", output );
			Assert.Equal( 5000, wood.plainWoodCnt );
			Assert.Equal( 20, m.Backpack.GetAmount( typeof( Board ) ) );
			// Plain wood is full, yet the 5 oak are still taken: 20 + 5 = 25.
			Assert.Contains( "This bridge has already reached its requirement for regular wood", Shard.Type( "[add OakBoard 5", "[use " + wood.Serial, "[reply 1" ) );
			Assert.Equal( 25, wood.oakWoodCnt );
			// Reply 2 declines and donates nothing.
			Assert.Contains( "You have chosen not to donate any wood", Shard.Type( "[use " + wood.Serial, "[reply 2" ) );

			GraniteBridgeStone granite = Added<GraniteBridgeStone>( Shard.Type( "[add GraniteBridgeStone" ) );
			Assert.Contains( "You donate 1 regular granite and 1 shadow iron granite", Shard.Type( "[add Granite", "[add ShadowIronGranite", "[use " + granite.Serial, "[reply 1" ) );
			GoldFundBridgeStone gold = Added<GoldFundBridgeStone>( Shard.Type( "[add GoldFundBridgeStone" ) );
			Assert.Contains( "You donate 5000 gold pieces", Shard.Type( "[add Gold 5000", "[use " + gold.Serial, "[reply 1" ) );
			Assert.Equal( 5000, gold.plainGoldFundCnt );
			// Used from ten tiles away, the gold stone gives a different cliloc reply.
			Assert.Contains( "#500446", Shard.Type( "[go 3710 100", "[use " + gold.Serial ) );
		}

		[Fact]
		public void CollectionBoxesTakeDonationsGiveRewardsAndRaiseTiers()
		{
			CostumeCollectionBox box = Added<CostumeCollectionBox>( Shard.Type( "[login cb_a GameMaster", "[go 3800 100", "[add CostumeCollectionBox" ) );
			Item red = Added<Item>( Shard.Type( "[add RedToadstool" ) );
			// One red toadstool dropped in is consumed and lifts the box to tier 1.
			Assert.Contains( "The collection has reached tier 1!", Shard.Type( "[drop " + red.Serial + " " + box.Serial ) );
			Assert.True( red.Deleted );
			Assert.Single( box.Tiers );
			Item apple = Added<Item>( Shard.Type( "[add Apple" ) );
			Assert.Contains( "The collection does not accept that item.", Shard.Type( "[drop " + apple.Serial + " " + box.Serial ) );
			// Reply 101 donates both green toadstools at 5 points each, which reaches tier 2.
			string output = Shard.Type( "[add GreenToadstool", "[add GreenToadstool", "[use " + box.Serial, "[reply 101" );
			Assert.Contains( "Donate Green Toadstools (5 points each)", output );
			Assert.Contains( "The collection has reached tier 2!", output );
			// Reply 204 buys the centaur costume and spends every remaining point.
			Assert.Contains( "You receive Centaur Costume; you have 0 points left.", Shard.Type( "[use " + box.Serial, "[reply 204" ) );
			Assert.NotNull( Host.Current.Backpack.FindItemByType( typeof( CostumeCentaur ) ) );
			// With 0 points, reply 200 is refused.
			Assert.Contains( "You do not have enough points", Shard.Type( "[use " + box.Serial, "[reply 200" ) );

			BaseCollectionItem bones = Added<BaseCollectionItem>( Shard.Type( "[add BoneCollectionBox" ) );
			// Thirty bones in one drop raise the bone box to tier 2.
			Shard.Type( "[drop " + Added<Item>( Shard.Type( "[add UnderworldBone 30" ) ).Serial + " " + bones.Serial );
			Assert.Equal( 2, bones.Tier );
			EasterDonationBox easter = Added<EasterDonationBox>( Shard.Type( "[add EasterDonationBox" ) );
			Shard.Type( "[drop " + Added<Item>( Shard.Type( "[add GreatGoldenEgg" ) ).Serial + " " + easter.Serial );
			// One great golden egg earns enough for the bunny and lifts the Easter box to tier 1.
			Assert.Contains( "You receive Chocolate Bunny", Shard.Type( "[use " + easter.Serial, "[reply 200" ) );
			Assert.Equal( 1, easter.Tier );
		}

		[Fact]
		public void EventDispensers()
		{
			Shard.Type( "[login ed_b GameMaster", "[go 3901 100" );
			Mobile b = Host.Current;
			// ed_b stands one tile from ed_a's statues.
			Item statue = Added<Item>( Shard.Type( "[login ed_a GameMaster", "[go 3900 100", "[add AnniversaryStatue" ) );
			Assert.Contains( "Happy 5th Birthday", Shard.Type( "[use " + statue.Serial ) );
			// Each statue gives a player one reward; a second use is refused.
			Assert.Contains( "You have already received a 5th Anniversary Statue!", Shard.Type( "[use " + statue.Serial ) );
			Item cakes = Added<Item>( Shard.Type( "[add CakeStatue" ) );
			Shard.Type( "[use " + cakes.Serial );
			Assert.Contains( "You have already received a birthday cake", Shard.Type( "[use " + cakes.Serial ) );
			Item cake = Host.Current.Backpack.FindItemByType( typeof( AnniversaryCake ) );
			// Cake can only be thrown at a target who also holds a cake, so ed_b first takes one
			// from the statue.
			Assert.Contains( "You can only throw cake at somebody who also has an anniversary cake!", Shard.Type( "[use " + cake.Serial, "[target " + b.Serial ) );
			Shard.Type( "[login ed_b", "[use " + cakes.Serial );
			Assert.Contains( "[ed_b] You have been hit with cake and frosting!", Shard.Type( "[login ed_a", "[use " + cake.Serial, "[target " + b.Serial ) );

			Item eggs = Added<Item>( Shard.Type( "[add EggStatue" ) );
			// Ten white eggs are added to the pack before using the egg statue.
			for ( int i = 0; i < 10; ++i )
				Shard.Type( "[add WhiteEgg" );
			Assert.Contains( "You have been given an Easter Basket as thanks", Shard.Type( "[use " + eggs.Serial ) );
			// Three golden eggs give a reward and gold, which shows up as a bank check.
			Assert.Contains( "A reward and some gold have been placed in your pack", Shard.Type( "[add GoldenEgg", "[add GoldenEgg", "[add GoldenEgg", "[use " + eggs.Serial ) );
			Assert.NotNull( Host.Current.Backpack.FindItemByType( typeof( BankCheck ) ) );
			Item chunks = Added<Item>( Shard.Type( "[add ChunkStone" ) );
			// Two rock chunks are traded for a deed.
			Assert.Contains( "You are given a deed", Shard.Type( "[add RockChunks", "[add RockChunks", "[use " + chunks.Serial ) );
			Assert.NotNull( Host.Current.Backpack.FindItemByType( typeof( ChunkStoneDeed ) ) );

			Item giver = Added<Item>( Shard.Type( "[add ShrinkingStaffGiver" ) );
			Shard.Type( "[use " + giver.Serial );
			Assert.Contains( "You have already taken a shrinking staff", Shard.Type( "[use " + giver.Serial ) );
			Item staff = Host.Current.Backpack.FindItemByType( typeof( ShrinkingStaff ) );
			Mobile frog = Added<Mobile>( Shard.Type( "[add HalloweenRedFrog" ) );
			Shard.Type( "[use " + staff.Serial, "[target " + frog.Serial );
			// The staff deletes the frog it captures.
			Assert.True( frog.Deleted );
			Mobile second = Added<Mobile>( Shard.Type( "[add HalloweenRedFrog" ) );
			// A second frog is refused with the captured message.
			Assert.Contains( "This frog has already been captured.", Shard.Type( "[use " + staff.Serial, "[target " + second.Serial ) );

			Item ball = Added<Item>( Shard.Type( "[add FootBall" ) );
			// Raising ed_b's dexterity to 200 lets the thrown ball land in ed_b's pack.
			Shard.Type( "[props " + b.Serial + " Dex 200", "[use " + ball.Serial, "[target " + b.Serial );
			Assert.True( ball.IsChildOf( b.Backpack ) );
		}

		[Fact]
		public void KeepsakesWorkLockedDown()
		{
			Shard.Type( "[login ks_b GameMaster", "[go 4010 100" );
			Mobile b = Host.Current;
			// The house is placed at 4000; the keepsakes go inside it.
			Shard.Type( "[login ks_a GameMaster", "[go 4000 100", "[add BaseHouse" );
			Item pie = Added<Item>( Shard.Type( "[add ThanksgivingPie" ) );
			// Not locked down, the pie answers with a cliloc refusal.
			Assert.Contains( "#502693", Shard.Type( "[use " + pie.Serial ) );
			Shard.Type( "[props " + pie.Serial + " IsLockedDown true" );
			// Locking down leaves the pie on the ground, unmovable.
			Assert.True( pie.IsLockedDown && pie.Parent == null && !pie.Movable );
			Assert.Matches( @"\[ks_a\] (This piece|The slice of pie)", Shard.Type( "[use " + pie.Serial ) );

			Item horn = Added<Item>( Shard.Type( "[add HornOfPlenty" ) );
			Shard.Type( "[props " + horn.Serial + " IsLockedDown true" );
			Assert.Contains( "You grab an item from the horn of plenty", Shard.Type( "[use " + horn.Serial ) );
			// The horn gives one item, then a cooldown.
			Assert.Contains( "You must wait before you can retrieve another item", Shard.Type( "[use " + horn.Serial ) );

			Item grass = Added<Item>( Shard.Type( "[add SpringGrass" ) );
			Shard.Type( "[props " + grass.Serial + " IsLockedDown true", "[props " + Me + " Str 100", "[props " + Me + " Hits 10" );
			// Registering damage from ks_b puts the player in recent combat, which blocks the
			// grass.
			Host.Current.RegisterDamage( 1, b );
			Assert.Contains( "You must wait awhile after combat", Shard.Type( "[use " + grass.Serial ) );
			Host.Current.DamageEntries.Clear();
			Assert.Contains( "The fresh grass revitalizes you", Shard.Type( "[use " + grass.Serial ) );
			// Clearing the damage entries lets the grass heal 15: 10 becomes 25.
			Assert.Equal( 25, Host.Current.Hits );

			Item acorn = Added<Item>( Shard.Type( "[add SquirrelAcorn" ) );
			Shard.Type( "[props " + acorn.Serial + " IsLockedDown true" );
			Assert.Contains( "The group of squirrels bounce around the acorn", Shard.Type( "[use " + acorn.Serial ) );
			// Five squirrels appear within five tiles of 4000.
			Assert.Equal( 5, World.Mobiles.Values.Count( m => m is BouncingSquirrel && !m.Deleted && m.X >= 3995 && m.X <= 4005 ) );

			Item bunny = Added<Item>( Shard.Type( "[add ChocolateBunny" ) );
			Shard.Type( "[use " + bunny.Serial );
			// The bunny, not locked down, still has its own cooldown between pieces.
			Assert.Contains( "You decide to wait before eating another piece of chocolate", Shard.Type( "[use " + bunny.Serial ) );

			Item statuette = Added<Item>( Shard.Type( "[go 4003 100", "[add NORRADEXFifthAnniversaryStatuette" ) );
			Shard.Type( "[props " + statuette.Serial + " IsLockedDown true", "[use " + statuette.Serial );
			Shard.Type( "[login ks_b" );
			// Splitting on "[ks_b]" gives one more piece than there are matches: one tile from the
			// statuette at 4003, ks_b gets two messages, and at two tiles one.
			Assert.Equal( 2, Shard.Type( "[go 4004 100" ).Split( "[ks_b]" ).Length - 1 );
			Assert.Equal( 1, Shard.Type( "[go 4005 100" ).Split( "[ks_b]" ).Length - 1 );

			Item loose = Added<Item>( Shard.Type( "[go 4100 100", "[add HornOfPlenty" ) );
			Shard.Type( "[props " + loose.Serial + " IsLockedDown true" );
			// At 4100, outside the house, the lockdown doesn't take.
			Assert.False( loose.IsLockedDown );
		}

		[Fact]
		public void BagsFillThemselves()
		{
			Shard.Type( "[login bag_a GameMaster", "[go 4200 100" );
			foreach ( string bag in new[] { "CandyBagF", "CandyBagG", "CandyBagH", "EasterBasket", "EasterBasket2012", "ThanksgivingBag", "NewbieTreasure", "SmallBagOfTreasure", "MediumBagOfTreasure", "LargeBagOfTreasure", "CraftsmansSatchel", "SurpriseStocking" } )
			{
				Container c = Added<Container>( Shard.Type( "[add " + bag ) );
				// The bag's name is the assertion message, so a failure names the empty bag.
				Assert.True( c.Items.Count > 0, bag );
				// Using the bag reports how many items it holds, which must match the count.
				Assert.Contains( "holds " + c.Items.Count + " items", Shard.Type( "[use " + c.Serial ) );
			}
		}
	}
}
