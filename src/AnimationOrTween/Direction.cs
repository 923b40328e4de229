/*
 * Play direction stored as a signed integer: -1, 0 or 1.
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
