// Stand-in for Unity UI (UnityEngine.UI): Text, Image and Toggle with the members src/ uses.
using System;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
		public int fontSize;
	}

	public class Image : MonoBehaviour
	{
	}

	public class Toggle : MonoBehaviour
	{
		public class ToggleEvent
		{
			event Action<bool> mListeners;

			public void AddListener (Action<bool> listener)
			{
				mListeners += listener;
			}

			public void Invoke (bool value)
			{
				if (mListeners != null) {
					mListeners (value);
				}
			}
		}

		bool mIsOn;
		public ToggleEvent onValueChanged = new ToggleEvent ();

		public bool isOn {
			get { return mIsOn; }
			set {
				if (mIsOn != value) {
					mIsOn = value;
					onValueChanged.Invoke (value);
				}
			}
		}
	}
}
