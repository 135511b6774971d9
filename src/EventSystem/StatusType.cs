using System;

namespace Server.EventSystem
{
	/// <summary>
	/// The values of BaseEventController.EventStatus.
	/// </summary>
	public enum StatusType
	{
		Stopped = 0,
		Registration = 1,
		Started = 2
	}
}
