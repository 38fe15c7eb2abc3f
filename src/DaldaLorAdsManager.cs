using System;
using UnityEngine;

public class DaldaLorAdsManager : MonoBehaviour {
	public static DaldaLorAdsManager Instance;

	void Awake () {
		Instance = this;
	}

	/// <summary>
	/// Shares the game's store page on Facebook.
	/// </summary>
	public void Share () {
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString("https://play.google.com/store/apps/details?id=com.thegame.realhuntersim"));
	}
}
