using UnityEngine;

/// <summary>
/// The behaviour of the Loading scene: it loads the level that the menu named in levelName.
/// </summary>
public class Loading : MonoBehaviour {
	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
