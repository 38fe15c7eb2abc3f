// Stand-in for the device's native alert dialog: the alert is printed instead of shown.
using UnityEngine;

public class DeviceAlert {
	public static void Show (string title, string message, string button) {
		Debug.Log("Alert: " + title + ": " + message + " [" + button + "]");
	}
}
