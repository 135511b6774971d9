/*
 * Makes a blessed, very heavy club that may ban or disconnect a player on each hit. Two
 * administrator-editable percentages set the chance of each. They appear in the item's property
 * list only when nonzero and are saved after the version number.
 */
using System;
using Server;
using Server.Items;
using Server.Network;
using Server.Gumps;
using Server.Mobiles;
using Server.Accounting;

namespace Server.Items
{
	public class banstick : Club 
	{
	   	/// <summary>
	   	/// These are percent chances compared against Utility.Random(100). A value of 0 never
	   	/// triggers and a value of 100 or more always does.
	   	/// </summary>
	   	private int m_HitDisconnect;
	   	private int m_HitBan;

       	[CommandProperty( AccessLevel.Administrator )]
        public int HitDisconnect
        {
         	get { return m_HitDisconnect; }
         	set { m_HitDisconnect = value; InvalidateProperties(); Modify(); }
        }

       	[CommandProperty( AccessLevel.Administrator )]
        public int HitBan
        {
         	get { return m_HitBan; }
         	set { m_HitBan = value; InvalidateProperties(); Modify(); }
        }

		[Constructable]
      	public banstick()
		{
            Name = "a ban stick";
			LootType = LootType.Blessed;
			Weight = 1000.0;
        }
      
		public override void GetProperties( ObjectPropertyList list )
		{
			base.GetProperties( list );

			if (m_HitDisconnect != 0)
				list.Add( 1060658, "{0}\t{1}", "Hit Disconnect", m_HitDisconnect );
            
			if (m_HitBan != 0)
				list.Add( 1060658, "{0}\t{1}", "Hit Ban", m_HitBan );
		}
        
        public override void OnHit( Mobile attacker, Mobile defender, double damagebonus )
		{
			 // The base hit logic runs with a fixed damage bonus of 1 instead of the passed
			 // damagebonus.
			 base.OnHit( attacker, defender, 1);

// The access-level gate applies only when the attacker is a PlayerMobile; any other attacker goes
// on to the rolls.
if (attacker is PlayerMobile)
if (attacker.AccessLevel < AccessLevel.Administrator) {return;}
             
             if (defender is PlayerMobile){
               	// Utility.Random(100) yields 0 to 99, so with HitBan 25 a ban happens when the
               	// roll is 0 to 24, a 25% chance.
               	if (m_HitBan > Utility.Random(100))
				{
			     	Effects.SendLocationParticles(EffectItem.Create(defender.Location, defender.Map, EffectItem.DefaultDuration), 0x3709, 9, 20, 5042, 0, 0, 0);
		            Effects.PlaySound( defender.Location, defender.Map, 0x201);
		            Account acct = defender.Account as Account;
					// The account is flagged banned and tagged with the attacker, the current time
					// and a 10-second duration. BanDurationGump is then shown to the attacker for
					// that account.
					acct.Banned = true;
					acct.SetBanTags( attacker, DateTime.Now, TimeSpan.FromSeconds(10.0) );
		            attacker.SendGump( new BanDurationGump( acct ));
		            defender.Say("I was banned!");
		            
					// Disposing the connection drops the client; a null NetState means the player
					// is already offline.
					if ( defender.NetState != null )
						defender.NetState.Dispose();

		    	}
		    	
		       	// This roll is independent of the ban roll, so one hit can trigger both.
		       	if (m_HitDisconnect > Utility.Random(100))
				{
			     	Effects.SendLocationParticles(EffectItem.Create(defender.Location, defender.Map, EffectItem.DefaultDuration), 0x3709, 9, 20, 5042);
		            Effects.PlaySound( defender.Location, defender.Map, 0x201);

					if ( defender.NetState != null )
						defender.NetState.Dispose();
					// Moving the character to Map.Internal takes it out of the playable world.
					if (defender.Map != Map.Internal)
						defender.Map = Map.Internal;
		    	}
		    }
        }

		public banstick( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			writer.Write( (int) 0 ); // version
			writer.Write( (int) m_HitDisconnect );
			writer.Write( (int) m_HitBan );
		}
		
		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );
			int version = reader.ReadInt();
			// The read order must match Serialize: version, then disconnect chance, then ban
			// chance.
			m_HitDisconnect = reader.ReadInt();
			m_HitBan = reader.ReadInt();
		}
	}
    }
