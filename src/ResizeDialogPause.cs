/*
 * Sizes this panel to the screen in pixels and stacks its children downward, each a quarter of the
 * screen wide with its aspect ratio kept and a gap of a twentieth of the screen height.
 */
using UnityEngine;

public class ResizeDialogPause : MonoBehaviour {

	private float worldScreenHeight;
	private float worldScreenWidth;
	private float pYStart = 0,destantObject;
	
	// Use this for initialization
	void Start () {
		worldScreenHeight = Screen.height;
		worldScreenWidth = Screen.width;
		
		RectTransform m = gameObject.GetComponent<RectTransform>();
		m.sizeDelta = new Vector2(worldScreenWidth, worldScreenHeight);
		
		destantObject = worldScreenHeight / 20;
		
		foreach(Transform child in transform)
		{
			resizeGameObject(child.gameObject);
		}
	}
	
	void resizeGameObject(GameObject mGameObject)
	{
		RectTransform mRectTransform = mGameObject.GetComponent<RectTransform> ();
		
		float oldWidth = mRectTransform.rect.width;
		float oldHeight = mRectTransform.rect.height;
		
		float width = worldScreenWidth/4;
		float height = width * oldHeight / oldWidth;
		
		// A pYStart of zero marks the first child; on 800x480 a 100x50 child becomes 200x100 at y
		// 240+100=340, pYStart drops to 240, and the next child sits at 240-24=216.
		if(pYStart == 0)
		{
			pYStart = worldScreenHeight/2 + height;
		}
		else
		{
			pYStart = pYStart - destantObject;
		}
		
		mRectTransform.sizeDelta = new Vector2 (width, height);
		float pX = worldScreenWidth / 2 - width / 2;
		float pY = pYStart;
		mRectTransform.anchoredPosition3D = new Vector3 (pX, pY, mRectTransform.anchoredPosition3D.z);
		
		pYStart = pYStart - height;
	}
}
