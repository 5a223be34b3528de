/*
 * Opens and closes a pause dialog by setting the shared ManagerGame.isPauseGame flag, and sends
 * its buttons to the Menu scene or Constant.URL_RATE after a click sound.
 */
using UnityEngine.UI;
using UnityEngine;

public class DialogPause : MonoBehaviour
{
    private AudioClick mAudioClick;

    public GameObject dialog;
    void Awake()
    {
        mAudioClick = FindObjectOfType<AudioClick>();
    }
    public void Show()
    {
        ManagerGame.isPauseGame = true;
        dialog.SetActive(true);

    }
    public void Hide()
    {
        // Admob is looked up on every Hide call, unlike AudioClick, which is found once in Awake.
        Admob mAdmob = FindObjectOfType<Admob>();
        mAdmob.hideBannerView();
        mAudioClick.CliclPlay();
        ManagerGame.isPauseGame = false;
        dialog.SetActive(false);
    }
    public void Menu()
    {
        mAudioClick.CliclPlay();
        MyDelegate.RunWailtSecondDelegate(() =>
        {
            Application.LoadLevel("Menu");
        }, 0.5f);
    }
    public void Rate()
    {
        mAudioClick.CliclPlay();
        MyDelegate.RunWailtSecondDelegate(() =>
        {
            Application.OpenURL(Constant.URL_RATE);
        }, 0.5f);
    }
}
