using System;
using System.Collections.Generic;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>
	/// Base of the demitel bosses: hands one artifact to a damager on death and picks the mobiles
	/// its area attacks may strike.
	/// </summary>
	public abstract class basedemitel : BaseCreature
	{
		public basedemitel( AIType ai, FightMode mode, double activeSpeed, double passiveSpeed ) : base( ai, mode, 10, 1, activeSpeed, passiveSpeed )
		{
		}

		/// <summary>
		/// Gives one of the types, picked at random, to one mobile picked at random among those
		/// with looting rights: into the backpack, else the bank box.
		/// </summary>
		public void GiveArtifact( Type[] artylist )
		{
			GiveArtifact( this, artylist, String.Format( "As reward for defeating {0}, a special artifact has been bestowed upon you.", Name ) );
		}

		/// <summary>The same for any dead creature, with the message the receiver is sent.</summary>
		public static void GiveArtifact( Mobile creature, Type[] artylist, string message )
		{
			if ( artylist == null || artylist.Length == 0 )
				return;

			List<Mobile> list = new List<Mobile>();
			List<DamageStore> rights = BaseCreature.GetLootingRights( creature.DamageEntries, creature.HitsMax );

			for ( int i = rights.Count - 1; i >= 0; --i )
			{
				DamageStore ds = rights[i];

				if ( ds.m_HasRight && ds.m_Mobile != null )
					list.Add( ds.m_Mobile );
			}

			if ( list.Count == 0 )
				return;

			Mobile m = list[Utility.Random( list.Count )];
			Item item = Loot.Construct( artylist[Utility.Random( artylist.Length )] );

			if ( item == null )
				return;

			m.SendMessage( 0xC8, message );

			Container pack = m.Backpack;

			if ( pack == null || !pack.TryDropItem( m, item, false ) )
				m.BankBox.DropItem( item );
		}

		/// <summary>
		/// True for a living, unblessed player below staff level, or a pet or summon of a player,
		/// that this creature may harm.
		/// </summary>
		public new virtual bool ShouldHarm( Mobile m )
		{
			if ( m == null || m == this || !HarmItem.ShouldHarm( m ) || !CanBeHarmful( m ) )
				return false;

			if ( m.Player )
				return true;

			BaseCreature bc = m as BaseCreature;

			if ( bc == null )
				return false;

			return ( bc.Controlled && bc.ControlMaster != null && bc.ControlMaster.Player ) || ( bc.Summoned && bc.SummonMaster != null && bc.SummonMaster.Player );
		}

		public basedemitel( Serial serial ) : base( serial )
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

			reader.ReadInt();
		}
	}
}
