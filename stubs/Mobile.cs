// Stand-in for the host game server's Mobile and PlayerMobile: what a character is sent is printed
// on the console naming the character; state (stats, skills, body, hue, fame, ...) lives in fields
// and is saved with the world. Damage lowers Hits and a mobile at 0 Hits dies the plain way.
using System;
using System.Collections.Generic;
using System.Linq;
using Server.Accounting;
using Server.ContextMenus;
using Server.Engines.Quests;
using Server.Gumps;
using Server.Items;
using Server.Mobiles;
using Server.Network;
using Server.Prompts;
using Server.Spells;
using Server.Targeting;

namespace Server
{
	[Flags]
	public enum Direction : byte { North = 0x0, Right = 0x1, East = 0x2, Down = 0x3, South = 0x4, Left = 0x5, West = 0x6, Up = 0x7, Mask = 0x7, Running = 0x80, ValueMask = 0x87 }

	public enum Layer : byte
	{
		Invalid, FirstValid, OneHanded = 1, TwoHanded, Shoes, Pants, Shirt, Helm, Gloves, Ring, Talisman, Neck, Hair, Waist,
		InnerTorso, Bracelet, Face, FacialHair, MiddleTorso, Earrings, Arms, Cloak, Backpack, OuterTorso, OuterLegs, InnerLegs,
		LastUserValid = InnerLegs, Mount, ShopBuy, ShopResale, ShopSell, Bank, LastValid = Bank
	}

	public enum StatType { Str = 1, Dex = 2, Int = 4, All = 7 }

	public enum ResistanceType { Physical, Fire, Cold, Poison, Energy, Chaos, Direct }

	/// <summary>A named change to a stat; a mob holds one mod per name.</summary>
	public class StatMod
	{
		public StatType Type { get; private set; }
		public string Name { get; private set; }
		public int Offset { get; private set; }
		public TimeSpan Duration { get; private set; }
		public DateTime Added { get; private set; }

		public StatMod( StatType type, string name, int offset, TimeSpan duration )
		{
			Type = type;
			Name = name;
			Offset = offset;
			Duration = duration;
			Added = DateTime.UtcNow;
		}

		public bool HasElapsed() { return Duration != TimeSpan.Zero && DateTime.UtcNow - Added >= Duration; }
	}

	public class ResistanceMod
	{
		public ResistanceType Type { get; set; }
		public int Offset { get; set; }
		public ResistanceMod( ResistanceType type, int offset ) { Type = type; Offset = offset; }
	}

	/// <summary>Who hurt a mobile, by how much, and when last.</summary>
	public class DamageEntry
	{
		public static TimeSpan ExpireDelay = TimeSpan.FromMinutes( 2.0 );
		public Mobile Damager { get; private set; }
		public int DamageGiven { get; set; }
		public DateTime LastDamage { get; set; }
		public bool HasExpired { get { return DateTime.UtcNow > LastDamage + ExpireDelay; } }
		public DamageEntry( Mobile damager ) { Damager = damager; LastDamage = DateTime.UtcNow; }
	}

	public class Poison
	{
		private static readonly List<Poison> m_Poisons = new List<Poison>();
		public static readonly Poison Lesser = new Poison( "Lesser", 0 ), Regular = new Poison( "Regular", 1 ), Greater = new Poison( "Greater", 2 ),
			Deadly = new Poison( "Deadly", 3 ), Lethal = new Poison( "Lethal", 4 );

		public string Name { get; private set; }
		public int Level { get; private set; }

		private Poison( string name, int level ) { Name = name; Level = level; m_Poisons.Add( this ); }

		public static List<Poison> Poisons { get { return m_Poisons; } }
		public static Poison GetPoison( int level ) { return m_Poisons.Find( p => p.Level == level ); }
		public static Poison GetPoison( string name ) { return m_Poisons.Find( p => p.Name.Equals( name, StringComparison.OrdinalIgnoreCase ) ); }
		public static Poison Parse( string value ) { int level; return int.TryParse( value, out level ) ? GetPoison( level ) : GetPoison( value ); }

		public static void Serialize( Poison p, GenericWriter writer ) { writer.Write( p == null ? -1 : p.Level ); }
		public static Poison Deserialize( GenericReader reader ) { return GetPoison( reader.ReadInt() ); }

		public override string ToString() { return Name; }
	}

	public class Race
	{
		private static readonly List<Race> m_Races = new List<Race>();
		public static readonly Race Human = new Race( "Human", 400, 401 ), Elf = new Race( "Elf", 605, 606 );
		public static Race DefaultRace { get { return Human; } }

		public string Name { get; private set; }
		public int MaleBody { get; private set; }
		public int FemaleBody { get; private set; }

		private Race( string name, int maleBody, int femaleBody ) { Name = name; MaleBody = maleBody; FemaleBody = femaleBody; m_Races.Add( this ); }

		public static Race Parse( string name ) { return name == null ? null : m_Races.Find( r => r.Name.Equals( name, StringComparison.OrdinalIgnoreCase ) ); }
		public override string ToString() { return Name; }
	}

	/// <summary>A body graphic; converts to and from its number.</summary>
	public struct Body
	{
		private int m_BodyID;
		public Body( int bodyID ) { m_BodyID = bodyID; }
		public int BodyID { get { return m_BodyID; } }
		/// <summary>
		/// Only these four body numbers count as human here. The real Body looks each body's type
		/// up in a table loaded at start-up.
		/// </summary>
		public bool IsHuman { get { return m_BodyID == 400 || m_BodyID == 401 || m_BodyID == 605 || m_BodyID == 606; } }
		public bool IsMale { get { return m_BodyID == 400 || m_BodyID == 605; } }
		public bool IsFemale { get { return m_BodyID == 401 || m_BodyID == 606; } }
		public static implicit operator int( Body b ) { return b.m_BodyID; }
		public static implicit operator Body( int id ) { return new Body( id ); }
		public override bool Equals( object o ) { return o is Body && ( (Body)o ).m_BodyID == m_BodyID; }
		public override int GetHashCode() { return m_BodyID; }
		public static bool operator ==( Body a, Body b ) { return a.m_BodyID == b.m_BodyID; }
		public static bool operator !=( Body a, Body b ) { return a.m_BodyID != b.m_BodyID; }
		public override string ToString() { return String.Format( "0x{0:X}", m_BodyID ); }
	}

