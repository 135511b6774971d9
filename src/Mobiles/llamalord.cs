/*
 * Defines a mounted boss with huge strength but few hit points, and with equal shares of five
 * damage types and matching resistances. On death it first runs GiveArtifact, which has a
 * one-in-ten chance to build a random entry from a two-type list. The item goes to a random mobile
 * holding looting rights, into the backpack or, failing that, the bank box. Regular loot comes
 * from GenerateLoot.
 */
using Server;
using System;
using System.Collections;
using System.Collections.Generic;
using Server.Items;
using Server.Misc;
using System.Linq;

namespace Server.Mobiles
{
	[CorpseName( "a Llama Lord corpse" )]
	public class llamalord : BaseCreature
	{
		public override bool ClickTitle { get { return false; } }
		public override bool ShowFameTitle { get { return false; } }

		/// <summary>
		/// Candidate reward types, each with an equal chance of being picked.
		/// </summary>
		private static Type[] artylist = new Type[]
        {
			typeof( EtherealLlama ) ,
			typeof( Server.Items.randomartydeed ) ,
        };

		public void GiveArtifact()
		{
			// Returns when the roll is below 0.9, so the reward happens only for rolls of 0.9 and
			// up, which is 10% of the time.
			if ( 0.9 > Utility.RandomDouble() )
				return;

			ArrayList toContribute = new ArrayList();

			// Ranks damage dealers against HitsMax and marks which of them earned looting rights.
			List<DamageStore> rights = GetLootingRights( this.DamageEntries, this.HitsMax );
			
			// Walking the list backwards has no effect on the outcome, since the recipient is
			// drawn at random afterwards.
			for ( int i = rights.Count - 1; i >= 0; --i )
			{
				DamageStore ds = rights[i];
				if ( ds.m_HasRight )
					toContribute.Add( ds.m_Mobile );
			}
			
			// Nobody with looting rights means nobody to reward.
			if ( toContribute.Count == 0 )
				return;

			// The recipient is picked at random among those with looting rights.
			Mobile killer = (Mobile)toContribute[Utility.Random( toContribute.Count )];
			// Builds a new instance of the chosen type.
			Item arty = Loot.Construct( artylist[Utility.Random( artylist.Length )]);

			killer.SendMessage( 0xC8, "As reward for fighting the llama lord, a special artifact has been bestoyed to you.");
			
			Container killerpack = killer.Backpack;
				// If the backpack is missing or the drop fails, the item goes to the bank box
				// instead.
				if(killerpack == null || !killerpack.TryDropItem(killer, arty, false)) 
				{
					killer.BankBox.DropItem( arty );
				}
			
		}

		[Constructable]
		public llamalord() : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.049, 0.049 )
		{
			SpeechHue = Utility.RandomDyedHue();
			Hue = Utility.RandomSkinHue();
			Name = "a Llama Lord";
			// The assignment sets Female at random. A male gets body 400 and a female gets body
			// 401.
			if ( !( Female = Utility.RandomBool() ) )
			{
				Body = 400;
			}
			else
			{
				Body = 401;
			}
			// Rerolls the skin hue, replacing the one set above.
			Hue = Utility.RandomSkinHue();

			// Building a llama and setting its Rider mounts the lord on it.
			new RidableLlama().Rider = this;
			
			SetDamageType( ResistanceType.Cold, 20 );
			SetDamageType( ResistanceType.Energy, 20 );
			SetDamageType( ResistanceType.Fire, 20 );
			SetDamageType( ResistanceType.Physical, 20 );
			SetDamageType( ResistanceType.Poison, 20 );

			SetResistance( ResistanceType.Cold, 50, 70 );
			SetResistance( ResistanceType.Energy, 50, 70 );
			SetResistance( ResistanceType.Fire, 50, 70 );
			SetResistance( ResistanceType.Poison, 50, 70 );
			SetResistance( ResistanceType.Physical, 50, 70 );

			// Strength is set very high, but SetHits below still fixes hit points at 99 to 150.
			SetStr(75000);
			SetDex(1000, 1500);
			SetInt(1000, 1500);
			SetHits(99, 150);
			SetMana(110, 230);

			SetDamage( 1, 5 );

			SetSkill( SkillName.MagicResist, 100.0, 120.0 );
			SetSkill( SkillName.Meditation, 100.0, 120.0 );
			SetSkill( SkillName.Focus, 100.0, 120.0 );
			SetSkill( SkillName.Wrestling, 100.0, 120.0 );
			SetSkill( SkillName.Magery, 110.0, 120.0 );
			SetSkill( SkillName.EvalInt, 110.0, 200.0 );
			SetSkill( SkillName.Anatomy, 100.0, 120.0 );

			Fame = 1000000;
			Karma = -100000;
			
			AddItem( new Robe( Utility.RandomNeutralHue() ) );
			AddItem( new Cloak( Utility.RandomNeutralHue() ) );
			PackReg( 60 );

			Utility.AssignRandomHair( this );
		}

		public override void OnDeath(Container c)
        {
			// The reward roll runs before the base death handling.
			GiveArtifact();
            base.OnDeath(c);
        }

		public override void GenerateLoot()
		{
			AddLoot( LootPack.Rich );
		}

		public override bool CanRummageCorpses{ get{ return true; } }
		public override bool AlwaysMurderer{ get{ return true; } }
		public override bool BardImmune{ get { return true; } }
		
		public llamalord( Serial serial ) : base( serial )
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
