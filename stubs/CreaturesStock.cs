// Stand-in for the host game server: the stock creatures the scripts name (a name, a body, stats).
using System;
using Server.Items;

namespace Server.Mobiles
{
	/// <summary>The paragon (champion-grade) creatures' artifacts that the stand-in holds.</summary>
	public static class Paragon
	{
		/// <summary>
		/// Holds two artifact types, while the server's Paragon list holds many more, so a pick
		/// from this array only ever yields one of these two.
		/// </summary>
		public static Type[] Artifacts = new Type[] { typeof( IolosLute ), typeof( ShieldOfInvulnerability ) };
	}

	/// <summary>
	/// Each creature in this stub sets only its name, body, strength, dexterity, intelligence, hit
	/// range and damage range. The server's creatures also set resistances, skills, fame, karma and
	/// armor, and they generate loot.
	/// </summary>
	public class Skeleton : BaseCreature
	{
		[Constructable]
		public Skeleton() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a skeleton";
			Body = 50;
			SetStr( 56, 80 );
			SetDex( 56, 75 );
			SetInt( 16, 40 );
			SetHits( 34, 48 );
			SetDamage( 3, 7 );
		}

		public Skeleton( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SkeletalKnight : BaseCreature
	{
		[Constructable]
		public SkeletalKnight() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a skeletal knight";
			Body = 147;
			SetStr( 196, 250 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );
			SetHits( 118, 150 );
			SetDamage( 8, 18 );
		}

		public SkeletalKnight( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SkeletalMage : BaseCreature
	{
		[Constructable]
		public SkeletalMage() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a skeletal mage";
			Body = 148;
			SetStr( 76, 100 );
			SetDex( 56, 75 );
			SetInt( 186, 210 );
			SetHits( 46, 60 );
			SetDamage( 3, 7 );
		}

		public SkeletalMage( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BoneKnight : BaseCreature
	{
		[Constructable]
		public BoneKnight() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a bone knight";
			Body = 57;
			SetStr( 196, 250 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );
			SetHits( 118, 150 );
			SetDamage( 8, 18 );
		}

		public BoneKnight( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BoneMagi : BaseCreature
	{
		[Constructable]
		public BoneMagi() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a bone mage";
			Body = 148;
			SetStr( 76, 100 );
			SetDex( 56, 75 );
			SetInt( 186, 210 );
			SetHits( 46, 60 );
			SetDamage( 3, 7 );
		}

		public BoneMagi( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Wraith : BaseCreature
	{
		[Constructable]
		public Wraith() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a wraith";
			Body = 26;
			SetStr( 76, 100 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );
			SetHits( 46, 60 );
			SetDamage( 7, 11 );
		}

		public Wraith( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Spectre : BaseCreature
	{
		[Constructable]
		public Spectre() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a spectre";
			Body = 26;
			SetStr( 76, 100 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );
			SetHits( 46, 60 );
			SetDamage( 7, 11 );
		}

		public Spectre( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Wight : BaseCreature
	{
		[Constructable]
		public Wight() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a wight";
			Body = 252;
			SetStr( 216, 245 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );
			SetHits( 130, 148 );
			SetDamage( 8, 14 );
		}

		public Wight( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Zombie : BaseCreature
	{
		[Constructable]
		public Zombie() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a zombie";
			Body = 3;
			SetStr( 46, 70 );
			SetDex( 31, 50 );
			SetInt( 26, 40 );
			SetHits( 28, 42 );
			SetDamage( 3, 7 );
		}

		public Zombie( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Ghoul : BaseCreature
	{
		[Constructable]
		public Ghoul() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a ghoul";
			Body = 153;
			SetStr( 76, 100 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );
			SetHits( 46, 60 );
			SetDamage( 7, 9 );
		}

		public Ghoul( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Bogle : BaseCreature
	{
		[Constructable]
		public Bogle() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a bogle";
			Body = 153;
			SetStr( 76, 100 );
			SetDex( 76, 95 );
			SetInt( 36, 60 );
			SetHits( 46, 60 );
			SetDamage( 7, 11 );
		}

		public Bogle( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Lich : BaseCreature
	{
		[Constructable]
		public Lich() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a lich";
			Body = 24;
			SetStr( 171, 200 );
			SetDex( 126, 145 );
			SetInt( 276, 305 );
			SetHits( 103, 120 );
			SetDamage( 24, 26 );
		}

		public Lich( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LichLord : BaseCreature
	{
		[Constructable]
		public LichLord() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a lich lord";
			Body = 79;
			SetStr( 416, 505 );
			SetDex( 146, 165 );
			SetInt( 566, 655 );
			SetHits( 250, 303 );
			SetDamage( 11, 13 );
		}

		public LichLord( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Reaper : BaseCreature
	{
		[Constructable]
		public Reaper() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a reaper";
			Body = 47;
			SetStr( 66, 215 );
			SetDex( 66, 75 );
			SetInt( 101, 250 );
			SetHits( 40, 129 );
			SetDamage( 9, 11 );
		}

		public Reaper( bool loot ) : this() { }

		public Reaper( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Ratman : BaseCreature
	{
		[Constructable]
		public Ratman() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a ratman";
			Body = 42;
			SetStr( 96, 120 );
			SetDex( 81, 100 );
			SetInt( 36, 60 );
			SetHits( 58, 72 );
			SetDamage( 4, 5 );
		}

		public Ratman( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RatmanArcher : BaseCreature
	{
		[Constructable]
		public RatmanArcher() : base( AIType.AI_Archer, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a ratman archer";
			Body = 142;
			SetStr( 146, 180 );
			SetDex( 101, 130 );
			SetInt( 116, 140 );
			SetHits( 88, 108 );
			SetDamage( 4, 10 );
		}

		public RatmanArcher( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RatmanMage : BaseCreature
	{
		[Constructable]
		public RatmanMage() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a ratman mage";
			Body = 143;
			SetStr( 146, 180 );
			SetDex( 101, 130 );
			SetInt( 186, 210 );
			SetHits( 88, 108 );
			SetDamage( 7, 14 );
		}

		public RatmanMage( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ShadowWyrm : BaseCreature
	{
		[Constructable]
		public ShadowWyrm() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a shadow wyrm";
			Body = 106;
			SetStr( 898, 1030 );
			SetDex( 68, 200 );
			SetInt( 488, 620 );
			SetHits( 558, 599 );
			SetDamage( 29, 35 );
		}

		public ShadowWyrm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class BloodElemental : BaseCreature
	{
		[Constructable]
		public BloodElemental() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a blood elemental";
			Body = 159;
			SetStr( 526, 615 );
			SetDex( 66, 85 );
			SetInt( 226, 350 );
			SetHits( 316, 369 );
			SetDamage( 17, 27 );
		}

		public BloodElemental( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class CrystalElemental : BaseCreature
	{
		[Constructable]
		public CrystalElemental() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a crystal elemental";
			Body = 300;
			SetStr( 136, 160 );
			SetDex( 51, 65 );
			SetInt( 86, 110 );
			SetHits( 150, 150 );
			SetDamage( 10, 15 );
		}

		public CrystalElemental( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EliteNinja : BaseCreature
	{
		[Constructable]
		public EliteNinja() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "an elite ninja";
			Body = 400;
			SetStr( 126, 150 );
			SetDex( 96, 120 );
			SetInt( 151, 175 );
			SetHits( 76, 90 );
			SetDamage( 15, 20 );
		}

		public EliteNinja( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Rotworm : BaseCreature
	{
		[Constructable]
		public Rotworm() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a rotworm";
			Body = 732;
			SetStr( 222, 277 );
			SetDex( 80, 100 );
			SetInt( 16, 20 );
			SetHits( 204, 247 );
			SetDamage( 1, 5 );
		}

		/// <summary>Whether the mobile suffers a rotworm's blood poisoning; the stand-in's rotworms do not attack yet.</summary>
		public static bool IsBeingBloodPoisoned( Mobile m ) { return false; }

		public Rotworm( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Leviathan : BaseCreature
	{
		[Constructable]
		public Leviathan() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a leviathan";
			Body = 77;
			SetStr( 1000, 1000 );
			SetDex( 501, 520 );
			SetInt( 501, 515 );
			SetHits( 1500, 1500 );
			SetDamage( 25, 33 );
		}

		/// <summary>The artifacts a leviathan's fisher may find that the stand-in holds.</summary>
		public static Type[] m_LeviathanArtifacts = new Type[] { typeof( ShipModelOfTheHMSCape ) };
		public static Type[] Artifacts { get { return m_LeviathanArtifacts; } }

		public Leviathan( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class DemonKnight : BaseCreature
	{
		[Constructable]
		public DemonKnight() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a dark father";
			Body = 318;
			SetStr( 500, 500 );
			SetDex( 100, 100 );
			SetInt( 1000, 1000 );
			SetHits( 30000, 30000 );
			SetDamage( 17, 21 );
		}

		/// <summary>The dark father's rarity-11 artifacts that the stand-in holds.</summary>
		public static Type[] ArtifactRarity11 = new Type[] { typeof( Aegis ), typeof( GauntletsOfNobility ), typeof( OrnamentOfTheMagician ) };

		public DemonKnight( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class ChiefParoxysmus : BaseCreature
	{
		[Constructable]
		public ChiefParoxysmus() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Chief Paroxysmus";
			Body = 256;
			SetStr( 1232, 1400 );
			SetDex( 76, 82 );
			SetInt( 76, 85 );
			SetHits( 30000, 30000 );
			SetDamage( 27, 31 );
		}

		public ChiefParoxysmus( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class LadyMelisande : BaseCreature
	{
		[Constructable]
		public LadyMelisande() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "Lady Melisande";
			Body = 258;
			SetStr( 400, 1000 );
			SetDex( 300, 400 );
			SetInt( 1500, 1700 );
			SetHits( 100000, 100000 );
			SetDamage( 11, 18 );
		}

		public LadyMelisande( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Changeling : BaseCreature
	{
		[Constructable]
		public Changeling() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a changeling";
			Body = 264;
			SetStr( 36, 105 );
			SetDex( 212, 262 );
			SetInt( 317, 399 );
			SetHits( 201, 211 );
			SetDamage( 9, 15 );
		}

		public virtual string OriginalName { get { return "a changeling"; } }
		public virtual int OriginalHue { get { return 0; } }

		public virtual void ResetSkills( bool dobaseskills )
		{
			if ( dobaseskills )
			{
				SetSkill( SkillName.MagicResist, 80.1, 90.0 );
				SetSkill( SkillName.Magery, 90.1, 100.0 );
				SetSkill( SkillName.Wrestling, 10.1, 20.0 );
			}
		}

		/// <summary>Fighting a player, it takes on the player's name, body, hue and skills; with no combatant it turns back
		/// into itself, its skills reset.</summary>
		public override void OnThink()
		{
			Mobile c = Combatant;
			bool morph = c != null && c.Player && ( Name != c.Name || BodyMod != c.Body );
			if ( morph || ( c == null && IsBodyMod ) )
			{
				Name = morph ? c.Name : OriginalName;
				Hue = morph ? c.Hue : OriginalHue;
				BodyMod = morph ? c.Body : 0;
				for ( int i = 0; i < Skills.Length; ++i )
					Skills[i].Base = morph ? c.Skills[i].Base : 0.0;
				if ( !morph )
					ResetSkills( true );
			}
			base.OnThink();
		}

		public Changeling( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class FetidEssence : BaseCreature
	{
		[Constructable]
		public FetidEssence() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a fetid essence";
			Body = 273;
			SetStr( 101, 150 );
			SetDex( 210, 250 );
			SetInt( 451, 550 );
			SetHits( 551, 650 );
			SetDamage( 21, 25 );
		}

		public FetidEssence( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class MantraEffervescence : BaseCreature
	{
		[Constructable]
		public MantraEffervescence() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a mantra effervescence";
			Body = 273;
			SetStr( 130, 150 );
			SetDex( 120, 130 );
			SetInt( 150, 230 );
			SetHits( 150, 250 );
			SetDamage( 21, 25 );
		}

		public MantraEffervescence( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Beetle : BaseMount
	{
		[Constructable]
		public Beetle() : base( "a giant beetle", 791, 0x3EBC, AIType.AI_Animal, FightMode.Aggressor, 10, 1, 0.2, 0.4 )
		{
			SetStr( 300, 300 );
			SetDex( 100, 100 );
			SetInt( 500, 500 );
			SetHits( 200, 200 );
			SetDamage( 7, 20 );
			AddItem( new Backpack() );
		}

		public Beetle( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RidableLlama : BaseMount
	{
		[Constructable]
		public RidableLlama() : base( "a ridable llama", 220, 0x3EA6, AIType.AI_Animal, FightMode.Aggressor, 10, 1, 0.2, 0.4 )
		{
			SetStr( 21, 49 );
			SetDex( 56, 75 );
			SetInt( 16, 30 );
			SetHits( 15, 27 );
			SetDamage( 3, 5 );
		}

		public RidableLlama( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Hiryu : BaseCreature
	{
		[Constructable]
		public Hiryu() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a hiryu";
			Body = 243;
			SetStr( 1201, 1410 );
			SetHits( 900, 1100 );
			SetDamage( 20, 30 );
		}

		public Hiryu( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Dragon : BaseCreature
	{
		[Constructable]
		public Dragon() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a dragon";
			Body = 59;
			SetStr( 796, 825 );
			SetHits( 478, 495 );
			SetDamage( 16, 22 );
		}

		public Dragon( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class WinterReaper : BaseCreature
	{
		[Constructable]
		public WinterReaper() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a winter reaper";
			Body = 47;
			SetStr( 471, 500 );
			SetHits( 300, 320 );
			SetDamage( 13, 17 );
		}

		public WinterReaper( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class HordeMinion : BaseCreature
	{
		[Constructable]
		public HordeMinion() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a horde minion";
			Body = 776;
			SetStr( 16, 40 );
			SetHits( 15, 30 );
			SetDamage( 5, 10 );
		}

		public HordeMinion( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class Orc : BaseCreature
	{
		[Constructable]
		public Orc() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "an orc";
			Body = 17;
			SetStr( 96, 120 );
			SetHits( 58, 72 );
			SetDamage( 5, 7 );
		}

		public Orc( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class OrcishMage : BaseCreature
	{
		[Constructable]
		public OrcishMage() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "an orcish mage";
			Body = 140;
			SetStr( 116, 150 );
			SetHits( 70, 90 );
			SetDamage( 4, 14 );
		}

		public OrcishMage( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class OrcScout : BaseCreature
	{
		[Constructable]
		public OrcScout() : base( AIType.AI_Archer, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "an orc scout";
			Body = 181;
			SetStr( 96, 120 );
			SetHits( 58, 72 );
			SetDamage( 5, 7 );
		}

		public OrcScout( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class OrcBrute : BaseCreature
	{
		[Constructable]
		public OrcBrute() : base( AIType.AI_Melee, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "an orc brute";
			Body = 189;
			SetStr( 767, 945 );
			SetHits( 476, 552 );
			SetDamage( 20, 25 );
		}

		public OrcBrute( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class RuneBeetle : BaseCreature
	{
		[Constructable]
		public RuneBeetle() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "a rune beetle";
			Body = 244;
			SetStr( 401, 460 );
			SetHits( 261, 291 );
			SetDamage( 15, 22 );
		}

		public RuneBeetle( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class EvilMage : BaseCreature
	{
		[Constructable]
		public EvilMage() : base( AIType.AI_Mage, FightMode.Closest, 10, 1, 0.2, 0.4 )
		{
			Name = "an evil mage";
			Body = 124;
			SetStr( 81, 105 );
			SetHits( 49, 63 );
			SetDamage( 5, 10 );
		}

		public EvilMage( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}

	public class SavageRidgeback : BaseMount
	{
		[Constructable]
		public SavageRidgeback() : base( "a savage ridgeback", 188, 0x3EB8, AIType.AI_Animal, FightMode.Aggressor, 10, 1, 0.2, 0.4 )
		{
			SetStr( 58, 100 );
			SetDex( 56, 75 );
			SetInt( 16, 30 );
			SetHits( 41, 54 );
			SetDamage( 3, 5 );
		}

		public SavageRidgeback( Serial serial ) : base( serial ) { }

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); }
	}
}
