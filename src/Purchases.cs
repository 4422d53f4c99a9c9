/*
 * Starts Android in-app purchases and credits the player when one succeeds. PurchaseInAppItems
 * turns a shop index from 1 to 10 into a store product ID. It passes this component to the store
 * as the receiver for purchase events. The store then calls PurchaseSuccessful with the product ID
 * that went through. That method adds gems or resources to SceneTown, hides the shop, and saves.
 */
using UnityEngine;
using BE;
using GSSAndroidInApp;

public class Purchases : MonoBehaviour,IinAppPurchaseEvents{

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Each matched branch does the same three steps in order: change the balance, hide the shop,
	/// then save the town. An ID that matches no branch changes nothing and does not save.
	/// </summary>
	public void PurchaseSuccessful(string id)
	{
		// IDs are compared exactly, so a product ID containing "120gems" adds 120 to the Gem
		// balance.
		if (id == "com.ng.town.tycoon.city.builder.sim.50gems") {
			SceneTown.Gem.ChangeDelta(50);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
		else if (id == "com.ng.town.tycoon.city.builder.sim.120gems") {
			SceneTown.Gem.ChangeDelta(120);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
		else if (id == "com.ng.town.tycoon.city.builder.sim.400gems") {
			SceneTown.Gem.ChangeDelta(400);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
		else if (id == "com.ng.town.tycoon.city.builder.sim.900gems") {
			SceneTown.Gem.ChangeDelta(900);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
		else if (id == "com.ng.town.tycoon.city.builder.sim.2000gems") {
			SceneTown.Gem.ChangeDelta(2000);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
			else if (id == "com.ng.town.tycoon.city.builder.sim.pileres") {
			SceneTown.Funds.ChangeDelta(1000000);
			SceneTown.BuildMaterial.ChangeDelta(600000);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
		else if (id == "com.ng.town.tycoon.city.builder.sim.pouchres") {
			SceneTown.Funds.ChangeDelta(2500000);
			SceneTown.BuildMaterial.ChangeDelta(1500000);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
		else if (id == "com.ng.town.tycoon.city.builder.sim.bagres") {
			SceneTown.Funds.ChangeDelta(7500000);
			SceneTown.BuildMaterial.ChangeDelta(3500000);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
		else if (id == "com.ng.town.tycoon.city.builder.sim.boxres") {
			SceneTown.Funds.ChangeDelta(17500000);
			SceneTown.BuildMaterial.ChangeDelta(7750000);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
		else if (id == "com.ng.town.tycoon.city.builder.sim.crateres") {
			SceneTown.Funds.ChangeDelta(35000000);
			SceneTown.BuildMaterial.ChangeDelta(20000000);
			UIShop.instance.Hide();
			SceneTown.instance.Save();
		}
	}

	/// <summary>
	/// Indices 1 to 5 are the gem packs in increasing size and 6 to 10 are the resource packs. Any
	/// other value starts no purchase.
	/// </summary>
	public void PurchaseInAppItems(int inAppId)
	{
		if (inAppId == 1) {
			// This object, which implements IinAppPurchaseEvents, is passed as the listener for
			// the purchase's events.
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.50gems", this);
		} else if (inAppId == 2) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.120gems", this);
		}
		else if (inAppId == 3) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.400gems", this);
		}
		else if (inAppId == 4) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.900gems", this);
		}
		else if (inAppId == 5) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.2000gems", this);
		}
		else if (inAppId == 6) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.pileres", this);
		}
		else if (inAppId == 7) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.pouchres", this);
		}
		else if (inAppId == 8) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.bagres", this);
		}
		else if (inAppId == 9) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.boxres", this);
		}
		else if (inAppId == 10) {
			AndroidInAppPurchases.PurchaseItem ("com.ng.town.tycoon.city.builder.sim.crateres", this);
		}
	}
}
