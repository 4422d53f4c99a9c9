/*
 * Drives a single message dialog through the static Show, which fills the text, title and icon,
 * stores the callback and shows the object. OnButtonOK hides the dialog first and then calls the
 * callback with 0. Show needs Awake to have run.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace BE
{
	public class UIDialogMessage : MonoBehaviour
	{
		static UIDialogMessage instance;
		public Text message, button, title;
		public Image icon;
		Action<int> callback;

		void Awake () { instance = this; }

		public static void Show (string message, string buttonText, string title, Sprite icon, Action<int> callback)
		{
			instance.message.text = message;
			instance.button.text = buttonText;
			instance.title.text = title;
			instance.icon.sprite = icon;
			instance.callback = callback;
			instance.gameObject.SetActive (true);
		}

		public void OnButtonOK ()
		{
			gameObject.SetActive (false);
			callback (0);
		}
	}
}