	public enum LightType { Circle150 = 1, Circle225 = 2, Circle300 = 3 }

	public class Mobile : IEntity
	{
		public static bool InsuranceEnabled, GuildClickMessage = true, AsciiClickMessage = true;
		public static VisibleDamageType VisibleDamageType;

		private Serial m_Serial;
		private Target m_Target;
		private int m_Hits, m_Stam, m_Mana;
		private bool m_Dead;
		private Body m_Body, m_BodyMod;
		private Skills m_Skills;
		private DateTime m_CombatLockedUntil;
		private readonly HashSet<object> m_Actions = new HashSet<object>();
		private readonly Dictionary<string, DateTime> m_NRMessages = new Dictionary<string, DateTime>();
		/// <summary>What the mobile wears and holds (its backpack among them); not named Items, so that
		/// Items.X in a mobile's script still names the Server.Items namespace.</summary>
		public readonly List<Item> EquippedItems = new List<Item>();
		public readonly List<StatMod> StatMods = new List<StatMod>();
		public readonly List<SkillMod> SkillMods = new List<SkillMod>();
		public readonly List<ResistanceMod> ResistanceMods = new List<ResistanceMod>();
		public readonly List<DamageEntry> DamageEntries = new List<DamageEntry>();

		public Serial Serial { get { return m_Serial; } }
		public string Name { get; set; }
		public string Title { get; set; }
		public AccessLevel AccessLevel { get; set; }
		public IAccount Account { get; set; }
		public NetState NetState { get; set; }
		public Map Map { get; set; }
		public bool Deleted { get; private set; }
		public int X { get { return Location.X; } }
		public int Y { get { return Location.Y; } }
		public int Z { get { return Location.Z; } }

		private Point3D m_Location;
		public Point3D Location
		{
			get { return m_Location; }
			set { Point3D old = m_Location; m_Location = value; if ( old != value ) OnLocationChange( old ); UpdateRegion(); }
		}

		public Point3D LogoutLocation { get; set; }
		public Map LogoutMap { get; set; }

		public int RawStr { get; set; }
		public int RawDex { get; set; }
		public int RawInt { get; set; }
		public int Str { get { return Math.Max( 1, RawStr + GetStatOffset( StatType.Str ) ); } set { RawStr = value; } }
		public int Dex { get { return Math.Max( 1, RawDex + GetStatOffset( StatType.Dex ) ); } set { RawDex = value; } }
		public int Int { get { return Math.Max( 1, RawInt + GetStatOffset( StatType.Int ) ); } set { RawInt = value; } }
		/// <summary>
		/// Equal to Str in this stub, while the real Mobile gives 50 plus half of Str; with Str 10
		/// that is 10 hits here and 55 there.
		/// </summary>
		public virtual int HitsMax { get { return Str; } }
		public virtual int StamMax { get { return Dex; } }
		public virtual int ManaMax { get { return Int; } }
		public int Hits { get { return m_Hits; } set { m_Hits = Math.Max( 0, Math.Min( value, HitsMax ) ); } }
		public int Stam { get { return m_Stam; } set { m_Stam = Math.Max( 0, Math.Min( value, StamMax ) ); } }
		public int Mana { get { return m_Mana; } set { m_Mana = Math.Max( 0, Math.Min( value, ManaMax ) ); } }
		/// <summary>The shard's shortcuts: hits, stamina and mana as a percentage of their maximum.</summary>
		public int HitsPerc { get { return HitsMax <= 0 ? 0 : Hits * 100 / HitsMax; } set { Hits = HitsMax * value / 100; } }
		public int StamPerc { get { return StamMax <= 0 ? 0 : Stam * 100 / StamMax; } set { Stam = StamMax * value / 100; } }
		public int ManaPerc { get { return ManaMax <= 0 ? 0 : Mana * 100 / ManaMax; } set { Mana = ManaMax * value / 100; } }
		public int StatCap { get; set; }
		public int SkillsCap { get { return m_Skills.Cap; } set { m_Skills.Cap = value; } }

		public void InitStats( int str, int dex, int intel )
		{
			RawStr = str;
			RawDex = dex;
			RawInt = intel;
			Hits = HitsMax;
			Stam = StamMax;
			Mana = ManaMax;
		}

		public Skills Skills { get { return m_Skills; } }

		public Body Body { get { return IsBodyMod ? m_BodyMod : m_Body; } set { m_Body = value; } }
		public int BodyValue { get { return Body.BodyID; } set { Body = value; } }
		public Body BodyMod { get { return m_BodyMod; } set { m_BodyMod = value; } }
		public bool IsBodyMod { get { return m_BodyMod.BodyID != 0; } }
		private int m_Hue;
		public int Hue { get { return HueMod != -1 ? HueMod : m_Hue; } set { m_Hue = value; } }
		public int HueMod { get; set; }
		public int SolidHueOverride { get; set; }
		public bool Female { get; set; }
		public Race Race { get; set; }
		public Direction Direction { get; set; }
		public int HairItemID { get; set; }
		public int HairHue { get; set; }
		public int FacialHairItemID { get; set; }
		public int FacialHairHue { get; set; }
		public int NameHue { get; set; }
		public int SpeechHue { get; set; }
		public int EmoteHue { get; set; }

		public int Fame { get; set; }
		public int Karma { get; set; }
		public int Kills { get; set; }
		public bool Criminal { get; set; }
		public string GuildTitle { get; set; }
		public bool DisplayGuildTitle { get; set; }
		public int Team { get; set; }
		public int Followers { get; set; }
		public int FollowersMax { get; set; }
		public int AllowedStealthSteps { get; set; }
		public bool CantWalk { get; set; }

