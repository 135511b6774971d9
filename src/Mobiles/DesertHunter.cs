/*
 * Defines an archer creature with a name picked at random. It spawns hidden, wears a hued mask,
 * robe and gloves, wields a bow or a composite bow, and carries 1–15 bandages. When badly hurt it
 * can slip back into hiding after a melee hit. Its property list adds a tribe line under the name.
 */
using System;
using Server;
using Server.Items;

namespace Server.Mobiles
{
	public class DesertHunter : BaseCreature
	{
		public int MaxSpawns;

		
		/// <summary>
		/// Both draws of Utility.Random(2) map to Dismount.
		/// </summary>
		public override WeaponAbility GetWeaponAbility()
		{
			switch ( Utility.Random( 2 ) )
			{
				case 0: return WeaponAbility.Dismount;
				case 1: return WeaponAbility.Dismount;
				case 2: return WeaponAbility.ArmorIgnore;
			}

			return WeaponAbility.Dismount;
		}
		
		[Constructable]
		public DesertHunter( ) : base( AIType.AI_Archer, FightMode.Closest, 10, 1, 0.15, 0.4 )
		{
			// Utility.Random(4) draws 0 to 3, picking one of four names; default shares case 0.
			switch ( Utility.Random( 4 ) )
			{
				
				default:
				case 0:  Name = "Samant";
				break;
				case 1: Name = "Seika";
				break;
				case 2: Name = "Seil";
				break;
				case 3: Name = "Ank'Theb";
				break;
				case 4: Name = "Ank'Terebb";
				break;
			}

			Body = 400;
            Hue = 33770;

            this.ActiveSpeed = 0.11;
            this.CurrentSpeed = 0.11;
            this.PassiveSpeed = 0.11;


			SetStr( 151, 170 );
			SetDex( 800, 800 );
			SetInt( 51, 65 );

			SetHits( 200 );
			
			SetDamage( 29, 34 );
			
			SetDamageType( ResistanceType.Physical, 100 );

			SetResistance( ResistanceType.Physical, 50, 60 );
			SetResistance( ResistanceType.Fire, 90 );
			SetResistance( ResistanceType.Cold, 50, 60 );
			SetResistance( ResistanceType.Poison, 20, 40 );
			SetResistance( ResistanceType.Energy, 40, 60 );

			SetSkill( SkillName.Healing, 60.3, 90.0 );
			SetSkill( SkillName.Macing, 72.5, 95.0 );
			SetSkill( SkillName.Poisoning, 90.0, 115.5 );
			SetSkill( SkillName.MagicResist, 72.5, 95.0 );
			SetSkill( SkillName.Archery, 120.0 );
            SetSkill(SkillName.Tactics, 72.5, 120.0);
            

			Fame = 1000;
			Karma = -1000;

                    // Spawns hidden and can take 2000 steps while stealthed.
                    if( 1.0 > Utility.RandomDouble() )
                    {
                        Hidden = true;
                        AllowedStealthSteps = 2000;
                    }
                    // Adds between 1 and 15 bandages to the pack.
                    PackItem( new Bandage( Utility.RandomMinMax( 1, 15 ) ) );

                    HornedTribalMask Mask = new HornedTribalMask();
                    Mask.Hue = 2413;
                    AddItem(Mask);

                    Robe Robe = new Robe();
                    Robe.Hue = 2413;
                    AddItem(Robe);

                    LeatherGloves Gloves = new LeatherGloves();
                    Gloves.Hue = 2413;
                    AddItem(Gloves);


			// A draw of 0 gives a Bow, 1 a CompositeBow.
			switch ( Utility.Random( 2 ) )
			{
				default:
				case 0: AddItem( new Bow() ); break;
				case 1: AddItem( new CompositeBow() ); break;
				case 2: AddItem( new Bow() ); break;
			}
		}
		
		public override void GenerateLoot()
		{
			AddLoot( LootPack.FilthyRich, 2 );
		}
           public override bool AlwaysMurderer{ get{ return true; } }
        public override bool BardImmune { get { return !Core.AOS; } }
        public override bool ShowFameTitle { get { return false; } }

        public override void OnGaveMeleeAttack(Mobile defender)
        {
            // A 40% chance that applies only below a quarter of max hits: with HitsMax 200 that
            // means Hits under 50, by integer division.
            if (0.4 > Utility.RandomDouble() && this.Hits < this.HitsMax / 4)
            {
                // Hides again with 200 stealth steps and sets stamina to 600.
                Hidden = true;
                this.AllowedStealthSteps = 200;
                this.Stam = 600;
            }

            // Base handling still runs whether or not it hid.
            base.OnGaveMeleeAttack(defender);
        }
        public override void AddNameProperties(ObjectPropertyList list)
        {
            base.AddNameProperties(list);
            // Added after the base name properties, so it shows beneath the name.
            list.Add("The Cobra Tribe");
        }
		public DesertHunter( Serial serial ) : base( serial )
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
