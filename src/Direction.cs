/*
 * Names a side as Left, Right or Both, for code that picks a direction.
 */
using UnityEngine;

public enum Direction
{
	Left,
	Right,
	Both
}
