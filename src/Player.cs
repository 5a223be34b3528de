using UnityEngine;

/// <summary>
/// Empty Player component with no behaviour of its own.
/// </summary>
public class Player : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
