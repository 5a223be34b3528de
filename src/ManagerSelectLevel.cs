/*
 * Handles the level select screen's Back and More buttons. Each plays a click sound and waits half
 * a second by coroutine, then either loads the Menu scene or opens Constant.URL_MORE.
 */
using UnityEngine;
using System.Collections;

public class ManagerSelectLevel : MonoBehaviour
{
	AudioClick mAudioClick;
	void Awake()
	{
		mAudioClick = FindObjectOfType<AudioClick>();
	}
	void Start()
	{
		
	}
	void Update () {
	
	}

	public void Back()
	{
		mAudioClick.CliclPlay ();
		StartCoroutine (BackWaitForSeconds());
	}

	public void More ()
	{
		
		mAudioClick.CliclPlay ();
		StartCoroutine (MoreWaitForSeconds());
	}

	IEnumerator MoreWaitForSeconds()
	{

		yield return new WaitForSeconds(0.5f);
		Application.OpenURL (Constant.URL_MORE);
	}
	IEnumerator BackWaitForSeconds()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Menu");
	}
}
