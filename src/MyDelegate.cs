/*
 * Delays a callback by running a WaitForSeconds coroutine on the static instance set in Awake, so
 * a MyDelegate must have woken before any call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyDelegate : MonoBehaviour {
	public static MyDelegate StaticMyDelegate;

	void Awake()
	{
		StaticMyDelegate = this;
	}

	public static void RunWailtSecondDelegate(WailtSecondDelegate mWailtSecondDelegate, float timeDelay)
	{
		StaticMyDelegate.StartCoroutine(StaticMyDelegate.RunWaitForSeconds(mWailtSecondDelegate, timeDelay));
	}

	IEnumerator RunWaitForSeconds (WailtSecondDelegate mWailtSecondDelegate, float timeDelay)
	{
		yield return new WaitForSeconds (timeDelay);
		mWailtSecondDelegate ();
	}
}
