/*
 * Tween play direction, with Reverse, Toggle and Forward as -1, 0 and 1.
 */
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
