/*
 * Runs a timed placeholder on an equipment layer. The constructor records the stripped item and an
 * absolute UTC expiry, then starts a nested timer that calls CheckExpire every second. CheckExpire
 * removes the placeholder once the time has passed or ForceExpire is set, and re-equips the stored
 * item when the conditions it tests hold. Deletion stops the timer, and loading restarts it from
 * the saved expiry.
 */
using System;
using Server;

namespace Server.Items
{
	/// <summary>
	/// Placeholder worn on a stripped layer. It keeps the layer taken until its time runs out or
	/// ForceExpire is set; it then goes, and the stripped item, if still in the wearer's
	/// backpack, is worn again.
	/// </summary>
	public class ExpireArmor : Item
	{
		private Item m_Item;
		private DateTime m_Expire;
		private bool m_ForceExpire;
		private ExpireTimer m_Timer;

		[CommandProperty( AccessLevel.GameMaster )]
		public Item StrippedItem { get { return m_Item; } }

		[CommandProperty( AccessLevel.GameMaster )]
		public DateTime Expire { get { return m_Expire; } }

		[CommandProperty( AccessLevel.GameMaster )]
		public bool ForceExpire
		{
			get { return m_ForceExpire; }
			set { m_ForceExpire = value; }
		}

		/// <summary>
		/// The placeholder copies the stripped item's graphic. When no item is given, a fixed
		/// graphic is used.
		/// </summary>
		public ExpireArmor( Layer layer, int seconds, Item item ) : base( item != null ? item.ItemID : 0x1F03 )
		{
			Name = "stripped";
			Layer = layer;
			Movable = false;
			Visible = false;
			LootType = LootType.Blessed;

			m_Item = item;
			// An absolute UTC instant. For example, 30 seconds gives an expiry 30 seconds after
			// construction, regardless of later restarts.
			m_Expire = DateTime.UtcNow + TimeSpan.FromSeconds( seconds );

			StartTimer();
		}

		private void StartTimer()
		{
			m_Timer = new ExpireTimer( this );
			m_Timer.Start();
		}

		public void CheckExpire()
		{
			if ( Deleted )
				return;

			if ( !m_ForceExpire && DateTime.UtcNow < m_Expire )
				return;

			// The wearer is captured before Delete, because deleting removes the placeholder from
			// its parent and Parent would no longer lead back to the mobile.
			Mobile wearer = Parent as Mobile;

			Delete();

			// The item is equipped again only if it still exists, is still inside the wearer's
			// backpack, and its layer is free. Otherwise it stays where it is.
			if ( wearer != null && m_Item != null && !m_Item.Deleted && wearer.Backpack != null && m_Item.IsChildOf( wearer.Backpack ) && wearer.FindItemOnLayer( m_Item.Layer ) == null )
				wearer.EquipItem( m_Item );
		}

		public override void OnAfterDelete()
		{
			if ( m_Timer != null )
				m_Timer.Stop();

			base.OnAfterDelete();
		}

		public ExpireArmor( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );

			writer.Write( m_Item );
			writer.Write( m_Expire );
			writer.Write( m_ForceExpire );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			reader.ReadInt();

			m_Item = reader.ReadItem();
			m_Expire = reader.ReadDateTime();
			m_ForceExpire = reader.ReadBool();

			// Because the expiry is absolute, downtime counts against it. A placeholder already
			// past its time is removed on the first tick, about a second after load.
			StartTimer();
		}

		private class ExpireTimer : Timer
		{
			private ExpireArmor m_Armor;

			public ExpireTimer( ExpireArmor armor ) : base( TimeSpan.FromSeconds( 1.0 ), TimeSpan.FromSeconds( 1.0 ) )
			{
				m_Armor = armor;
			}

			protected override void OnTick()
			{
				// The timer stops itself once the placeholder is gone, in addition to the stop
				// done in OnAfterDelete.
				if ( m_Armor.Deleted )
					Stop();
				else
					m_Armor.CheckExpire();
			}
		}
	}
}
