using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// What to do when the tweening has finished.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches Direction: disable after a reverse (-1) or forward (1) play.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
