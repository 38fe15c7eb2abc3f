using UnityEngine;

/// <summary>
/// The store offers shown in the device's alert. The menu counts its openings in the static
/// counters and shows an offer every few of them.
/// </summary>
public class NativeAlertExample : MonoBehaviour {
	public static NativeAlertExample instance;
	public static int noadsshowtimes;
	public static int levelshowtimes;
	public static int gunsshowtimes;

	void Awake () {
		instance = this;
	}

	public static void noadsShowAlert () {
		DeviceAlert.Show("No Ads", "Remove every ad from the game in the store.", "OK");
	}

	public static void ShowAlert1 () {
		DeviceAlert.Show("All Levels", "Unlock all levels at once in the store.", "OK");
	}

	public static void ShowAlert () {
		DeviceAlert.Show("All Guns", "Unlock all guns at once in the store.", "OK");
	}
}
