/*
 * Lays out HUD children in the left strip, whose width is half of screen width minus screen
 * height, scaling each to a percent of that width with its aspect ratio kept and stacking them
 * down from the top. The child named Joystick takes the full strip width, is placed near the
 * bottom and recurses into its children; Base spaces its direction buttons, and BG_Level and
 * BG_Life size their text and icon. pYOld carries the stacking position across every call,
 * recursive ones included.
 */
using UnityEngine;

public class ResizeLeft : MonoBehaviour {
	
	public float percent;
	private float worldScreenHeight;
	private float worldScreenWidth;
	private float WidthColum;
	private float pYOld = 0,destantObject;
	
	// Use this for initialization
	void Start () {
		worldScreenHeight = Screen.height;
		worldScreenWidth = Screen.width;

		// Width of each side strip beside a centered square of side screen height; 280 on
		// 1280x720.
		WidthColum = (worldScreenWidth-worldScreenHeight)/2;

		destantObject = worldScreenHeight / 80;

		foreach(Transform child in transform)
		{
			if(child.name.Equals("Joystick"))
			{
				resizeGameObject(child.gameObject, 100);
			}
			else{
				resizeGameObject(child.gameObject, percent);
			}
		}
	}
	
	void resizeGameObject(GameObject mGameObject, float percentInMethod)
	{
		RectTransform mRectTransform = mGameObject.GetComponent<RectTransform> ();
		
		float oldWidth = mRectTransform.rect.width;
		float oldHeight = mRectTransform.rect.height;

		float Left=-worldScreenWidth/2;
		// Example on 1280x720 with percent 50: width 140, so a 200x100 child gets height 70, the
		// side gap is (280-140)/4=35 and pX=-640+35+70=-535.
		float width = WidthColum / 100 * percentInMethod;
		float height = width * oldHeight / oldWidth;
		
		mRectTransform.sizeDelta = new Vector2 (width, height);
		
		float destant=(WidthColum-width)/4;
		float pX = Left+destant+(width/2);
		float pY=0;
		
		// A pYOld of zero marks the first stacked child; with destantObject 9 the example gives
		// pY=360-35-9=316 and pYOld 272, so the next same-sized child lands at 237.
		if(pYOld == 0)
		{
			pY = worldScreenHeight / 2 - height/2 - destantObject;
			pYOld = pY - height/2 - destantObject;
		}
		else
		{
			pY = pYOld - height/2;
			pYOld = pY - height/2 - destantObject;
		}
		
		if(mGameObject.name.Equals("Joystick"))
		{
			// Joystick's y becomes the bottom edge plus 3/5 of its height, and its movement range
			// is 2/5 of its width (112 for width 280); the recursion into its children advances
			// pYOld as well.
			pY = -worldScreenHeight/2 + (height/5*3);
			CnControls.SimpleJoystick SimpleJoystick = mGameObject.GetComponent<CnControls.SimpleJoystick>();
			SimpleJoystick.MovementRange = width/5*2;
			foreach(Transform child in mGameObject.transform)
			{
				if(child.name.Equals("Stick"))
				{
					resizeGameObject(child.gameObject, 30);
				}
				else{
					resizeGameObject(child.gameObject, 100);
				}
			}
		}
		
		if(mGameObject.name.Equals("Base"))
		{
			pY = 0;
			pX = 0;
			// This width is read after sizeDelta was set above, so the button offsets (a third)
			// and collider radii (an eighth) follow the new Base width.
			float widthBase = mGameObject.GetComponent<RectTransform>().rect.width;
			float widthBaseButton = widthBase/8;
			
			foreach(Transform child in mGameObject.transform)
			{
				RectTransform mRectTransformBase = child.GetComponent<RectTransform>();
				CircleCollider2D collider = child.GetComponent<CircleCollider2D>();
				collider.radius = widthBaseButton;
				if(child.name.Equals("Left"))
				{
					mRectTransformBase.anchoredPosition3D = new Vector3(-widthBase/3, 0, mRectTransformBase.anchoredPosition3D.z);
				}
				else if(child.name.Equals("Right"))
				{
					mRectTransformBase.anchoredPosition3D = new Vector3(widthBase/3, 0, mRectTransformBase.anchoredPosition3D.z);
				}
				else if(child.name.Equals("Up"))
				{
					mRectTransformBase.anchoredPosition3D = new Vector3(0, widthBase/3, mRectTransformBase.anchoredPosition3D.z);
				}
				else if(child.name.Equals("Down"))
				{
					mRectTransformBase.anchoredPosition3D = new Vector3(0, -widthBase/3, mRectTransformBase.anchoredPosition3D.z);

				}
			}
		}
		
		if(mGameObject.name.Equals("Stick"))
		{
			pY = 0;
			pX = 0;
			// The Stick's collider radius becomes a quarter of its new width.
			float widthBase = mGameObject.GetComponent<RectTransform>().rect.width;
			CircleCollider2D collider = mGameObject.GetComponent<CircleCollider2D>();
			collider.radius = widthBase/4;
		}
		
		mRectTransform.anchoredPosition3D = new Vector3 (pX, pY, mRectTransform.anchoredPosition3D.z);

		if (mGameObject.name.Equals ("BG_Level")) {
			foreach(Transform child in mGameObject.transform)
			{
				if(child.name.Equals ("CounterLevel"))
				{
					UnityEngine.UI.Text lv = child.gameObject.GetComponent<UnityEngine.UI.Text>();
					// The cast binds to height before the division, so a height of 70 gives font
					// size 23.
					lv.fontSize = (int) height / 3;
					RectTransform mRectTransformLV = child.gameObject.GetComponent<RectTransform>();
					mRectTransformLV.sizeDelta = new Vector2(width, height);
				}
			}
		}

		if (mGameObject.name.Equals ("BG_Life")) {
			foreach(Transform child in mGameObject.transform)
			{
				if(child.name.Equals ("ImageLife"))
				{
					UnityEngine.UI.Image lv = child.gameObject.GetComponent<UnityEngine.UI.Image>();
					RectTransform mRectTransformLV = lv.GetComponent<RectTransform>();
					// The life icon is a fifth of the panel width with its aspect ratio kept, and
					// it is shifted left by its own width while the counter is shifted right by
					// half the panel width.
					float newWidth = width/5;
					float newHeight = newWidth * mRectTransformLV.rect.height / mRectTransformLV.rect.width;
					mRectTransformLV.sizeDelta = new Vector2(newWidth, newHeight);
					mRectTransformLV.localPosition = new Vector3(-newWidth, mRectTransformLV.localPosition.y, mRectTransformLV.localPosition.z);
				}
				else if(child.name.Equals ("CounterLife"))
				{
					UnityEngine.UI.Text lv = child.gameObject.GetComponent<UnityEngine.UI.Text>();
					lv.fontSize = (int) height / 3;
					RectTransform mRectTransformLV = child.gameObject.GetComponent<RectTransform>();
					mRectTransformLV.sizeDelta = new Vector2(width, height);
					mRectTransformLV.localPosition = new Vector3(width/2, mRectTransformLV.localPosition.y, mRectTransformLV.localPosition.z);
				}
			}
		}
	}
}
