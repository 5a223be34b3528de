using UnityEngine;

/// <summary>
/// Attaching this script to cameras will automatically make them render into the specified area.
/// Coordinates are specified using local positions of GameObjects. Think of it as the screen is
/// the size of this object, and its center is the local origin.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				// Where the viewport will be on the screen
				Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
				// Screen y grows upward, so bottomRight gives the bottom edge and v0.y - v1.y is
				// the height.
				Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Make the source camera render into this portion of the screen
				Rect rect = new Rect(v0.x / Screen.width, v1.y / Screen.height, (v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);
				// Scales the orthographic size with the viewport height. For example, fullSize 2
				// with a rect half the screen high gives size 1.
				float size = fullSize * rect.height;

				// Assigns only on change, because this runs every frame.
				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != size) mCam.orthographicSize = size;
				mCam.enabled = true;
			}
			else mCam.enabled = false;
		}
	}
}
