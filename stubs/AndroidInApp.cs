// Stand-in for the GSS Android billing plugin: there is no store here, so a purchase is unpaid unless a test sets paid.
using UnityEngine;

namespace GSSAndroidInApp
{
	public interface IinAppPurchaseEvents { void PurchaseSuccessful (string id); }

	public static class AndroidInAppPurchases
	{
		internal static bool paid;

		public static void PurchaseItem (string id, IinAppPurchaseEvents listener)
		{
			if (paid)
				listener.PurchaseSuccessful (id);
			else
				Debug.Log (id + " was not paid");
		}
	}
}
