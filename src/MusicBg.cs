/*
 * Finds the object named MusicBG, keeps it across scene loads, and plays its AudioSource when
 * KEY_SOUND is on or unset; destroying this component pauses that source.
 */
using UnityEngine;

public class MusicBg : MonoBehaviour {
	
	public GameObject MUSIC;
	AudioSource mAudioSource;

	void Awake () {
		MUSIC = GameObject.Find("MusicBG");
		if (MUSIC != null) {
			DontDestroyOnLoad(MUSIC);
			mAudioSource = MUSIC.GetComponentInChildren<AudioSource>();
			if(mAudioSource != null && PlayerPrefs.GetInt(Constant.KEY_SOUND, 1) == 1)
			{
				mAudioSource.Play();
			} 
		}
	}
	
	void OnDestroy()
	{
		if(mAudioSource != null)
		{
			mAudioSource.Pause();
		} 
	}
}
