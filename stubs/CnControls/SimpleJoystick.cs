// Stand-in for the CnControls joystick: the child named Stick, pushed away from the joystick's
// centre, gives the Horizontal and Vertical axes as its offset over MovementRange.
using UnityEngine;

namespace CnControls
{
	public class SimpleJoystick : MonoBehaviour
	{
		public float MovementRange = 50;

		internal float GetAxis (string axisName)
		{
			foreach (Transform child in transform) {
				if (child.name == "Stick") {
					Vector3 offset = child.localPosition;
					float value = (axisName == "Horizontal" ? offset.x : offset.y) / MovementRange;
					return value > 1 ? 1 : value < -1 ? -1 : value;
				}
			}
			return 0;
		}
	}

	public static class CnInputManager
	{
		public static float GetAxis (string axisName)
		{
			SimpleJoystick joystick = Object.FindObjectOfType<SimpleJoystick> ();
			return joystick != null ? joystick.GetAxis (axisName) : Input.GetAxis (axisName);
		}
	}
}
