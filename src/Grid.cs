/*
 * Holds a UIGrid reference, and its next method only writes a debug message.
 */
using UnityEngine;

public class Grid : MonoBehaviour {


    public UIGrid mGrid;

	void Start () {
	
	}
	
	void Update () {
	
	}

    public void next()
    {
        Debug.Log("NEXT ");
    }
}
