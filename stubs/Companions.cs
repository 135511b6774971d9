// Stand-in for the host game server's hand-on from a hurt rider to its mount's ability.
using System;

namespace Server.Mobiles
{
	public partial class PlayerMobile
	{
		public override void OnDamage( int amount, Mobile from, bool willKill )
		{
			base.OnDamage( amount, from, willKill );
			BaseMount mount = Mount as BaseMount;
			if ( mount != null && !willKill )
				mount.OnRiderDamaged( amount, from );
		}
	}
}