		public bool Blessed { get; set; }
		public bool Hidden { get; set; }
		public bool Frozen { get; set; }
		public bool Paralyzed { get; set; }
		public bool Squelched { get; set; }
		public bool Warmode { get; set; }
		public bool Player { get; set; }
		/// <summary>The shard's flag for a character shown dead during an event while it is not.</summary>
		public bool IsFakeDead { get; set; }
		public virtual bool Alive { get { return !Deleted && !m_Dead; } }
		public virtual bool IsDeadBondedPet { get { return false; } }
		public Mobile Combatant { get; set; }
		public Mobile LastKiller { get; set; }
		private Poison m_Poison;
		private Mobile m_Poisoner;
		/// <summary>Setting a poison starts its ticks: (level + 1) * 3 damage every 2 seconds, ten times, until cured or replaced.</summary>
		public Poison Poison
		{
			get { return m_Poison; }
			set
			{
				if ( m_Poison == value )
					return;
				m_Poison = value;
				if ( value == null )
					return;
				Poison poison = value;
				Mobile from = m_Poisoner;
				m_Poisoner = null;
				int ticks = 0;
				Timer timer = null;
				timer = Timer.DelayCall( TimeSpan.FromSeconds( 2.0 ), TimeSpan.FromSeconds( 2.0 ), () =>
				{
					if ( Poison != poison || !Alive || ++ticks > 10 )
					{
						timer.Stop();
						if ( Poison == poison && Alive )
							Poison = null;
						return;
					}
					Damage( ( poison.Level + 1 ) * 3, from );
				} );
			}
		}
		public ISpell Spell { get; set; }
		private Prompt m_Prompt;
		public Prompt Prompt
		{
			get { return m_Prompt; }
			set { m_Prompt = value; if ( value != null ) Send( "prompt request: type a line ([prompt TEXT | [prompt cancel)" ); }
		}
		public Container Corpse { get; set; }
		public IMount Mount { get; set; }
		public bool Mounted { get { return Mount != null; } }

		public Region Region { get { return Map == null ? null : Map.GetRegion( Location ); } }

		private Region m_LastRegion;
		/// <summary>Tells the region left and the region entered when a move changes the mobile's region.</summary>
		private void UpdateRegion()
		{
			Region old = m_LastRegion, r = Region;
			if ( r == old )
				return;
			m_LastRegion = r;
			if ( old != null )
				old.OnExit( this );
			if ( r != null )
				r.OnEnter( this );
		}

		public Container Backpack { get { return EquippedItems.Find( i => i is Backpack ) as Container; } }

		public BankBox BankBox
		{
			get
			{
				BankBox box = EquippedItems.Find( i => i is BankBox ) as BankBox;
				if ( box == null && !Deleted )
					AddItem( box = new BankBox( this ) );
				return box;
			}
		}

		/// <summary>
		/// Gives the first weapon in the list, or null when none is worn. The real server falls
		/// back to a default unarmed weapon instead of null.
		/// </summary>
		public Item Weapon { get { return EquippedItems.Find( i => i is BaseWeapon ); } }
		public Item Talisman { get { return FindItemOnLayer( Layer.Talisman ); } }

		public Target Target
		{
			get { return m_Target; }
			set { m_Target = value; if ( value != null ) Send( "target request: pick a target ([target SERIAL | X Y Z | cancel)" ); }
		}

		public Mobile()
		{
			m_Serial = Serial.NewMobile;
			Map = Map.Internal;
			Init();
			RawStr = RawDex = RawInt = 10;
			m_Hits = HitsMax;
			m_Stam = StamMax;
			m_Mana = ManaMax;
			World.AddMobile( this );
		}

		public Mobile( Serial serial )
		{
			m_Serial = serial;
			Init();
			World.AddMobile( this );
		}

		private void Init()
		{
			m_Skills = new Skills( this );
			Race = Race.Human;
			HueMod = -1;
			SolidHueOverride = -1;
			NameHue = -1;
			SpeechHue = 0x3B2;
			StatCap = 225;
			FollowersMax = 5;
		}

		/// <summary>What the console prints for this character while it is logged in.</summary>
		public void Send( string text )
		{
			if ( NetState != null )
				Console.WriteLine( "[{0}] {1}", Name, text );
		}

		public void Send( Packet p ) { Send( p.ToString() ); }

		public void SendMessage( string text ) { Send( text ); }
		public void SendMessage( string format, params object[] args ) { Send( String.Format( format, args ) ); }
		public void SendMessage( int hue, string text ) { Send( text ); }
		public void SendMessage( int hue, string format, params object[] args ) { Send( String.Format( format, args ) ); }
		public void SendAsciiMessage( string text ) { Send( text ); }
		/// <summary>
		/// The text for the number is not looked up, so the console shows a # and the number. On
		/// the real server, the client turns the number into its text.
		/// </summary>
		public void SendLocalizedMessage( int number ) { Send( "#" + number ); }
		public void SendLocalizedMessage( int number, string args ) { Send( "#" + number + " " + args ); }
		public void SendLocalizedMessage( int number, string args, int hue ) { SendLocalizedMessage( number, args ); }

		/// <summary>The shard's no-repeat message: the same text is sent again only after the given seconds.</summary>
		public void SendNRMessage( string text, int seconds )
		{
			DateTime last;
			if ( m_NRMessages.TryGetValue( text, out last ) && DateTime.UtcNow - last < TimeSpan.FromSeconds( seconds ) )
				return;
			m_NRMessages[text] = DateTime.UtcNow;
			SendMessage( text );
		}

		/// <summary>Speech and overhead messages reach the logged-in characters in range.</summary>
		public void PublicOverheadMessage( MessageType type, int hue, bool ascii, string text )
		{
			if ( Map == null )
				return;
			// Every mobile in range hears it, including the speaker, and the type and hue are
			// dropped. The real server skips clients that cannot see the speaker.
			foreach ( Mobile m in Map.GetMobilesInRange( Location, 18 ) )
				m.Send( String.Format( "{0}: {1}", Name, text ) );
		}

