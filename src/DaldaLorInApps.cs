using UnityEngine;

/// <summary>
/// The store's product ids, indexed as the menu buys them: 0 no ads, 1 all guns, 2 guns and
/// levels, 3 all levels.
/// </summary>
public class DaldaLorInApps : MonoBehaviour {
	public static DaldaLorInApps Instance;
	public string[] allSkus = new string[4]{"noads","unlockallguns","unlockgunsandlevels","unlockalllevels"};

	void Awake () {
		Instance = this;
	}
}
