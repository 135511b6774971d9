/*
 * Defines a fire guardian creature built on basedemitel. It has strong fire damage and
 * resistances, breath flagged for three targets and a "Mirage" line in its properties. Just before
 * death it drops gold with a visual effect at its location.
 */
using Server;
using Server.Items;


namespace Server.Mobiles
{
    public class HumusMirage : basedemitel
	{
            /// <summary>
            /// Flags the corpse for deletion on death; OnBeforeDeath puts its gold drop on the
            /// ground.
            /// </summary>
            public override bool DeleteCorpseOnDeath { get { return true; } }
		[Constructable]
		public HumusMirage( ) : base( AIType.AI_Super, FightMode.Closest, 0.20, 0.40 )
		{
			Body = 46;
			
			Hue = 16385;
                    Name = "Humus";
                    Title = "The Guardian Of Fire";

			SetStr( 1096, 1185 );
			SetDex( 86, 175 );
			SetInt( 686, 775 );

			SetHits( 1000 );

			SetDamage( 29, 35 );

			SetDamageType( ResistanceType.Fire, 80 );
			SetDamageType( ResistanceType.Physical, 10 );
			SetDamageType( ResistanceType.Energy, 10 );

			// Physical resistance is set to 150, fire and poison to 100, and cold to 0–5.
			SetResistance( ResistanceType.Physical, 150 );
			SetResistance( ResistanceType.Fire, 100, 100 );
			SetResistance( ResistanceType.Cold, 0, 5 );
			SetResistance( ResistanceType.Poison, 100, 100 );
			SetResistance( ResistanceType.Energy, 40, 60 );

			SetSkill( SkillName.EvalInt, 100.0, 100.0 );
			SetSkill( SkillName.Magery, 120.0, 120.0 );
			SetSkill( SkillName.Meditation, 100.0, 100.0 );
			SetSkill( SkillName.MagicResist, 100.0, 150.0 );
			SetSkill( SkillName.Tactics, 120.0, 120.0 );
			SetSkill( SkillName.Wrestling, 120.0, 120.0 );

			VirtualArmor = 70;

			Fame = 50500;
			Karma = -22500;
		}

		public override bool OnBeforeDeath()
                {


                    // Places 2400–3750 gold at its location on its map before death.
                    Gold Gold = new Gold(Utility.RandomMinMax(2400, 3750));
                    Gold.MoveToWorld(this.Location, this.Map);
                    Effects.SendLocationEffect(this.Location, this.Map, 0x376A, 10, 1);



                    // Returning true lets the death go ahead.
                    return true;
                }

            public override bool BleedImmune{ get{ return true; } }
            public override bool HasBreath{ get{ return true; } } 
            /// <summary>
            /// breathtargets returns 3, alongside HasBreath.
            /// </summary>
            public override int breathtargets{ get{ return 3; } } 
		public override bool AlwaysMurderer{ get{ return true; } }
		public override bool AutoDispel{ get{ return true; } }
		public override Poison PoisonImmune{ get{ return Poison.Lethal; } }
		/// <summary>
		/// Pet damage against it is tripled when Core.SE is on, and unchanged otherwise.
		/// </summary>
		public override double BonusPetDamageScalar{ get{ return (Core.SE) ? 3.0 : 1.0; } }

		public override bool IgnoreYoungProtection{ get{ return true; } }
		public override bool Unprovokable { get{ return true; } }
		public override bool Uncalmable { get{ return true; } }
		public override void AddNameProperties( ObjectPropertyList list )
		{
			base.AddNameProperties( list );

			// Shown beneath the base name properties.
			list.Add( "Mirage" );
			
		}
		public HumusMirage ( Serial serial ) : base( serial )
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
			
			// Version 0 only.
			int version = reader.ReadInt();
		}
	}
}