		public void PublicOverheadMessage( MessageType type, int hue, int number ) { PublicOverheadMessage( type, hue, true, "#" + number ); }
		public void PublicOverheadMessage( MessageType type, int hue, int number, string args ) { PublicOverheadMessage( type, hue, true, "#" + number + " " + args ); }
		public void PrivateOverheadMessage( MessageType type, int hue, bool ascii, string text, NetState state ) { if ( state != null ) state.Mobile.Send( String.Format( "{0}: {1}", Name, text ) ); }
		public void PrivateOverheadMessage( MessageType type, int hue, int number, NetState state ) { PrivateOverheadMessage( type, hue, true, "#" + number, state ); }
		public void LocalOverheadMessage( MessageType type, int hue, bool ascii, string text ) { Send( text ); }
		public void LocalOverheadMessage( MessageType type, int hue, int number ) { Send( "#" + number ); }
		public void LocalOverheadMessage( MessageType type, int hue, int number, string args ) { Send( "#" + number + " " + args ); }

		public void Say( string text ) { PublicOverheadMessage( MessageType.Regular, SpeechHue, false, text ); }
		public void Say( string format, params object[] args ) { Say( String.Format( format, args ) ); }
		public void Say( int number ) { PublicOverheadMessage( MessageType.Regular, SpeechHue, number ); }
		public void Say( int number, string args ) { PublicOverheadMessage( MessageType.Regular, SpeechHue, number, args ); }
		public void Say( bool ascii, string text ) { Say( text ); }
		public void Emote( string text ) { PublicOverheadMessage( MessageType.Emote, EmoteHue, false, text ); }
		public void Emote( string format, params object[] args ) { Emote( String.Format( format, args ) ); }
		public void Yell( string text ) { PublicOverheadMessage( MessageType.Yell, SpeechHue, false, text ); }
		public void SayTo( Mobile to, string text ) { PrivateOverheadMessage( MessageType.Regular, SpeechHue, false, text, to.NetState ); }
		public void SayTo( Mobile to, string format, params object[] args ) { SayTo( to, String.Format( format, args ) ); }
		public void SayTo( Mobile to, int number ) { PrivateOverheadMessage( MessageType.Regular, SpeechHue, number, to.NetState ); }

		public bool SendGump( Gump g )
		{
			if ( NetState == null )
				return false;
			NetState.Gumps.Add( g );
			Send( g.ToString() );
			return true;
		}

		public bool CloseGump( Type type ) { return NetState != null && NetState.Gumps.RemoveAll( g => g.GetType() == type ) > 0; }
		public void CloseAllGumps() { if ( NetState != null ) NetState.Gumps.Clear(); }
		public bool HasGump( Type type ) { return NetState != null && NetState.Gumps.Exists( g => g.GetType() == type ); }

		/// <summary>
		/// Sounds, effects, animations and ProcessDelta do nothing in this stub; on the real server
		/// they send packets to nearby clients.
		/// </summary>
		public void PlaySound( int soundID ) { }
		public void FixedEffect( int itemID, int speed, int duration ) { }
		public void FixedEffect( int itemID, int speed, int duration, int hue, int renderMode ) { }
		public void FixedParticles( int itemID, int speed, int duration, int effect, EffectLayer layer ) { }
		public void FixedParticles( int itemID, int speed, int duration, int effect, int hue, int renderMode, EffectLayer layer, int unknown = 0 ) { }
		public void MovingEffect( IEntity to, int itemID, int speed, int duration, bool fixedDirection, bool explodes, int hue = 0, int renderMode = 0 ) { }
		public void MovingParticles( IEntity to, int itemID, int speed, int duration, bool fixedDirection, bool explodes, int effect, int explodeEffect, int explodeSound ) { }
		public void MovingParticles( IEntity to, int itemID, int speed, int duration, bool fixedDirection, bool explodes, int hue, int renderMode, int effect, int explodeEffect, int explodeSound, int unknown ) { }
		public void MovingParticles( IEntity to, int itemID, int speed, int duration, bool fixedDirection, bool explodes, int hue, int renderMode, int effect, int explodeEffect, int explodeSound, EffectLayer layer, int unknown ) { }
		public void BoltEffect( int hue ) { }
		public void Animate( int action, int frameCount, int repeatCount, bool forward, bool repeat, int delay ) { }
		public void ProcessDelta() { }

		public bool InRange( IPoint2D p, int range ) { return p != null && Math.Abs( X - p.X ) <= range && Math.Abs( Y - p.Y ) <= range; }
		public bool InRange( Point3D p, int range ) { return InRange( (IPoint2D)p, range ); }
		public bool InRange( Point2D p, int range ) { return InRange( (IPoint2D)p, range ); }
		/// <summary>No terrain blocks sight; a target on another map is out of sight.</summary>
		public bool InLOS( object target ) { return !( target is IEntity ) || ( (IEntity)target ).Map == Map; }
		public bool InLOS( Point3D target ) { return true; }
		public double GetDistanceToSqrt( IPoint2D p ) { int dx = X - p.X, dy = Y - p.Y; return Math.Sqrt( dx * dx + dy * dy ); }
		public double GetDistanceToSqrt( Point3D p ) { return GetDistanceToSqrt( (IPoint2D)p ); }

		public Direction GetDirectionTo( IPoint2D p ) { return GetDirectionTo( p.X, p.Y ); }
		public Direction GetDirectionTo( Point3D p ) { return GetDirectionTo( p.X, p.Y ); }
		/// <summary>
		/// Turns by the signs of the offsets alone, so a target 10 tiles east and 1 north gives
		/// Right, not East; the real server chooses by the angle to the target.
		/// </summary>
		public Direction GetDirectionTo( int x, int y )
		{
			int dx = Math.Sign( x - X ), dy = Math.Sign( y - Y );
			if ( dx == 0 && dy < 0 ) return Direction.North;
			if ( dx > 0 && dy < 0 ) return Direction.Right;
			if ( dx > 0 && dy == 0 ) return Direction.East;
			if ( dx > 0 && dy > 0 ) return Direction.Down;
			if ( dx == 0 && dy > 0 ) return Direction.South;
			if ( dx < 0 && dy > 0 ) return Direction.Left;
			if ( dx < 0 && dy == 0 ) return Direction.West;
			if ( dx < 0 && dy < 0 ) return Direction.Up;
			return Direction;
		}

