/*
 * Gives a pickup a timed life: Start schedules DestroyItem after timeDelayDestroy seconds, which
 * fades the pickup, disables its collider so it cannot be collected again, and destroys it when
 * the fade ends.
 */
using UnityEngine;
using System.Collections;

public class KillItem : MonoBehaviour {
	public float timeDelayDestroy;

	// Use this for initialization
	void Start () {
		StartCoroutine (delayDestroy ());
	}

	public void DestroyItem ()
	{
		TweenAlpha mTweenAlpha = gameObject.GetComponent<TweenAlpha> ();
		mTweenAlpha.PlayForward ();
		BoxCollider2D boxCollider2D = gameObject.GetComponent<BoxCollider2D> ();
		boxCollider2D.enabled = false;

		Destroy (gameObject, mTweenAlpha.duration);
	}

	IEnumerator delayDestroy()
	{
		yield return new WaitForSeconds (timeDelayDestroy);
		DestroyItem ();
	}
}
