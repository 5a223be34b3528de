// Stand-in for Unity's Transform and RectTransform: a 2D hierarchy where a child's position is
// its parent's position plus the local position turned by the parent's z angle and scaled.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform mParent;
		internal List<Transform> mChildren = new List<Transform> ();
		internal float mLocalAngle;

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		public Transform parent {
			get { return mParent; }
		}

		internal float worldAngle {
			get { return mLocalAngle + (mParent == null ? 0 : mParent.worldAngle); }
		}

		internal Vector3 lossyScale {
			get { return mParent == null ? localScale : Vector3.Scale (mParent.lossyScale, localScale); }
		}

		public Vector3 position {
			get {
				if (mParent == null) {
					return localPosition;
				}
				return mParent.position + Turn (Vector3.Scale (localPosition, mParent.lossyScale), mParent.worldAngle);
			}
			set {
				if (mParent == null) {
					localPosition = value;
				} else {
					Vector3 scale = mParent.lossyScale;
					Vector3 local = Turn (value - mParent.position, -mParent.worldAngle);
					localPosition = new Vector3 (local.x / scale.x, local.y / scale.y, local.z / scale.z);
				}
			}
		}

		public Vector3 eulerAngles {
			get { return new Vector3 (0, 0, Normalize (worldAngle)); }
			set { mLocalAngle = value.z - (mParent == null ? 0 : mParent.worldAngle); }
		}

		public Quaternion rotation {
			get { return Quaternion.Euler (0, 0, worldAngle); }
			set { eulerAngles = value.eulerAngles; }
		}

		public void SetParent (Transform parent)
		{
			Vector3 worldPosition = position;
			float angle = worldAngle;
			Vector3 scale = lossyScale;
			SetParentLocal (parent);
			position = worldPosition;
			eulerAngles = new Vector3 (0, 0, angle);
			Vector3 parentScale = parent == null ? new Vector3 (1, 1, 1) : parent.lossyScale;
			localScale = new Vector3 (scale.x / parentScale.x, scale.y / parentScale.y, scale.z / parentScale.z);
		}

		internal void SetParentLocal (Transform parent)
		{
			if (mParent != null) {
				mParent.mChildren.Remove (this);
			}
			mParent = parent;
			if (parent != null) {
				parent.mChildren.Add (this);
				if (parent.gameObject.mPrefab) {
					UnityHost.MarkPrefab (gameObject);
				}
			}
		}

		public IEnumerator GetEnumerator ()
		{
			return new List<Transform> (mChildren).GetEnumerator ();
		}

		static Vector3 Turn (Vector3 v, float degrees)
		{
			double radians = degrees * Math.PI / 180;
			float cos = (float)Math.Cos (radians);
			float sin = (float)Math.Sin (radians);
			return new Vector3 (v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
		}

		internal static float Normalize (float degrees)
		{
			degrees %= 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 sizeDelta { get; set; }

		public Rect rect {
			get { return new Rect (-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); }
		}

		public Vector3 anchoredPosition3D {
			get { return localPosition; }
			set { localPosition = value; }
		}
	}
}