		public IPooledEnumerable<Mobile> GetMobilesInRange( int range ) { return ( Map ?? Map.Internal ).GetMobilesInRange( Location, range ); }
		public IPooledEnumerable<Item> GetItemsInRange( int range ) { return ( Map ?? Map.Internal ).GetItemsInRange( Location, range ); }
		public IPooledEnumerable<IEntity> GetObjectsInRange( int range ) { return ( Map ?? Map.Internal ).GetObjectsInRange( Location, range ); }
		public IPooledEnumerable<NetState> GetClientsInRange( int range ) { return ( Map ?? Map.Internal ).GetClientsInRange( Location, range ); }

		public bool CanSee( object o )
		{
			Mobile m = o as Mobile;
			if ( m != null )
				return m == this || !m.Hidden || AccessLevel > m.AccessLevel;
			Item i = o as Item;
			return i == null || !i.Deleted;
		}

		public virtual bool CanBeHarmful( Mobile target ) { return CanBeHarmful( target, true ); }
		/// <summary>Harm between two living mobiles on one map, as the region allows; a CantPVP creature and a player never harm each other.</summary>
		public virtual bool CanBeHarmful( Mobile target, bool message )
		{
			if ( target == null || target == this || target.Deleted || Deleted || target.Map != Map || !Alive || !target.Alive || target.Blessed )
				return false;
			if ( ( Player && target is BaseCreature && ( (BaseCreature)target ).CantPVP ) || ( target.Player && this is BaseCreature && ( (BaseCreature)this ).CantPVP ) )
				return false;
			return Region == null || Region.AllowHarmful( this, target );
		}

		public virtual bool CanBeBeneficial( Mobile target ) { return CanBeBeneficial( target, true ); }
		public virtual bool CanBeBeneficial( Mobile target, bool message )
		{
			if ( target == null || target.Deleted || Deleted || target.Map != Map || !Alive )
				return false;
			return Region == null || Region.AllowBeneficial( this, target );
		}

		public virtual void DoHarmful( Mobile target ) { DoHarmful( target, false ); }
		/// <summary>
		/// No aggression is recorded in this stub; the real DoHarmful updates both mobiles'
		/// aggression lists.
		/// </summary>
		public virtual void DoHarmful( Mobile target, bool indirect ) { }
		public virtual void DoBeneficial( Mobile target ) { }

		/// <summary>The shard's gate for area harm: a living, non-staff, unblessed mobile other than this one.</summary>
		public virtual bool ShouldHarm( Mobile m ) { return m != null && m != this && m.Alive && !m.Blessed && m.AccessLevel == AccessLevel.Player && CanBeHarmful( m, false ); }

		/// <summary>The shard's calming: the mobile stops fighting.</summary>
		public virtual void Pacify( Mobile master, DateTime endTime ) { Combatant = null; Warmode = false; }

		/// <summary>The shard's combat lock: the mobile keeps its combatant until the time is over.</summary>
		public virtual void LockCombat( TimeSpan duration ) { m_CombatLockedUntil = DateTime.UtcNow + duration; }
		public bool CombatLocked() { return DateTime.UtcNow < m_CombatLockedUntil; }

		/// <summary>A creature's thinking said aloud for debugging; nothing is thinking here.</summary>
		public void DebugSay( string text ) { }
		public void DebugSay( string format, params object[] args ) { }

		public bool BeginAction( object toLock ) { return m_Actions.Add( toLock ); }
		public bool CanBeginAction( object toLock ) { return !m_Actions.Contains( toLock ); }
		public void EndAction( object toLock ) { m_Actions.Remove( toLock ); }

		public virtual void Paralyze( TimeSpan duration )
		{
			Paralyzed = true;
			// Each call starts its own timer and nothing cancels an earlier one. Paralyze for 5
			// seconds and then for 10 clears the flag at 5 seconds. The real server keeps one
			// timer per mobile.
			Timer.DelayCall( duration, () => Paralyzed = false );
		}

		public virtual void Freeze( TimeSpan duration )
		{
			Frozen = true;
			Timer.DelayCall( duration, () => Frozen = false );
		}

		private int GetStatOffset( StatType type )
		{
			int offset = 0;
			foreach ( StatMod mod in StatMods )
				if ( ( mod.Type & type ) != 0 )
					offset += mod.Offset;
			return offset;
		}

		public void AddStatMod( StatMod mod )
		{
			StatMods.RemoveAll( m => m.Name == mod.Name );
			StatMods.Add( mod );
			if ( mod.Duration != TimeSpan.Zero )
				Timer.DelayCall( mod.Duration, () => { if ( StatMods.Contains( mod ) ) RemoveStatMod( mod.Name ); } );
			CheckStatBounds();
		}

		public bool RemoveStatMod( string name )
		{
			bool removed = StatMods.RemoveAll( m => m.Name == name ) > 0;
			CheckStatBounds();
			return removed;
		}

		public StatMod GetStatMod( string name ) { return StatMods.Find( m => m.Name == name ); }

		private void CheckStatBounds() { Hits = m_Hits; Stam = m_Stam; Mana = m_Mana; }

		public void AddSkillMod( SkillMod mod )
		{
			if ( mod == null || SkillMods.Contains( mod ) )
				return;
			SkillMods.Add( mod );
			mod.SetOwner( this );
		}

		public void RemoveSkillMod( SkillMod mod )
		{
			if ( SkillMods.Remove( mod ) )
				mod.SetOwner( null );
		}

		public void AddResistanceMod( ResistanceMod mod ) { ResistanceMods.Add( mod ); }
		public void RemoveResistanceMod( ResistanceMod mod ) { ResistanceMods.Remove( mod ); }

