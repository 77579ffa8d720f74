/*
 * Declares a GoalEvent callback taking a goal flag and an Area, plus the Area values it reports.
 */
using UnityEngine;

public delegate void GoalEvent (bool isGoal,Area area);

public enum Area
{
	Top,
	Left,
	Right,
	Normal,
	CornerLeft,
	CornerRight,
	None
}
