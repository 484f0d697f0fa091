// Small replacement for the touch library's tap gesture (TouchScript.Gestures.TapGesture): the host
// delivers a tap to an object, and the gesture raises Tapped while that object and its parent are
// active. It is not the touch library.
using System;
using UnityEngine;

namespace TouchScript.Gestures {
	public class TapGesture : MonoBehaviour {
		public event EventHandler<EventArgs> Tapped;

		/// <summary>Host side: a tap on this object. It counts only while the object is active in the hierarchy.</summary>
		public bool Tap() {
			if (!gameObject.activeInHierarchy) return false;
			if (Tapped != null) Tapped(this, EventArgs.Empty);
			return true;
		}
	}
}