		public virtual int BasePhysicalResistance { get { return 0; } }
		public virtual int BaseFireResistance { get { return 0; } }
		public virtual int BaseColdResistance { get { return 0; } }
		public virtual int BasePoisonResistance { get { return 0; } }
		public virtual int BaseEnergyResistance { get { return 0; } }

		public int PhysicalResistance { get { return GetResistance( ResistanceType.Physical ); } }
		public int FireResistance { get { return GetResistance( ResistanceType.Fire ); } }
		public int ColdResistance { get { return GetResistance( ResistanceType.Cold ); } }
		public int PoisonResistance { get { return GetResistance( ResistanceType.Poison ); } }
		public int EnergyResistance { get { return GetResistance( ResistanceType.Energy ); } }

		/// <summary>The base resistance of the kind plus the resistance mods on the mobile.</summary>
		public virtual int GetResistance( ResistanceType type )
		{
			int value;
			switch ( type )
			{
				case ResistanceType.Physical: value = BasePhysicalResistance; break;
				case ResistanceType.Fire: value = BaseFireResistance; break;
				case ResistanceType.Cold: value = BaseColdResistance; break;
				case ResistanceType.Poison: value = BasePoisonResistance; break;
				case ResistanceType.Energy: value = BaseEnergyResistance; break;
				default: return 0;
			}
			foreach ( ResistanceMod mod in ResistanceMods )
				if ( mod.Type == type )
					value += mod.Offset;
			return value;
		}

		/// <summary>A stronger poison takes hold, its ticks dealt by from.</summary>
		public virtual void ApplyPoison( Mobile from, Poison poison )
		{
			if ( poison == null || !Alive || ( Poison != null && Poison.Level >= poison.Level ) )
				return;
			m_Poisoner = from;
			Poison = poison;
		}

		public virtual bool CurePoison( Mobile from )
		{
			if ( Poison == null )
				return false;
			Poison = null;
			return true;
		}

		public virtual bool CanBeDamaged() { return !Blessed; }

		public void Damage( int amount ) { Damage( amount, null ); }

		/// <summary>Lowers Hits and records the damager; at 0 Hits the mobile is killed.</summary>
		public virtual void Damage( int amount, Mobile from )
		{
			if ( !Alive || Deleted || !CanBeDamaged() || amount <= 0 )
				return;
			Region r = Region;
			if ( r != null && !r.OnDamage( this, ref amount ) )
				return;
			bool willKill = amount >= m_Hits;
			OnDamage( amount, from, willKill );
			RegisterDamage( amount, from );
			Hits = m_Hits - amount;
			if ( m_Hits <= 0 )
				Kill();
		}

		/// <summary>Adds the amount to the damager's entry (made on its first damage).</summary>
		public void RegisterDamage( int amount, Mobile from )
		{
			if ( from == null )
				return;
			DamageEntry entry = DamageEntries.Find( e => e.Damager == from );
			if ( entry == null )
				DamageEntries.Add( entry = new DamageEntry( from ) );
			entry.DamageGiven += amount;
			entry.LastDamage = DateTime.UtcNow;
			LastKiller = from;
		}

		public virtual void Heal( int amount ) { Heal( amount, null ); }
		public virtual void Heal( int amount, Mobile from )
		{
			Region r = Region;
			if ( Alive && !MortalStrike.IsWounded( this ) && ( r == null || r.OnHeal( this, ref amount ) ) )
				Hits += amount;
		}

		/// <summary>The death: the region and OnBeforeDeath may refuse it or make it a fake death (IsFakeDead:
		/// the mobile lives on); else Hits go to 0, the mount is set down at the spot, a corpse takes
		/// the backpack's items, OnDeath runs, and a player is left dead while any other mobile leaves the world.</summary>
		public virtual void Kill()
		{
			Region r = Region;
			if ( !Alive || IsFakeDead || ( r != null && !r.OnBeforeDeath( this ) ) || !OnBeforeDeath() || IsFakeDead )
				return;
			m_Hits = 0;
			Poison = null;
			Combatant = null;
			Dismount();
			if ( Player )
				m_Dead = true;
			// The body stays as it was, unlike the real server, which gives a dead player a ghost
			// body.
			Container c = Corpse = CreateCorpse();
			if ( r != null )
				r.OnDeath( this );
			OnDeath( c );
			OnAfterDeath( c );
			if ( !Player )
				Delete();
		}

		/// <summary>A corpse at the spot holding what was in the backpack and, for a creature, the movable items it wore.</summary>
		protected virtual Container CreateCorpse()
		{
			Corpse c = new Corpse( this );
			Container pack = Backpack;
			if ( pack != null )
				foreach ( Item i in pack.Items.ToArray() )
					c.DropItem( i );
			foreach ( Item i in EquippedItems.ToArray() )
				if ( !Player && i.Movable )
					c.DropItem( i );
			c.MoveToWorld( Location, Map );
			return c;
		}

		/// <summary>The host's own work after OnDeath (a creature's kill hand-ons).</summary>
		protected virtual void OnAfterDeath( Container c ) { }

		public virtual void Resurrect()
		{
			if ( Alive )
				return;
			Region r = Region;
			if ( r != null && !r.OnResurrect( this ) )
				return;
			m_Dead = false;
			Hits = 10;
		}

		public virtual bool OnBeforeDeath() { return true; }
		public virtual void OnDeath( Container c ) { }
		public virtual void OnDamage( int amount, Mobile from, bool willKill ) { }
		public virtual void OnGaveMeleeAttack( Mobile defender ) { }
		public virtual void OnGotMeleeAttack( Mobile attacker ) { }
		public virtual void AlterMeleeDamageFrom( Mobile from, ref int damage ) { }
		public virtual void AlterMeleeDamageTo( Mobile to, ref int damage ) { }
		public virtual void OnMovement( Mobile m, Point3D oldLocation ) { }
		public virtual void OnLocationChange( Point3D oldLocation ) { }
		public virtual void OnDoubleClick( Mobile from ) { }
		public virtual void OnSingleClick( Mobile from ) { }
		public virtual bool OnDragDrop( Mobile from, Item dropped ) { return false; }
		public virtual void DisplayPaperdollTo( Mobile to ) { }
		public virtual void GetContextMenuEntries( Mobile from, List<ContextMenuEntry> list ) { }
		public virtual void GetProperties( ObjectPropertyList list ) { AddNameProperties( list ); }
		public virtual void AddNameProperties( ObjectPropertyList list ) { list.Add( Name ?? "" ); }
		public virtual void OnSpeech( SpeechEventArgs e ) { }
		public virtual bool HandlesOnSpeech( Mobile from ) { return false; }
		public virtual void OnAfterDelete() { }

