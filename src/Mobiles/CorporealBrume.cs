/*
 * Defines a poison-and-physical melee monster that, while it has a combatant, now and then hits
 * every qualifying mobile within 15 tiles for a small extra amount of damage. The constructor
 * rolls its stats inside fixed ranges. OnThink triggers the area hit through IntermittentDamage,
 * and the serialization pair stores only a version number after the base data.
 */
using System.Collections;
using Server; 
using Server.Items; 
using Server.Spells;
using Server.Network; 

namespace Server.Mobiles
{ 
	[CorpseName( "the remains of a corporeal brume" )] 
	public class CorporealBrume : BaseCreature
	{ 
		[Constructable]
		public CorporealBrume () : base( AIType.AI_Super, FightMode.Closest, 10, 1, 0.2, 0.4 ) 
		{ 
			Name = "a corporeal brume";
			Body = 273;
			BaseSoundID = 1387;
			
			SetStr( 439, 442);
			SetDex( 110, 140);
			SetInt( 51, 58);

			SetHits( 1185, 1235);
			SetStam( 110, 140);
			SetMana( 54, 58);

			SetDamage( 24, 30);
			// The two damage shares add up to 100: 30 percent physical and 70 percent poison.
			SetDamageType( ResistanceType.Physical, 30);
			SetDamageType( ResistanceType.Poison, 70);
			
			SetResistance( ResistanceType.Physical, 100);		
			SetResistance( ResistanceType.Fire, 43, 47);
			SetResistance( ResistanceType.Cold, 43, 46 );
			SetResistance( ResistanceType.Poison, 50, 58 );
			SetResistance( ResistanceType.Energy, 35, 39 );
			
			SetSkill( SkillName.MagicResist, 83.7, 93.3);
			SetSkill( SkillName.Tactics, 113.3, 114.3);
			SetSkill( SkillName.Wrestling, 110.3, 112);
			SetSkill( SkillName.Anatomy, 102.4, 108.3);
			
			Fame = 12000;
			Karma = -12000;

			VirtualArmor = 55;
		}
		
		public override void GenerateLoot()
		{
			AddLoot ( LootPack.UltraRich);
		}
		
		public override Poison PoisonImmune{ get { return Poison.Greater; } }
        public override bool Unprovokable{ get{ return true; } }
        public override bool Uncalmable{ get{ return true; } }
        public override bool IsMLCreature{ get{ return true; } }
        
		public CorporealBrume(Serial serial) : base(serial)
		{
		}
        public override void OnThink()
		{
			// With a combatant set, each think cycle has a 1.5 percent chance of the area hit;
			// with no combatant it never fires.
			if ( Combatant != null && 0.015 >= Utility.RandomDouble() )
				IntermittentDamage();

			base.OnThink();
		}
		
		public void IntermittentDamage()
		{
			// Targets are gathered first, so the range query is finished before any damage lands.
			// Players qualify, and so do creatures that are tamed, summoned or on another team.
			// Same-team wild creatures are left out.
			ArrayList targets = new ArrayList();
			foreach ( Mobile m in GetMobilesInRange( 15 ) )
			{
				if ( m == this || !CanBeHarmful( m ) || !InLOS( m ) )
					continue;
				if ( m is BaseCreature )
				{
					BaseCreature bc = (BaseCreature)m;
					if ( bc.Controlled || bc.Summoned || bc.Team != this.Team )
						targets.Add( m );
				}
				else if ( m.Player )
				{
					targets.Add( m );
				}
			}
			
			foreach ( Mobile m in targets )
			{
       			m.PlaySound (  0x593 );
				AOS.Damage( m, this, Utility.RandomMinMax( 8, 12 ), true, 100, 0, 0, 0, 0);
		    	
		    }
		}

		public override void Serialize(GenericWriter writer)
		{
			base.Serialize (writer);
			// Version 0; Deserialize must read this int right after the base data, in the same
			// order.
			writer.Write ((int)0);
		}
		
		public override void Deserialize(GenericReader reader)
		{
			base.Deserialize (reader);
			int version = reader.ReadInt();
		}
    }
}
