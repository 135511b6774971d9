// Stand-in for the host game server's melee and for a player's client's fighting and moving: the
// console verbs [attack (one melee exchange), [kill, [drop (drag an item onto a mobile or item) and
// [go (walk to a spot: movement and step-on handlers fire).
using System;
using System.Linq;
using Server.Commands;
using Server.Items;
using Server.Mobiles;
using Server.Regions;

namespace Server
{
	public static class Combat
	{
		public static void Initialize()
		{
			CommandSystem.Register( "attack", AccessLevel.Player, Attack );
			CommandSystem.Register( "kill", AccessLevel.GameMaster, Kill );
			CommandSystem.Register( "drop", AccessLevel.Player, Drop );
			CommandSystem.Register( "go", AccessLevel.Player, Go );
			foreach ( Tuple<string, int, int> d in m_TrammelDungeons )
				new DungeonRegion( d.Item1, Map.Trammel, Region.DefaultPriority, new Rectangle2D( d.Item2, d.Item3, 256, 256 ) ).Register();
		}

		/// <summary>The Trammel dungeons the artifact rolls name, with plain bounds of 256 by 256 tiles.</summary>
		private static readonly Tuple<string, int, int>[] m_TrammelDungeons =
		{
			Tuple.Create( "Covetous", 5376, 1792 ), Tuple.Create( "Deceit", 5120, 512 ), Tuple.Create( "Despise", 5376, 512 ),
			Tuple.Create( "Destard", 5120, 768 ), Tuple.Create( "Hythloth", 5888, 0 ), Tuple.Create( "Shame", 5376, 0 ),
			Tuple.Create( "Wrong", 5632, 512 )
		};

		private static void Attack( CommandEventArgs e )
		{
			Mobile from = e.Mobile, target = Host.Find( e.GetString( 0 ) ) as Mobile;
			Item struck = Host.Find( e.GetString( 0 ) ) as Item;
			if ( struck != null && struck.Parent == null && from.Alive && from.InRange( struck.GetWorldLocation(), GetRange( from ) ) )
			{
				if ( !struck.Trigger( from, from.Weapon, TriggerType.WeaponDamage ) )
					from.SendMessage( "You strike {0} to no effect.", struck );
			}
			else if ( target == null || target == from )
				from.SendMessage( "No mobile to attack there." );
			else if ( !from.CanSee( target ) || !from.CanBeHarmful( target, false ) )
				from.SendMessage( "You cannot attack that." );
			else
			{
				from.Warmode = true;
				if ( !Swing( from, target ) )
					from.SendMessage( "You cannot swing at {0} now.", target.Name );
				if ( target.Alive && !target.Deleted )
					Swing( target, from );
			}
		}

		/// <summary>Reach of a melee swing: the weapon's range, or a creature's fight range, at least 1.</summary>
		public static int GetRange( Mobile m )
		{
			BaseWeapon w = m.Weapon as BaseWeapon;
			BaseCreature bc = m as BaseCreature;
			return Math.Max( 1, Math.Max( w == null ? 1 : w.MaxRange, bc == null ? 1 : bc.RangeFight ) );
		}

		/// <summary>A creature's SetDamage range, else the weapon's, else the fists' 1 to 4.</summary>
		public static int GetDamage( Mobile m )
		{
			BaseCreature bc = m as BaseCreature;
			BaseWeapon w = m.Weapon as BaseWeapon;
			if ( bc != null && bc.DamageMax > 0 )
				return Utility.RandomMinMax( bc.DamageMin, bc.DamageMax );
			if ( w != null && w.MaxDamage > 0 )
				return Utility.RandomMinMax( w.MinDamage, w.MaxDamage );
			return Utility.RandomMinMax( 1, 4 );
		}

		/// <summary>One swing that hits and reveals the attacker: the damage lowered by the defender's physical resistance
		/// (at least 1) and altered by both sides, dealt through Damage, the hits lost told; then the melee hooks and a creature's hit poison.</summary>
		public static bool Swing( Mobile attacker, Mobile defender )
		{
			if ( !attacker.Alive || attacker.Frozen || attacker.Paralyzed || BaseWeapon.IsMuted( attacker ) || !attacker.CanBeHarmful( defender, false ) || !attacker.InRange( defender.Location, GetRange( attacker ) ) )
				return false;
			attacker.Combatant = defender;
			if ( defender.Combatant == null )
				defender.Combatant = attacker;
			attacker.Hidden = false;
			int damage = Math.Max( 1, GetDamage( attacker ) * ( 100 - Math.Min( 100, defender.PhysicalResistance ) ) / 100 );
			defender.AlterMeleeDamageFrom( attacker, ref damage );
			attacker.AlterMeleeDamageTo( defender, ref damage );
			int hits = defender.Hits;
			defender.Damage( Math.Max( 0, damage ), attacker );
			int lost = defender.Alive && !defender.IsFakeDead ? hits - defender.Hits : hits;
			attacker.SendMessage( "You hit {0} for {1}.", defender.Name, lost );
			defender.SendMessage( "{0} hits you for {1}.", attacker.Name, lost );
			if ( !defender.Alive || defender.Deleted )
				return true;
			attacker.SendMessage( "{0}: {1}/{2} hits.", defender.Name, defender.Hits, defender.HitsMax );
			BaseCreature bc = attacker as BaseCreature;
			if ( bc != null && bc.HitPoison != null && bc.HitPoisonChance >= Utility.RandomDouble() )
				defender.ApplyPoison( attacker, bc.HitPoison );
			attacker.OnGaveMeleeAttack( defender );
			defender.OnGotMeleeAttack( attacker );
			if ( attacker.Weapon is BaseWeapon )
				( (BaseWeapon)attacker.Weapon ).OnHit( attacker, defender, 1.0 );
			return true;
		}

