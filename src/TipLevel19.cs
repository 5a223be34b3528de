/*
 * Ok plays a click, then gives RunWailtSecondDelegate, with 0.5f, an action that calls
 * ManagerGame.restart(LEVEL) and loads the scene named "Level_" + LEVEL.
 */
using UnityEngine.UI;
using UnityEngine;

public class TipLevel19 : MonoBehaviour {
    public static int LEVEL = -1;
    private AudioClick mAudioClick;
    private void Awake()
    {
        mAudioClick = FindObjectOfType<AudioClick>();
    }


    public void Ok()
    {
        mAudioClick.CliclPlay();
        MyDelegate.RunWailtSecondDelegate(() =>
        {
            ManagerGame.restart(LEVEL);
            Application.LoadLevel("Level_" + LEVEL);

        }, 0.5f);
    }
}