		public virtual int GetAngerSound() { return -1; }
		public virtual int GetIdleSound() { return -1; }
		public virtual int GetAttackSound() { return -1; }
		public virtual int GetHurtSound() { return -1; }
		public virtual int GetDeathSound() { return -1; }

		/// <summary>The shard's hand-over of an item: into the backpack, else at the feet.</summary>
		public void GiveItem( Item item ) { GiveItem( item, true ); }
		public void GiveItem( Item item, bool message )
		{
			if ( Backpack != null )
				Backpack.DropItem( item );
			else
				item.MoveToWorld( Location, Map );
		}

		public bool PlaceInBackpack( Item item )
		{
			Container pack = Backpack;
			if ( pack == null || item == null || item.Deleted )
				return false;
			pack.DropItem( item );
			return true;
		}

		/// <summary>Into the backpack; where there is none, the item is put at the feet and false returned.</summary>
		public bool AddToBackpack( Item item )
		{
			if ( item == null || item.Deleted )
				return false;
			if ( PlaceInBackpack( item ) )
				return true;
			item.MoveToWorld( Location, Map );
			return false;
		}

		public Item FindItemOnLayer( Layer layer ) { return EquippedItems.Find( i => !i.Deleted && i.Layer == layer ); }

		public bool EquipItem( Item item )
		{
			// Only an item already on the same layer blocks it; the real EquipItem also asks the
			// item and the mobile whether it may be worn.
			if ( item == null || item.Deleted || FindItemOnLayer( item.Layer ) != null )
				return false;
			AddItem( item );
			return true;
		}

		public void AddItem( Item item )
		{
			item.Detach();
			item.Parent = this;
			item.Map = Map;
			EquippedItems.Add( item );
		}

		public void RemoveItem( Item item ) { EquippedItems.Remove( item ); }

		public void Dismount()
		{
			IMount mount = Mount;
			Mount = null;
			if ( mount != null && mount.Rider == this )
				mount.Rider = null;
		}

		public void MoveToWorld( Point3D location, Map map ) { Map = map; Location = location; UpdateRegion(); }

		public virtual void Delete()
		{
			if ( Deleted )
				return;
			Dismount();
			Deleted = true;
			if ( NetState != null )
				NetState.Dispose();
			foreach ( Item i in EquippedItems.ToArray() )
				i.Delete();
			World.RemoveMobile( this );
			OnAfterDelete();
		}

		public virtual void Serialize( GenericWriter writer )
		{
			// This is a layout of the stub's own, not the real Mobile's save format.
			writer.Write( 1 ); // version
			writer.Write( Name );
			writer.Write( (int)AccessLevel );
			writer.Write( Account == null ? null : Account.Username );
			writer.Write( Location );
			writer.Write( Map );

			writer.Write( Title );
			writer.Write( RawStr );
			writer.Write( RawDex );
			writer.Write( RawInt );
			writer.Write( m_Hits );
			writer.Write( m_Stam );
			writer.Write( m_Mana );
			writer.Write( m_Dead );
			writer.Write( StatCap );
			m_Skills.Serialize( writer );
			writer.Write( m_Body.BodyID );
			writer.Write( m_BodyMod.BodyID );
			writer.Write( m_Hue );
			writer.Write( HueMod );
			writer.Write( SolidHueOverride );
			writer.Write( Female );
			writer.Write( Race );
			writer.Write( (int)Direction );
			writer.Write( HairItemID );
			writer.Write( HairHue );
			writer.Write( FacialHairItemID );
			writer.Write( FacialHairHue );
			writer.Write( NameHue );
			writer.Write( SpeechHue );
			writer.Write( EmoteHue );
			writer.Write( Fame );
			writer.Write( Karma );
			writer.Write( Kills );
			writer.Write( Criminal );
			writer.Write( GuildTitle );
			writer.Write( DisplayGuildTitle );
			writer.Write( Team );
			writer.Write( Followers );
			writer.Write( FollowersMax );
			writer.Write( AllowedStealthSteps );
			writer.Write( CantWalk );
			writer.Write( Blessed );
			writer.Write( Hidden );
			writer.Write( Frozen );
			writer.Write( Squelched );
			writer.Write( Warmode );
			writer.Write( Player );
			writer.Write( IsFakeDead );
			Poison.Serialize( Poison, writer );
			writer.Write( LogoutLocation );
			writer.Write( LogoutMap );
			writer.Write( Corpse );
		}