		private static void Kill( CommandEventArgs e )
		{
			Mobile target = Host.Find( e.GetString( 0 ) ) as Mobile;
			if ( target == null || !target.Alive )
			{
				e.Mobile.SendMessage( "No living mobile there." );
				return;
			}
			target.RegisterDamage( Math.Max( 1, target.Hits ), e.Mobile );
			target.Kill();
			if ( target.Alive )
				e.Mobile.SendMessage( "{0}{1} still lives: {2}/{3} hits.", target.Name, target.Title == null ? "" : " " + target.Title, target.Hits, target.HitsMax );
			else
				e.Mobile.SendMessage( "{0} is dead{1}.", target.Name, target.Corpse == null || target.Corpse.Deleted ? "" : ", corpse " + target.Corpse.Serial );
		}

		/// <summary>Drags an item the character may lift (carried, worn, or on the ground within 2 tiles, loose or in a container there) onto a
		/// mobile within 2 tiles, into a container, or onto another item; a mobile that accepts it and does not
		/// place it takes it out of the world.</summary>
		private static void Drop( CommandEventArgs e )
		{
			Mobile from = e.Mobile;
			Item dropped = Host.Find( e.GetString( 0 ) ) as Item;
			IEntity onto = e.Length > 1 ? Host.Find( e.GetString( 1 ) ) : null;
			if ( dropped != null && dropped.Movable && dropped.RootParent != from && ( dropped.RootParent is Mobile || dropped.Map != from.Map || !from.InRange( dropped.GetWorldLocation(), 2 ) ) )
			{
				from.SendMessage( "You can not pick that up." );
				return;
			}
			if ( dropped != null && dropped.Movable && e.Length >= 3 )
			{
				Point3D p = new Point3D( e.GetInt32( 1 ), e.GetInt32( 2 ), e.Length > 3 ? e.GetInt32( 3 ) : 0 );
				if ( !from.InRange( p, 2 ) )
					from.SendMessage( "That is too far away." );
				else if ( dropped.OnDroppedToWorld( from, p ) )
					dropped.MoveToWorld( p, from.Map );
				return;
			}
			if ( dropped == null || onto == null || dropped == onto || !dropped.Movable )
			{
				from.SendMessage( "Nothing to drop there." );
				return;
			}
			Item target = onto as Item;
			object root = target == null ? onto : target.RootParent ?? target;
			if ( root != from && root is IEntity && ( ( (IEntity)root ).Map != from.Map || !from.InRange( ( (IEntity)root ).Location, 2 ) ) )
			{
				from.SendMessage( "That is too far away." );
				return;
			}
			object parent = dropped.Parent;
			bool accepted;
			if ( onto is Mobile )
				accepted = dropped.OnDroppedToMobile( from, (Mobile)onto ) && ( (Mobile)onto ).OnDragDrop( from, dropped );
			else if ( target is Container )
				accepted = dropped.OnDroppedInto( from, (Container)target, target.Location ) && ( target.OnDragDrop( from, dropped ) || ( (Container)target ).TryDropItem( from, dropped, true ) );
			else
				accepted = dropped.OnDroppedOnto( from, target ) && target.OnDragDrop( from, dropped );
			if ( !accepted && !dropped.Deleted )
				from.SendMessage( "{0} is not taken.", dropped );
			else if ( accepted && onto is Mobile && !dropped.Deleted && dropped.Parent == parent )
				dropped.MoveToWorld( Point3D.Zero, Map.Internal );
		}

		/// <summary>Moves the console character: mobiles near the new spot get OnMovement,
		/// items there that handle movement OnMovement, and items on the spot OnMoveOver.</summary>
		private static void Go( CommandEventArgs e )
		{
			Mobile m = e.Mobile;
			Map map = e.Length > 3 ? Map.Parse( e.GetString( 3 ) ) : m.Map;
			if ( map == null || e.Length < 2 )
			{
				m.SendMessage( "Usage: [go X Y [Z] [MAP]" );
				return;
			}
			Point3D old = m.Location, to = new Point3D( e.GetInt32( 0 ), e.GetInt32( 1 ), e.Length > 2 ? e.GetInt32( 2 ) : 0 );
			m.MoveToWorld( to, map );
			m.SendMessage( "You are at {0} in {1} ({2}).", m.Location, map, m.Region );
			foreach ( Mobile o in map.GetMobilesInRange( to, 18 ).ToList() )
				if ( o != m && !o.Deleted && o.CanSee( m ) )
					o.OnMovement( m, old );
			foreach ( Item i in map.GetItemsInRange( to, 18 ).ToList() )
				if ( !i.Deleted && i.HandlesOnMovement )
					i.OnMovement( m, old );
			foreach ( Item i in map.GetItemsInRange( to, 0 ).ToList() )
				if ( !i.Deleted && m.Location == to && i.OnMoveOver( m ) )
					i.Trigger( m, null, TriggerType.Enter );
		}
	}
}
