/*
 * Defines a humanoid melee creature that targets only those who attack it. It deals a fixed 1000
 * damage split evenly over four elemental types, cannot be damaged and shows no paperdoll. Its
 * constructor equips a fixed outfit, with the hood, cloak and scythe locked in place.
 */
using Server;
using Server.Items;


namespace Server.Mobiles
{
	public class DeathSpawn : BaseCreature
	{
        public override WeaponAbility GetWeaponAbility()
        {
            return WeaponAbility.ArmorIgnore;
        }

        [Constructable]
		public DeathSpawn() : base( AIType.AI_Melee, FightMode.Aggressor, 10, 1, 0.15, 0.4 )
		{
			Name = "Death";
			Body = 400;
			Hue = 1;

            // Very small speed delays make it act almost without pause.
            ActiveSpeed = 0.01;
            CurrentSpeed = 0.01;
            PassiveSpeed = 0.01;


			SetStr(666);
			SetDex(666);
			SetInt(666);

			SetDamage( 1000, 1000 );

			// Physical is 0, so all damage is energy, cold, poison and fire at 25% each.
			SetDamageType( ResistanceType.Physical, 0 );
			SetDamageType( ResistanceType.Energy, 25 );
			SetDamageType( ResistanceType.Cold, 25 );
			SetDamageType( ResistanceType.Poison, 25 );
			SetDamageType( ResistanceType.Fire, 25 );

			SetSkill( SkillName.Swords, 400.0 );

			Fame = 300000;
			Karma = -300000;


            Item Hood = new HoodedShroudOfShadows();
            Hood.Movable = false;
            AddItem(Hood);

            Item Robe = new Cloak();
            Robe.Movable = false;
            Robe.Hue = 1109;
            AddItem(Robe);

            // Gloves and sandals stay movable, unlike the hood, cloak and scythe.
            Item Gloves = new BoneGloves();
            Gloves.Hue = 1150;
            AddItem(Gloves);

            Item Sandals = new Sandals();
            Sandals.Hue = 1150;
            AddItem(Sandals);

            Item Scythe = new Scythe();
            Scythe.Hue = 33;
            Scythe.Movable = false;
            AddItem(Scythe);




		}
		
		
       public override bool AlwaysMurderer { get { return true; } }
       public override bool ShowFameTitle { get { return false; } }
       public override bool BardImmune { get { return !Core.AOS; } }
        /// <summary>
        /// Returning false blocks all damage to it.
        /// </summary>
        public override bool CanBeDamaged()
        {
            return false;
        }
        /// <summary>
        /// An empty override, so paperdoll requests get no reply.
        /// </summary>
        public override void DisplayPaperdollTo(Mobile to)
        {}

		public DeathSpawn( Serial serial ) : base( serial )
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
