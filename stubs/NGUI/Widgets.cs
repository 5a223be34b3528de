// Stand-in for NGUI's widgets, grid, panel and scroll view: the members src/ calls, written from
// how src/ uses them.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width = 100;
	public int height = 100;
	public float aspectRatio = 1;
	public Color color = new Color (1, 1, 1, 1);
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
}

public class UIGrid : MonoBehaviour
{
}

public class UIPanel : MonoBehaviour
{
	/// <summary>
	/// Clip area as centre x, centre y, width and height.
	/// </summary>
	public Vector4 finalClipRegion;
}

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification ();

	public OnDragNotification onMomentumMove;

	/// <summary>
	/// A finger's drag: moves the view by delta and tells onMomentumMove.
	/// </summary>
	public void Drag (Vector3 delta)
	{
		transform.localPosition = transform.localPosition + delta;
		if (onMomentumMove != null) {
			onMomentumMove ();
		}
	}
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished ();
}

public class UICenterOnChild : MonoBehaviour
{
	public SpringPanel.OnFinished onFinished;

	/// <summary>
	/// Moves the scroll view above so that target stands at its panel's clip centre.
	/// </summary>
	public void CenterOn (Transform target)
	{
		Transform view = transform;
		while (view.GetComponent<UIScrollView> () == null) {
			view = view.parent;
		}
		Vector3 offset = Vector3.zero;
		for (Transform t = target; t != view; t = t.parent) {
			offset = offset + t.localPosition;
		}
		Vector4 clip = view.GetComponent<UIPanel> ().finalClipRegion;
		view.localPosition = new Vector3 (clip.x - offset.x, clip.y - offset.y, view.localPosition.z);
		if (onFinished != null) {
			onFinished ();
		}
	}
}
