// Stand-in for Google's in-app billing plug-in (GoogleIAB): no store is reached, so every
// purchase answers unpaid and unlocks nothing.
using UnityEngine;

public class GoogleIAB {
	public static void purchaseProduct (string sku) {
		Debug.Log("purchaseProduct " + sku + ": not paid for");
	}
}
