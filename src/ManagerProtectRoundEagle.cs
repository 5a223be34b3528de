/*
 * Swaps the blocks around the eagle between prefab types. SwitchBrick replaces every child with a
 * clone of Brick[index]. Switching to index 1 starts a timer that switches back to 0 after
 * timeCallBackSwitchBrick seconds.
 */
using UnityEngine;
using System.Collections;

public class ManagerProtectRoundEagle : MonoBehaviour {

	public GameObject[] Brick;
	int indexBrick;

	float timeCallBackSwitchBrick = 30;

	public void SwitchBrick (int index)
	{
		// Asking for the current type does nothing, so a second pickup while already switched does
		// not start another timer.
		if (indexBrick == index) {
			return;
		}
		System.Collections.Generic.List<GameObject> newBrick = new System.Collections.Generic.List<GameObject> ();
		// Clones are parented only after this loop, so the child list being iterated does not
		// grow.
		foreach (Transform item in transform) {
			GameObject clone = (GameObject)Instantiate (Brick [index], item.transform.position, Brick [index].transform.rotation);
			newBrick.Add (clone);
			Destroy (item.gameObject);
		}
		foreach (GameObject item in newBrick) {
			item.gameObject.transform.SetParent (transform);
		}
		indexBrick = index;
		if (indexBrick == 1) {
			startCallBackSwitchBrick ();
		}
	}

	public void startCallBackSwitchBrick ()
	{
		StartCoroutine (callBackSwitchBrick ());
	}

	IEnumerator callBackSwitchBrick()
	{
		yield return new WaitForSeconds (timeCallBackSwitchBrick);
		SwitchBrick (0);
	}
}
