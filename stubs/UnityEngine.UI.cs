// Stand-in for Unity's UI controls (namespace UnityEngine.UI), written from what the game's scripts
// and the player call; it is not Unity's code. The player delivers taps to enabled Buttons.
using System;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour { }

	public class Image : MonoBehaviour
	{
		float fill;

		/// <summary>Stays within 0 and 1; a blank bar starts empty.</summary>
		public float fillAmount
		{
			get => fill;
			set => fill = Math.Clamp(value, 0f, 1f);
		}
	}
}
