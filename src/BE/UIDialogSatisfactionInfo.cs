/*
 * Lets other code hide the last awakened satisfaction panel through a static call.
 */
using UnityEngine;

namespace BE
{
	public class UIDialogSatisfactionInfo : MonoBehaviour
	{
		static UIDialogSatisfactionInfo instance;

		void Awake () { instance = this; }

		public static void Hide () { instance.gameObject.SetActive (false); }
	}
}
