/*
 * Gives a blessed item that summons five squirrels around the user. It works only when the item is
 * locked down and double-clicked from within two tiles. A flag blocks new summons until a
 * ten-second timer clears it.
 */
using System;
using Server;
using System.Collections;
using Server.ContextMenus;
using Server.Multis;
using Server.Network;
using Server.Targeting;
using Server.Mobiles;

namespace Server.Items
{
	public class SquirrelAcorn : Item
	{
		public bool IsSpawned;
		/// <summary>
		/// Collects each summoned squirrel. The list exists only in memory and is not written by
		/// Serialize.
		/// </summary>
		private ArrayList spawns = new ArrayList();

		[Constructable]
		public SquirrelAcorn() : base( 0x2D4A) 
		{
			Hue = 1192;
			LootType = LootType.Blessed;
			Name = "a squirrel's acorn";
			Weight = 1.0;
		}

		public bool IsOwner( Mobile mob )
        {
			BaseHouse house = BaseHouse.FindHouseAt(this);

			return house != null && house.IsOwner( mob );
		}
		public override void OnDoubleClick(Mobile from)
		{

			if ( !IsLockedDown )
			{
				from.SendLocalizedMessage( 502693 ); // This item must be locked down and owned by you to use it.
				return;
			}
		if ( !from.InRange( this, 2 ) )
			{
				from.SendMessage( "You are too far away" );
			}
		else if ( ( !IsSpawned) && from.Alive && from != null) 
		{
			// The flag is set before spawning, so further double-clicks do nothing until
			// ResetSpawn runs.
			IsSpawned = true;
			Map map = from.Map;
			int testx = from.X + Utility.RandomMinMax(-2,2);
			int testy = from.Y + Utility.RandomMinMax(-2,2);
			int testz = from.Z;
			// Each squirrel gets its own offset of -2 to 2 on both axes at the user's Z. For
			// example, a user at (100, 200) with rolls of -2 and 1 targets (98, 201). If that spot
			// cannot hold a mobile, the squirrel is placed on the user instead.
			for ( int i = 0; i < 5; i++ )
			{
				BaseCreature spawned = new BouncingSquirrel();
				spawned.SummonMaster = from;
				testx = from.X + Utility.RandomMinMax(-2,2);
				testy = from.Y + Utility.RandomMinMax(-2,2);
				testz = from.Z;
				if ( map.CanSpawnMobile(new Point3D(testx, testy, testz))){
				spawned.MoveToWorld(new Point3D(testx, testy, testz), Map);
				} else {
				spawned.MoveToWorld(from.Location, from.Map);
				}
				spawns.Add( spawned );
			}
			from.SendMessage("The group of squirrels bounce around the acorn");
			// IsSpawned is not saved, so a reloaded acorn can be used at once.
			Timer.DelayCall( TimeSpan.FromSeconds( 10 ), new TimerCallback( ResetSpawn ) );
		}
		}
		
		public void ResetSpawn()
		{
			IsSpawned = false;
		}
		
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Easter \t2012" ); // ~1_val~: ~2_val~
		}
		
		public SquirrelAcorn( Serial serial ) : base ( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}
