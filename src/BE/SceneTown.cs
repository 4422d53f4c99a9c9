/*
 * Holds the town's three static currencies and a help flag. Awake publishes the latest instance,
 * and Save writes the three values, one per line, to Town.sav in the persistent data folder.
 */
using UnityEngine;
using System.IO;

namespace BE
{
	public class SceneTown : MonoBehaviour
	{
		public static SceneTown instance;
		public static Currency Funds = new Currency (), BuildMaterial = new Currency (), Gem = new Currency ();
		public bool showingHelp;

		void Awake () { instance = this; }

		public void OnButtonShop () { UIShop.instance.Show (); }

		public void Save ()
		{
			File.WriteAllLines (Path.Combine (Application.persistentDataPath, "Town.sav"),
				new[] { Funds.value.ToString (), BuildMaterial.value.ToString (), Gem.value.ToString () });
		}
	}
}
