/*
 * Keeps the page dots in step with a horizontally scrolling level panel. Awake picks a page from
 * the saved unlocked level, 18 levels per page. It then hands MyDelegate.RunWailtSecondDelegate a
 * callback with 0.5f that centers on that page and marks its dot. Start records the clip center
 * and hooks momentum moves.
 */
using UnityEngine;

public class ScrollView : MonoBehaviour {

	public UIScrollView mUIScrollView;
	public GameObject[] transformTaget;
	Dot mDot ;
	float pXcenter;
    void Awake()
    {
        mDot = FindObjectOfType<Dot>();

		int indexLevel = PlayerPrefs.GetInt(Constant.KEY_LEVEL_UNLOCK,1);
		int indexGrid = 0;
		// An unlocked level above 54 keeps page 0.
		if (indexLevel <= 18) {
			indexGrid = 0;
		}
		else if(indexLevel > 18 && indexLevel <= 36)
		{
			indexGrid = 1;
		}
		else if(indexLevel > 36 && indexLevel <= 54)
		{
			indexGrid = 2;

		}
		Debug.Log("indexGrid = " + indexGrid);
		UICenterOnChild mUICenterOnChild = mUIScrollView.GetComponentInChildren <UICenterOnChild>();
		mUICenterOnChild.onFinished = new SpringPanel.OnFinished(delegate() {
		});
		MyDelegate.RunWailtSecondDelegate (delegate() {
			mUICenterOnChild.CenterOn(transformTaget[indexGrid].transform);
			mDot.setDot(Mathf.Abs(indexGrid));
		}, 0.5f);
    }

	void Start () {
		UIPanel mUIPanel = mUIScrollView.GetComponent<UIPanel>();
		pXcenter = mUIPanel.finalClipRegion.x;
		mUIScrollView.onMomentumMove = new UIScrollView.OnDragNotification(onMomentumMove);
	}
	
	void Update () {
	
	}
	public void onMomentumMove()
	{
		// The page is x divided by (1280 - clip center), rounded, then made absolute: x -1280 with
		// center 0 gives -1, so dot 1 is marked.
		float indexCenter = mUIScrollView.transform.localPosition.x / (1280 -pXcenter);

		int indexTMP = (int)Mathf.Round(indexCenter);
		mDot.setDot(Mathf.Abs(indexTMP));

	}

	
}
