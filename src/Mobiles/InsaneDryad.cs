/*
 * Defines a hostile dryad that punishes attackers and players who come near. When damaged, it may
 * mute the attacker or strip their worn items. When a player steps within range, it may strip them
 * too, putting an ExpireArmor item on each emptied layer; once the player walks well away, those
 * items are flagged to expire. RemoveLayer and ExpireLayer each act on one layer, and
 * DoClothesRemoval and DoClothesRemovalExpire run them over the same thirteen layers. A dryad
 * loaded from a save is deleted as soon as it is read.
 */
using System;
using Server.Items;
using Server.ContextMenus;
using Server.Misc;
using Server.Network;
using Server.Spells;
using Server.Spells.First;
using Server.Spells.Second;
using Server.Spells.Third;
using Server.Spells.Fourth;
using Server.Spells.Fifth;
using Server.Spells.Sixth;
using Server.Spells.Seventh;
using Server.Spells.Eighth;
using Server.Mobiles;
using Server.Targeting;

namespace Server.Mobiles
{
	[CorpseName( "an insane dryad's corpse" )]
	public class InsaneDryad : BaseCreature
	{
		[Constructable]
		public InsaneDryad() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "an insane dryad";
			Body = 266;

			SetStr( 132, 147 );
			SetDex( 152, 168 );
			SetInt( 251, 272 );

			// Stamina and mana use the same ranges as dexterity and intelligence but are rolled
			// separately.
			SetStam( 152, 168 );
			SetMana( 251, 272 );

			SetHits( 304, 316 );

			SetDamage( 28, 40 );
			SetDamageType( ResistanceType.Physical, 100 );
			
			SetResistance( ResistanceType.Physical, 41, 50 );
			SetResistance( ResistanceType.Fire, 17, 25 );
			SetResistance( ResistanceType.Cold, 40, 44 );
			SetResistance( ResistanceType.Poison, 34, 40 );
			SetResistance( ResistanceType.Energy, 25, 35 );			

			SetSkill( SkillName.Magery, 70.7, 75.2 );
			SetSkill( SkillName.EvalInt, 70.7, 78.7 );
			SetSkill( SkillName.Meditation, 82.9, 89.9 );
			SetSkill( SkillName.MagicResist, 112.7, 117.1 );
			SetSkill( SkillName.Tactics, 71.7, 76.8 );
			SetSkill( SkillName.Wrestling, 72.5, 77.1 );