		public virtual void Deserialize( GenericReader reader )
		{
			int version = reader.ReadInt();
			Name = reader.ReadString();
			AccessLevel = (AccessLevel)reader.ReadInt();
			string account = reader.ReadString();
			if ( account != null && Accounts.GetAccount( account ) is Account )
				( (Account)Accounts.GetAccount( account ) ).AddMobile( this );
			m_Location = reader.ReadPoint3D();
			Map = reader.ReadMap();

			if ( version < 1 )
				return;
			Title = reader.ReadString();
			RawStr = reader.ReadInt();
			RawDex = reader.ReadInt();
			RawInt = reader.ReadInt();
			m_Hits = reader.ReadInt();
			m_Stam = reader.ReadInt();
			m_Mana = reader.ReadInt();
			m_Dead = reader.ReadBool();
			StatCap = reader.ReadInt();
			m_Skills.Deserialize( reader );
			m_Body = reader.ReadInt();
			m_BodyMod = reader.ReadInt();
			m_Hue = reader.ReadInt();
			HueMod = reader.ReadInt();
			SolidHueOverride = reader.ReadInt();
			Female = reader.ReadBool();
			Race = reader.ReadRace() ?? Race.Human;
			Direction = (Direction)reader.ReadInt();
			HairItemID = reader.ReadInt();
			HairHue = reader.ReadInt();
			FacialHairItemID = reader.ReadInt();
			FacialHairHue = reader.ReadInt();
			NameHue = reader.ReadInt();
			SpeechHue = reader.ReadInt();
			EmoteHue = reader.ReadInt();
			Fame = reader.ReadInt();
			Karma = reader.ReadInt();
			Kills = reader.ReadInt();
			Criminal = reader.ReadBool();
			GuildTitle = reader.ReadString();
			DisplayGuildTitle = reader.ReadBool();
			Team = reader.ReadInt();
			Followers = reader.ReadInt();
			FollowersMax = reader.ReadInt();
			AllowedStealthSteps = reader.ReadInt();
			CantWalk = reader.ReadBool();
			Blessed = reader.ReadBool();
			Hidden = reader.ReadBool();
			Frozen = reader.ReadBool();
			Squelched = reader.ReadBool();
			Warmode = reader.ReadBool();
			Player = reader.ReadBool();
			IsFakeDead = reader.ReadBool();
			Poison = Poison.Deserialize( reader );
			LogoutLocation = reader.ReadPoint3D();
			LogoutMap = reader.ReadMap();
			Corpse = reader.ReadItem() as Container;
		}

		public override string ToString() { return String.Format( "{0} \"{1}\"", m_Serial, Name ); }
	}
}

namespace Server.Mobiles
{
	public partial class PlayerMobile : Mobile
	{
		/// <summary>The shard's settings: world chat on, and the artifact chance shown at a kill.</summary>
		public bool WorldChatEnabled = true;
		public bool showartychance;

		/// <summary>The shard's artifact bookkeeping: where and when the last artifact was won, credits, kill fame.</summary>
		public Point3D AoA_lastspot { get; set; }
		public Map AoA_lastmap { get; set; }
		public DateTime AoA_Last { get; set; }
		public int AoACredits { get; set; }
		public int TAATotalMonsterFame { get; set; }
		public int Luck { get; set; }

		public QuestSystem Quest { get; set; }
		/// <summary>The classic quests done or cancelled, and when each may be offered again.</summary>
		public readonly Dictionary<Type, DateTime> DoneQuests = new Dictionary<Type, DateTime>();
		private DateTime m_NextBulkOrder;

		/// <summary>The time left until a vendor offers the next bulk order; setting it starts that wait.</summary>
		public TimeSpan NextBulkOrder
		{
			get { TimeSpan left = m_NextBulkOrder - DateTime.UtcNow; return left > TimeSpan.Zero ? left : TimeSpan.Zero; }
			set { m_NextBulkOrder = DateTime.UtcNow + value; }
		}
		/// <summary>The house being customised; no house design is open in this stand-in.</summary>
		public object DesignContext { get { return null; } }

		public PlayerMobile() { Player = true; Body = 400; }
		public PlayerMobile( Serial serial ) : base( serial ) { Player = true; }

		/// <summary>The pets kept in the player's stables.</summary>
		public readonly List<Mobile> Stabled = new List<Mobile>();

		/// <summary>The shard's call that puts the player's pets that are not ridden into its stables: out of the world,
		/// staying, no longer counted in Followers.</summary>
		public void StableAllPets( bool message )
		{
			List<BaseCreature> pets = World.Mobiles.Values.OfType<BaseCreature>().Where( p => p.Controlled && p.ControlMaster == this && p != Mount as Mobile ).ToList();
			foreach ( BaseCreature pet in pets )
			{
				pet.ControlOrder = OrderType.Stay;
				pet.ControlMaster = null;
				pet.MoveToWorld( Point3D.Zero, Map.Internal );
				Stabled.Add( pet );
			}
			if ( message && pets.Count > 0 )
				SendMessage( "Your pets have been stabled." );
		}

		public override void GetContextMenuEntries( Mobile from, List<ContextMenuEntry> list )
		{
			base.GetContextMenuEntries( from, list );

			if ( from == this && Quest != null )
				Quest.GetContextMenuEntries( list );
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );
			writer.Write( 4 ); // version
			writer.Write( WorldChatEnabled );
			writer.Write( showartychance );
			writer.Write( AoA_lastspot );
			writer.Write( AoA_lastmap );
			writer.Write( AoA_Last );
			writer.Write( AoACredits );
			writer.Write( TAATotalMonsterFame );
			writer.Write( Luck );
			writer.Write( NextBulkOrder );
			QuestSystem.WriteQuest( writer, Quest );
			writer.Write( DoneQuests.Count );
			foreach ( KeyValuePair<Type, DateTime> done in DoneQuests )
			{
				writer.Write( done.Key.FullName );
				writer.Write( done.Value );
			}
			SerializeQuests( writer );
			writer.Write( Stabled.Count );
			foreach ( Mobile pet in Stabled )
				writer.Write( pet );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			WorldChatEnabled = reader.ReadBool();
			showartychance = reader.ReadBool();
			if ( version < 1 )
				return;
			AoA_lastspot = reader.ReadPoint3D();
			AoA_lastmap = reader.ReadMap();
			AoA_Last = reader.ReadDateTime();
			AoACredits = reader.ReadInt();
			TAATotalMonsterFame = reader.ReadInt();
			Luck = reader.ReadInt();
			NextBulkOrder = reader.ReadTimeSpan();
			if ( version < 2 )
				return;
			Quest = QuestSystem.ReadQuest( reader, this );
			for ( int i = reader.ReadInt(); i > 0; --i )
				DoneQuests[typeof( QuestSystem ).Assembly.GetType( reader.ReadString(), true )] = reader.ReadDateTime();
			if ( version >= 3 )
				DeserializeQuests( reader );
			for ( int i = version >= 4 ? reader.ReadInt() : 0; i > 0; --i )
				Stabled.Add( reader.ReadMobile() );
		}
	}
}
