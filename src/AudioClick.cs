/*
 * Plays the click sound unless the saved sound setting is off.
 */
using UnityEngine;

public class AudioClick : MonoBehaviour 
{
	public AudioSource Click;

	public void CliclPlay()
	{
		if(PlayerPrefs.GetInt(Constant.KEY_SOUND, 1) == 1)
		{
			Click.Play ();
		}
	}
}