			Fame = 8500;
			Karma = -8500;
		}

		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich );
			AddLoot( LootPack.Average );
		}
		
		public override bool ReacquireOnMovement{ get{ return true; } }
		public override bool CanRummageCorpses{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		public override int TreasureMapLevel{ get{ return 4; } }
		public override bool InitialInnocent{ get{ return true; } }
		public override bool AlwaysMurderer{ get{ return true; } }

		public override void OnDamage( int amount, Mobile attacker, bool willKill )
		{
			// With no attacker there is no one to punish, so only the base handling runs.
			if (attacker == null)
			{
				base.OnDamage( amount, attacker, willKill );
				return;
			}

			// The three chances are tried in order, each with a fresh roll, and only the first one
			// that succeeds acts. The first mute fires 5% of the time, the second 5% of the
			// remaining 95% (4.75%), and the stripping 2% of what is left (about 1.8%), so roughly
			// 88.4% of hits trigger nothing.
			if ( 0.05 > Utility.RandomDouble() )
			{
				attacker.SendLocalizedMessage( 1072066 ); //You hear the dryad's faint voice cast a spell on you!
				Spell.Mute( attacker, 6 );
			}
			else if ( 0.05 > Utility.RandomDouble() )
			{
				attacker.SendLocalizedMessage( 1072066 ); //You hear the dryad's faint voice cast a spell on you!
				// This mute differs from the one above only by the extra 1.7 argument passed to
				// Spell.Mute.
				Spell.Mute( attacker, 6, 1.7 );
			}
			else if ( 0.02 > Utility.RandomDouble() )
			{
				attacker.SendLocalizedMessage( 1072197 ); //You feel a sharp pain as if someone is stripping off your clothes!
				DoClothesRemoval( attacker );
				// Utility.Random(1) returns 0, so this pacify always lasts 1 second from now.
				attacker.Pacify( this, DateTime.Now + TimeSpan.FromSeconds( 1 + Utility.Random(1) ) );
			}
		}

		public override void OnAfterSpawn()
		{
			// The dryad speaks as soon as it has spawned, before the base spawn handling runs.
			this.Say(1074164); // Hey! Who's messin' with my friends? Let's dance, sucker!
			base.OnAfterSpawn();
		}

		public static void RemoveLayer( Mobile from, Layer layer )
		{
			// Only the single item worn on the given layer is handled; if nothing is worn there,
			// nothing changes.
			Item item = from.FindItemOnLayer( layer );

			if ( item == null )
			{
				return;
			}

			// An ExpireArmor already on the layer means the slot was stripped before, so it is not
			// wrapped a second time.
			if ( item is ExpireArmor )
			{
				return;
			}

			// The ExpireArmor is built from the layer, the value 30 and the original item. The
			// original is handed to the mobile before the ExpireArmor is added to the layer.
			ExpireArmor armor = new ExpireArmor( layer, 30, item );

			from.GiveItem( item );
			from.AddItem( armor );
		}

		public static void ExpireLayer( Mobile from, Layer layer )
		{
			Item item = from.FindItemOnLayer( layer );

			if ( item == null )
			{
				return;
			}

			// Only ExpireArmor items get ForceExpire set; a real item worn on the layer is left
			// untouched.
			if ( item is ExpireArmor )
			{
				((ExpireArmor)item).ForceExpire = true;
			}
		}

		/// <summary>
		/// Strips the thirteen listed layers in turn. Each layer is handled on its own, so an empty
		/// or already-stripped slot is skipped without affecting the others.
		/// </summary>
		public static void DoClothesRemoval( Mobile from )
		{
			RemoveLayer( from, Layer.Helm );
			RemoveLayer( from, Layer.Neck );
			RemoveLayer( from, Layer.Arms );
			RemoveLayer( from, Layer.Gloves );
			RemoveLayer( from, Layer.InnerTorso );
			RemoveLayer( from, Layer.OuterTorso );
			RemoveLayer( from, Layer.Pants );
			RemoveLayer( from, Layer.MiddleTorso );
			RemoveLayer( from, Layer.Cloak );
			RemoveLayer( from, Layer.Shoes );
			RemoveLayer( from, Layer.OuterLegs );
			RemoveLayer( from, Layer.InnerLegs );
			RemoveLayer( from, Layer.Waist );
		}

		/// <summary>
		/// Walks the same thirteen layers as DoClothesRemoval, so every ExpireArmor it placed can
		/// be flagged.
		/// </summary>
		public static void DoClothesRemovalExpire( Mobile from )
		{
			ExpireLayer( from, Layer.Helm );
			ExpireLayer( from, Layer.Neck );
			ExpireLayer( from, Layer.Arms );
			ExpireLayer( from, Layer.Gloves );
			ExpireLayer( from, Layer.InnerTorso );
			ExpireLayer( from, Layer.OuterTorso );
			ExpireLayer( from, Layer.Pants );
			ExpireLayer( from, Layer.MiddleTorso );
			ExpireLayer( from, Layer.Cloak );
			ExpireLayer( from, Layer.Shoes );
			ExpireLayer( from, Layer.OuterLegs );
			ExpireLayer( from, Layer.InnerLegs );
			ExpireLayer( from, Layer.Waist );
		}

		public override void OnMovement( Mobile m, Point3D oldLocation )
		{
			// Staff above Player access are ignored, and for them the method returns before
			// base.OnMovement too.
			if( m.AccessLevel > AccessLevel.Player )
				return;

			// Stripping needs a living, harmable mobile that was more than 3 tiles away before the
			// step, is now within 4 tiles and in sight, plus a 5% roll. A player moving from 4
			// tiles to 3 can trigger it; one moving from 2 to 3 cannot.
			if ( m.Alive && ShouldHarm( m ) && 0.05 > Utility.RandomDouble() && !InRange( oldLocation, 3 ) && InRange( m, 4 ) && (InLOS( m )) )
			{
				m.SendLocalizedMessage(1072197); //You feel a sharp pain as if someone is stripping off your clothes!
				DoClothesRemoval(m);
				// Utility.Random(3) gives 0 to 2, so this pacify lasts 3 to 5 seconds.
				m.Pacify( this, DateTime.Now + TimeSpan.FromSeconds( 3 + Utility.Random(3) ) );
			}
			else if ( m.Alive && ShouldHarm( m ) && this.InRange( oldLocation, 11 ) && !this.InRange( m, 10 ) )
			{
				// This branch is reached when the mobile steps from within 11 tiles to beyond 10,
				// for example from 10 tiles away to 11. At that point its ExpireArmor pieces are
				// flagged to expire.
				DoClothesRemovalExpire(m);
			}

			base.OnMovement( m, oldLocation );
		}

		/// <summary>
		/// Each sound hook returns a fixed sound id for its event.
		/// </summary>
		public override int GetAngerSound()
		{
			return 0x57D;
		}

		public override int GetIdleSound()
		{
			return 0x57C;
		}

		public override int GetAttackSound()
		{
			return 0x57B;
		}

		public override int GetHurtSound()
		{
			return 0x57E;
		}

		public override int GetDeathSound()
		{
			return 0x57A;
		}

		public InsaneDryad( Serial serial ) : base( serial )
		{
		}

		public override void Serialize( GenericWriter writer )
		{
			base.Serialize( writer );

			// Writes version 0 after the base data; Deserialize reads it back first.
			writer.Write( (int) 0 );
		}

		public override void Deserialize( GenericReader reader )
		{
			base.Deserialize( reader );

			int version = reader.ReadInt();
			// The dryad deletes itself right after its data is read, so none survive a save and
			// reload.
			Delete();
		}
	}
}
