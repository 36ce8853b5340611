/*
 * Pin actions. Each member except None carries a Description attribute holding a slash-prefixed
 * command switch.
 */
using System.ComponentModel;

namespace Common.Objects
{
	public enum PinAction
	{
		/// <summary>
		/// None has no Description attribute.
		/// </summary>
		None = 0,
		[Description("/pintb")]
		PinToTaskbar = 1,
		[Description("/unpintb")]
		UnpinFromTaskbar = 2,
		[Description("/pinsm")]
		PinToStartMenu = 3,
		[Description("/unpinsm")]
		UnpinFromStartMenu = 4,
		[Description("/sync")]
		Sync = 5,
		[Description("/pinall")]
		PinAll = 6,
		[Description("/unpinall")]
		UnpinAll = 7,
		[Description("/reglgp")]
		RegPolicy = 8,
		[Description("/unreglgp")]
		UnregPolicy = 9,
	}
}
