/*
 * Runs the main menu. Start shows the play button after half a second. Play and More delay loading
 * SelectLevel and opening the link by 0.5 s through MyDelegate. Sound toggles the saved KEY_SOUND
 * flag, which MusicBg also reads. Escape shows an interstitial and quits from its close callback.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManagerMenu : MonoBehaviour {

	public UISprite btnSound;
	public GameObject btnPlay;
	AudioClick mAudioClick;
	
	void Awake()
	{
		mAudioClick = FindObjectOfType<AudioClick> ();
	}

	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Admob admob = GameObject.FindObjectOfType<Admob> ();
			AdmobDelegate mAdmobDelegate = delegate() {
				Debug.Log("Quit Game");
				Application.Quit();
			};
			admob.setClosedAdmobDelegate(mAdmobDelegate);
			admob.showInterstitial();
		}
	}

	void Start()
	{
		MyDelegate.RunWailtSecondDelegate (delegate() {
			btnPlay.SetActive(true);
		}, 0.5f);
		updateStatusSound();
	}

	public void Play()
	{
		mAudioClick.CliclPlay ();
		MyDelegate.RunWailtSecondDelegate (delegate() {
			Application.LoadLevel("SelectLevel");
		}, 0.5f);
	}

	public void Sound()
	{
		mAudioClick.CliclPlay ();
		// A missing key counts as sound on; pausing the AudioListener and zeroing its volume
		// together silence the audio.
		if (PlayerPrefs.GetInt (Constant.KEY_SOUND, 1) == 1) {
			PlayerPrefs.SetInt(Constant.KEY_SOUND, 0);
			AudioListener.pause = true;
			AudioListener.volume = 0;
		} else {
			PlayerPrefs.SetInt(Constant.KEY_SOUND, 1);
			AudioListener.pause = false;
			AudioListener.volume = 1;
		}
		updateStatusSound ();
	}

	public void updateStatusSound()
	{
		if (PlayerPrefs.GetInt (Constant.KEY_SOUND, 1) == 1) {
			// Setting normalSprite as well keeps the button's idle state showing the matching
			// icon.
			btnSound.spriteName = "sound_on";
			btnSound.GetComponent<UIButton>().normalSprite = "sound_on";
		} else {
			btnSound.spriteName = "sound_off";
			btnSound.GetComponent<UIButton>().normalSprite = "sound_off";
		}
	}

	public void More()
	{   
		MyDelegate.RunWailtSecondDelegate (delegate() {
			Application.OpenURL (Constant.URL_MORE);
		}, 0.5f);
	}
}
