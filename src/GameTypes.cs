/*
 * Declares the movement directions, the two brick kinds, and a per-level struct of enemy counts
 * with an add-enemy delay.
 */
using UnityEngine;
	public enum MOVE
    {
		LEFT,
		RIGHT,
		UP,
		DOWN,
		NONE
    }

	public enum TYPE_BRICK
    {
		BRICK,
		STONE
    }

	public struct DefineLevelItem
    {
		public int TOTAL_ENEMY;
		public int LIMIT_ENEMY_ACTIVE;
		public float TIMEDELAY_ADD_ENEMY;
	}
