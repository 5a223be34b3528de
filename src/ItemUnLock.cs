/*
 * Drives one unlocked level button. It shows the level number and earned stars, can slide itself
 * upward, and on click plays a sound and waits half a second by coroutine. Level 19 and above then
 * loads TipLevel19 and sets its LEVEL; lower levels restart ManagerGame and load the Level_ scene.
 * level stays -1 until setTitleLevel runs.
 */
using UnityEngine;
using System.Collections;

public class ItemUnLock : MonoBehaviour
{
	public UILabel TitleLevel;
	public UISprite[] Star;
	public TweenScale mTweenScale;
    public TweenPosition mTweenPosition;
	AudioClick mAudioClick;
    private int level = -1;
	void Awake()
	{
		mAudioClick = FindObjectOfType<AudioClick>();
	}
	public void playEffect()
	{
		UIWidget widgetTMP = gameObject.GetComponent<UIWidget>();
		// height is an int, so the division truncates: a height of 130 lifts the button by 32
		// units.
		float targetPosition = transform.localPosition.y + (widgetTMP.height / 4);
		mTweenPosition.from = 	transform.localPosition;
		mTweenPosition.to = new Vector3(transform.localPosition.x,targetPosition,transform.localPosition.z);
		mTweenPosition.PlayForward();
	}
    public void setStar(int totalStar)
    {
		// Stars at index totalStar and above are dimmed to 0.2 alpha; totalStar 1 keeps Star[0]
		// and dims the other two. Nothing raises alpha back up.
		for (int i = 0; i < 3; i++) {
			if (i > totalStar -1) {
				Color colorTMP = Star [i].color;
				colorTMP.a = 0.2f;
				Star [i].color = colorTMP;
			}
		}
    }
    public void setTitleLevel(int level)
    {
        TitleLevel.text = string.Empty+level;
        this.level = level;
    }
	public void clickItem()
	{
		mAudioClick.CliclPlay ();
        StartCoroutine(clickItemWaitForSeconds());
    }
	IEnumerator clickItemWaitForSeconds()
	{
		yield return new WaitForSeconds(0.5f);
		if (level >= 19)
		{
			Application.LoadLevel("TipLevel19");
			TipLevel19.LEVEL = level;
		}
		else
		{
			ManagerGame.restart(level);
            Application.LoadLevel("Level_"+level);
		}
    }
}
