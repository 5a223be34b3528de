/*
 * Toggles game audio from a UI Toggle and saves the choice under Constant.KEY_SOUND, where 1 means
 * on. Switching off pauses AudioListener and sets volume 0. Switching on resumes it, sets volume 1
 * and calls MusicPlayPlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound : MonoBehaviour
{
	Toggle mToggle;
	AudioClick mAudioClick;
	private bool isOnON;
    ManagerAudioPlay mManagerAudioPlay;
	void Awake()
	{
		mAudioClick = FindObjectOfType<AudioClick>();
		mToggle = GetComponent<Toggle>();
		// When sound was saved as off, isOnON makes the next SoundChange call return early without
		// changing any setting.
		if (PlayerPrefs.GetInt(Constant.KEY_SOUND, 1) != 1)
		{
			isOnON = true;
			mToggle.isOn = true;
		}
        mManagerAudioPlay = FindObjectOfType<ManagerAudioPlay>();
	}
	public void SoundChange()
	{
		if(isOnON)
		{
			isOnON = false;
			return;
		}
		
			mAudioClick.CliclPlay ();
		if (PlayerPrefs.GetInt(Constant.KEY_SOUND, 1) == 1) {
			PlayerPrefs.SetInt (Constant.KEY_SOUND, 0);
			AudioListener.pause = true;
			AudioListener.volume = 0;
		} 
		else 
		{
			PlayerPrefs.SetInt(Constant.KEY_SOUND, 1);
			AudioListener.pause = false;
			AudioListener.volume = 1;
            mManagerAudioPlay.MusicPlayPlay();
		}
    }
}
