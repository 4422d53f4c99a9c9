/*
 * A shop panel whose latest awakened instance is public; Show and Hide toggle its object.
 */
using UnityEngine;

namespace BE
{
	public class UIShop : MonoBehaviour
	{
		public static UIShop instance;

		void Awake () { instance = this; }

		public void Show () { gameObject.SetActive (true); }

		public void Hide () { gameObject.SetActive (false); }
	}
}
