// Stand-in for the host game server's visual and sound effects: they do nothing (no client to
// show them); EffectItem is the short-lived spot item an effect is shown at.
using System;

namespace Server
{
	public enum EffectLayer { Head = 0, RightHand = 1, LeftHand = 2, Waist = 3, LeftFoot = 4, RightFoot = 5, CenterFeet = 7, None = 255 }

	/// <summary>
	/// Every method here has an empty body, so no sound or effect goes anywhere; in the host server
	/// these calls send the sound or effect to the clients near the spot or entity.
	/// </summary>
	public static class Effects
	{
		public static void PlaySound( IPoint3D p, Map map, int soundID ) { }
		public static void PlaySound( Point3D p, Map map, int soundID ) { }

		public static void SendLocationEffect( IPoint3D p, Map map, int itemID, int duration, int speed = 10, int hue = 0, int renderMode = 0 ) { }
		public static void SendLocationEffect( Point3D p, Map map, int itemID, int duration, int speed = 10, int hue = 0, int renderMode = 0 ) { }

		public static void SendLocationParticles( IEntity e, int itemID, int speed, int duration, int effect ) { }
		public static void SendLocationParticles( IEntity e, int itemID, int speed, int duration, int hue, int renderMode, int effect, int unknown ) { }

		public static void SendTargetParticles( IEntity target, int itemID, int speed, int duration, int hue, int renderMode, int effect, EffectLayer layer, int unknown ) { }
		public static void SendTargetEffect( IEntity target, int itemID, int speed, int duration = 0, int hue = 0, int renderMode = 0 ) { }

		public static void SendMovingEffect( IEntity from, IEntity to, int itemID, int speed, int duration, bool fixedDirection, bool explodes, int hue = 0, int renderMode = 0 ) { }
		public static void SendMovingParticles( IEntity from, IEntity to, int itemID, int speed, int duration, bool fixedDirection, bool explodes, int hue, int renderMode, int effect, int explodeEffect, int explodeSound, int unknown ) { }
		public static void SendBoltEffect( IEntity e, bool sound = true, int hue = 0 ) { }
	}
}

namespace Server.Items
{
	/// <summary>A spot an effect is shown at; deletes itself after its duration and is not kept by a save.</summary>
	public class EffectItem : Item
	{
		public static readonly TimeSpan DefaultDuration = TimeSpan.FromSeconds( 5.0 );

		private EffectItem() : base( 1 ) { Movable = false; }
		public EffectItem( Serial serial ) : base( serial ) { }

		public static EffectItem Create( Point3D p, Map map, TimeSpan duration )
		{
			EffectItem item = new EffectItem();
			item.MoveToWorld( p, map );
			Timer.DelayCall( duration, item.Delete );
			return item;
		}

		public override void Serialize( GenericWriter writer ) { base.Serialize( writer ); writer.Write( 0 ); }
		public override void Deserialize( GenericReader reader ) { base.Deserialize( reader ); reader.ReadInt(); Delete(); }
	}
}
