using System;

namespace Server
{
	/// <summary>
	/// What set off Item.Trigger: the cause an item's OnTrigger reacts to.
	/// </summary>
	public enum TriggerType
	{
		Enter,
		Imbibed,
		WeaponDamage,
		Stolen,
		BowUse,
		WrestlingHit
	}
}
