/*
 * Implements a throwable anniversary cake and a statue that hands out one cake per account.
 * Double-clicking a cake in your backpack opens a CakeTarget cursor. Hitting another mobile that
 * also carries a cake plays a throw effect and takes an action lock on the thrower, keyed by the
 * AnniversaryCake type. InternalTimer releases that lock five seconds later. CakeStatue records
 * each account Id that has received a cake and saves those Ids.
 */
using System;
using System.Collections.Generic;
using Server;
using Server.Items;
using Server.Targets;
using Server.Targeting;
using Server.Misc;
using Server.Network;
using Server.ContextMenus;

namespace Server.Items
{
	public class AnniversaryCake : Item
	{
		/// <summary>
		/// Releases the per-thrower lock taken in CakeTarget.OnTarget, so a player can throw at
		/// most one piece every five seconds.
		/// </summary>
		private class InternalTimer : Timer
		{
			private Mobile m_From;

			public InternalTimer( Mobile from ) : base( TimeSpan.FromSeconds( 5.0 ) )
			{
				m_From = from;
			}

			protected override void OnTick()
			{
				m_From.EndAction( typeof( AnniversaryCake ) );
			}
		}

		private class CakeTarget : Target
		{
			private Mobile m_Thrower;
			private Item m_Cake;

			/// <summary>
			/// Range 10 tiles; the false argument disallows targeting ground locations.
			/// </summary>
			public CakeTarget( Mobile thrower, Item cake ) : base( 10, false, TargetFlags.None )
			{
				m_Thrower = thrower;
				m_Cake = cake;
			}

			protected override void OnTarget( Mobile from, object target )
			{
				// Throwing at yourself is rejected before any lock is taken.
				if ( target == from )
				{
					from.SendLocalizedMessage(1005576);
				}
				else if ( target is Mobile )
				{
					Mobile to = (Mobile)target;

					Container pack = to.Backpack;

					// Only mobiles that carry an AnniversaryCake in their backpack can be hit. A
					// target with no backpack fails here too.
					if ( pack != null && pack.FindItemByType( typeof( Items.AnniversaryCake ) ) != null )
					{
						// OnDoubleClick only checked CanBeginAction. The lock is actually taken
						// here because time passes between opening the cursor and picking a
						// target. If the lock is still held, BeginAction returns false and the
						// throw is refused.
						if ( from.BeginAction( typeof( AnniversaryCake ) ) )
						{
							new InternalTimer( from ).Start();

							from.PlaySound( 0x145 );
							from.Animate( 9, 1, 1, true, false, 0 );

							to.SendMessage( "You have been hit with cake and frosting!" );
							from.SendMessage( "You successfully hit your target with a piece of cake!" );

							// The effect hue is the cake's hue minus one, e.g. Hue 1153 sends
							// 1152. Hues 0 and 1 send 0.
							Effects.SendMovingEffect( from, to, 0x36E4, 7, 0, false, true, m_Cake.Hue > 1 ? m_Cake.Hue - 1 : 0, 0 );
						}
						else
						{
							from.SendMessage( "You must wait before throwing another piece of cake" );
						}
					}
					else
					{
						from.SendMessage( "You can only throw cake at somebody who also has an anniversary cake!" );
					}
				}
				else
				{
					from.SendMessage( "You can only throw cake at somebody who also has an anniversary cake!" );
				}
			}
		}

		[Constructable]
		public AnniversaryCake() : base( 0x9E9 )
		{
			Name = "A birthday cake";
			LootType = LootType.Blessed;
			Weight = 1.0;

			// The list has 38 entries. 1150, 1151, 1153 and 1154 each appear twice, so each of
			// those has a 2/38 chance against 1/38 for the others.
			Hue = Utility.RandomList ( 2210, 1173, 1168, 1151, 1160, 1165, 0x10, 1169, 1150, 1153, 1164, 1157, 1166, 0x21, 1154, 2075, 2076, 1155, 1162, 1266, 1163, 1158, 1324, 1167, 1364, 1172, 1175, 1161, 1151, 1154, 1150, 1153, 1190, 1171, 1287, 1159, 1282, 2067 );
		}

		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );
			list.Add( 1060658, "Ultima Online \t14th Anniversary" );
		}

		public override void OnSingleClick( Mobile from )
		{
			base.OnSingleClick ( from );
			LabelTo ( from, 1070880 );
		}

		public override void OnDoubleClick( Mobile from )
		{
			// IsChildOf requires the cake to be inside the user's backpack, not merely worn or on
			// the ground.
			if ( !IsChildOf( from.Backpack ) )
			{
				from.SendLocalizedMessage( 1042010 ); //Must be in your backpack to use.
				return;
			}
			else if ( from.CanBeginAction( typeof( AnniversaryCake ) ) )
			{
				from.SendMessage("You grab a piece of cake into your hands");
				// The cursor carries this cake so the throw effect can use its hue.
				from.Target = new CakeTarget( from, this );
			}
			else
			{
				from.SendMessage( "You must wait before throwing another piece of cake" );
			}
		}

		public AnniversaryCake( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
		}
	}
}

namespace Server.Items
{
	public class CakeStatue : Item
	{
		/// <summary>
		/// The accounts map holds every account Id that has claimed a cake. Its values are always
		/// 1, and only its keys are saved.
		/// </summary>
		private Dictionary<int,int> eggRecords = new Dictionary<int,int>();
		private Dictionary<int,int> eggPrizes = new Dictionary<int,int>();
		private Dictionary<int,int> accounts = new Dictionary<int,int>();

		[Constructable]
		public CakeStatue() : base( 0x12D9 )
		{
			Name = "Double Click to Receive a Birthday Cake";
			Hue = 1153;
			Movable = false;
		}

		public override void OnDoubleClick( Mobile from )
		{
			// Users farther than one tile away get no response.
			if ( !from.InRange( this, 1 ) )
				return;

			this.Modify();

			// The check is per account, so other characters on the same account are refused too.
			if ( accounts.ContainsKey( from.Account.Id ) )
			{
				from.SendMessage(33,"You have already received a birthday cake");
				return;
			}

			from.SendMessage( 200, "Happy 14th birthday Ultima Online!" );
			from.AddToBackpack( new AnniversaryCake() );

			// The Id is recorded only after the cake is added. The ContainsKey check above keeps
			// Add from seeing a duplicate key.
			accounts.Add(from.Account.Id,1);
		}

		public CakeStatue( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 );

			// Writes the count followed by each key. Deserialize must read them in the same order.
			writer.Write( accounts.Count );
			foreach ( KeyValuePair<int,int> kvp in accounts )
			{
				writer.Write( kvp.Key );
			}
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();

			int count = reader.ReadInt();
			for ( int i = 0; i < count; i++ )
			{
				int account = reader.ReadInt();

				// A duplicate Id in saved data overwrites its entry instead of throwing on Add.
				if ( accounts.ContainsKey(account) )
					accounts[account] = 1;
				else
					accounts.Add (account,1);
			}
		}
	}
}
