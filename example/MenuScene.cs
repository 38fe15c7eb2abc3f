/*
 * Builds the menu scene that MenuPage expects and drives it by clicks, for the console host and
 * the tests. Load clears any earlier scene and sets the screen size. It then builds a tree of
 * named objects under the root with Add, creates the helper behaviours, attaches MenuPage and
 * fills its public fields from the objects of the same names. No frame runs inside Load, so each
 * behaviour's Start waits for the caller's first Engine.Run. Click turns a name or a pixel pair
 * into a press and runs two seconds of frames. When the Loading scene was asked for, it plays that
 * scene's part too.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Unity's part for the menu: the menu scene's objects, and a player's click on one of them.
/// Positions are in viewport units; each panel starts where its "out" method puts it, and the
/// markers stand where the code moves things in and out. Insets are pixels of a 1280-wide screen.
/// </summary>
public class MenuScene {

	/// <summary>
	/// Each call rebuilds the whole scene, but MenuPage's static fields are left alone, so they
	/// carry over between loads unless the caller resets them.
	/// </summary>
	public static MenuPage Load (int width, int height) {
		// Marks every earlier object destroyed and empties the Invoke queue and the asked level,
		// so GameObject.Find never returns an object from a previous load.
		Engine.Clear();
		// GetScreenRect reads these at every call, so they must be set before any click is
		// measured.
		Screen.width = width;
		Screen.height = height;
		// The root is made directly because Add looks its parent up by name and would find nothing
		// yet.
		GameObject root = new GameObject("MenuPage");
		Add("menu", "MenuPage", 0, 0);
		Add("settings", "MenuPage", 0, 0);
		Add("cam", "MenuPage", 0.5f, 0.5f).AddComponent<Camera>();

		// These markers have no size, so they get no texture: Click answers "no button named" for
		// them, and the field loop hands them over as plain objects.
		Add("Menufootmainposs", "MenuPage", 0, 0.12f);
		Add("Menufootdownposs", "MenuPage", 0, -0.3f);
		Add("menuBtnmain", "MenuPage", 0.5f, 0);
		Add("menuBtndown", "MenuPage", -0.5f, 0);
		Add("menuTopmain", "MenuPage", 0, 0.9f);
		Add("menuToptop", "MenuPage", 0, 1.3f);
		Add("settingsbuttonmain", "MenuPage", 0, 0.3f);
		Add("settingsbuttonright", "MenuPage", 0, -0.3f);
		Add("setSocialBtnMain", "MenuPage", 0, 0.55f);
		Add("setSocialBtntop", "MenuPage", 0, 1.3f);
		Add("slvlBtnMain", "MenuPage", 0, 0.5f);
		Add("slvlBtntop", "MenuPage", 0, 1.5f);
		Add("ugGunBtnMainPos", "MenuPage", 0, 0);
		Add("ugGunBtnRightPos", "MenuPage", -0.6f, 0);
		Add("gunMainPos", "MenuPage", 0, 0);
		Add("gunRightPos", "MenuPage", 1, 0);
		Add("stoBuyBtnMainPos", "MenuPage", 0, 0.35f);
		Add("stoBuyBtnRightPos", "MenuPage", 0, -1);
		Add("LTBtnMainPos", "MenuPage", 0.5f, 0);
		Add("LTBtnRightPos", "MenuPage", 1.5f, 0);

		// A child's position adds to its container's. MenuPlay at x -0.5 under menu at 0 lies at
		// -640 pixels on a 1280-wide screen, outside the screen until moved.
		Add("MenuPlay", "menu", -0.5f, 0.6f, 240, 80);
		Add("MenuSet", "menu", -0.5f, 0.4f, 240, 80);
		Add("MenuUpg", "menu", 0.62f, -0.3f, 200, 80);
		Add("MenuAchivments", "menu", 0.8f, 1.3f, 100, 80);
		Add("MenuLeaderBoard", "menu", 0.9f, 1.3f, 100, 80);
		Add("noads", "menu", 0.83f, -0.3f, 160, 80);
		Add("rateus", "menu", 0.17f, -0.3f, 160, 80);
		Add("MenuMg", "menu", 0, -0.3f);
		// Four buttons are spaced 0.1 apart starting from 0.06, so moreGame4Gui sits at x 0.36
		// inside MenuMg at y -0.3.
		for (int i = 1; i <= 4; i++) Add("moreGame" + i + "Gui", "MenuMg", 0.06f + 0.1f * (i - 1), 0, 100, 80);

		// Full-screen backgrounds start fully transparent. On a 1920x1080 screen the tests expect
		// the 1280x720 inset to grow to 1920x1080, centred on the screen.
		Add("Setbox", "settings", 0.5f, 0.5f, 1280, 720, 0, "bg");
		Add("SetLogobox", "settings", 0.5f, 0.75f, 400, 150, 0);
		Add("SetTitle", "settings", 0.5f, 0.9f, 300, 60, 0);
		Add("SetHome", "settings", 0.08f, 1.3f, 100, 80);
		Add("SetMoreGames", "settings", 0.5f, -0.3f, 240, 80);
		Add("SetSoundOn", "settings", 0.35f, 1.3f, 120, 100);
		Add("SetFB", "settings", 0.65f, 1.3f, 120, 100);

		Add("Slvlbox", "MenuPage", 0.5f, 0.5f, 1280, 720, 0, "bg");
		Add("SlvlTitle", "MenuPage", 0.5f, 0.9f, 300, 60, 0);
		Add("SlvlHome", "MenuPage", 0.08f, 1.3f, 100, 80);
		Add("unlckalllvls", "MenuPage", 0.69f, 1.35f, 200, 80);
		Add("Levels", "MenuPage", 0, 1.5f);
		// The levels form two rows of five. Level 7 gets x 0.2 + 0.15 × (6 mod 5) = 0.35 and y
		// -0.12, so inside Levels at y 1.5 it starts at 1.38, above the screen. Only level 1
		// starts opaque; the rest start at alpha 0.3.
		for (int i = 1; i <= 10; i++) Add("level" + i, "Levels", 0.2f + 0.15f * ((i - 1) % 5), i <= 5 ? 0.12f : -0.12f, 120, 120, i == 1 ? 1 : 0.3f);

		Add("UGBox", "MenuPage", 0.5f, 0.5f, 1280, 720, 0, "bg");
		Add("UGTitle", "MenuPage", 0.5f, 0.9f, 300, 60, 0);
		Add("UGScore", "MenuPage", 0.5f, 0.8f, 200, 50, 0);
		Add("UGHome", "MenuPage", 0.08f, 1.3f, 100, 80);
		Add("unlckallguns", "MenuPage", -0.5f, 0.64f, 160, 80);
		Add("MoneyObj", "MenuPage", -0.5f, 0.8f);
		// This is the only object with a GUIText; the tests read the shown money and its font size
		// from it.
		Add("MoneyTxt", "MoneyObj", 0, 0).AddComponent<GUIText>();
		Add("GunBtns", "MenuPage", 0, -0.3f);
		// GunBtn i gets x 0.2 + 0.3 × (i − 1), so GunBtn4 and GunBtn5 start past the right edge at
		// 1.1 and 1.4.
		for (int i = 1; i <= 5; i++) Add("GunBtn" + i, "GunBtns", 0.2f + 0.3f * (i - 1), 0, 200, 100);
		Add("UGPrew", "MenuPage", 0.05f, -0.3f, 80, 80);
		Add("UGNext", "MenuPage", 0.95f, -0.3f, 80, 80);
		Add("UGGuns", "MenuPage", 1, 0);
		for (int i = 1; i <= 5; i++) {
			// Gun i sits at i − 0.5 in a strip placed at x 1, one screen width per gun, so putting
			// the strip at 1 − i brings gun i to 0.5. Gun 1 gets no lock, price or buy button.
			Add("Gun" + i, "UGGuns", i - 0.5f, 0.62f, 360, 160);
			if (i == 1) continue;
			Add("Gun" + i + "Lock", "Gun" + i, 0, 0, 100, 100);
			Add("Gun" + i + "Cost", "Gun" + i, 0.3f, 0.1f, 140, 40);
			Add("Gun" + i + "BuyBtn", "Gun" + i, 0.3f, 0, 140, 70);
		}
		Add("UGCashBtns", "MenuPage", -0.5f, 0.12f);
		Add("UGFreeCash", "UGCashBtns", 0.3f, 0, 200, 70);

		Add("FCbox", "MenuPage", 0.5f, 0.5f, 1280, 720, 0, "bg");
		Add("FCLike", "MenuPage", 0.2f, 0.55f, 200, 60, 0);
		Add("FCShare", "MenuPage", 0.5f, 0.55f, 200, 60, 0);
		Add("FCDownload", "MenuPage", 0.8f, 0.55f, 200, 60, 0);
		Add("FCShareBtns", "MenuPage", 0, -1);
		Add("FCLikeBtn", "FCShareBtns", 0.2f, 0, 240, 90);
		Add("FCShareBtn", "FCShareBtns", 0.5f, 0, 240, 90);
		Add("FCDownloadBtn", "FCShareBtns", 0.8f, 0, 240, 90);
		Add("FCBackBtn", "FCShareBtns", 0.08f, 0.55f, 100, 80);

		Add("LTbox", "MenuPage", 0.5f, 0.5f, 1280, 720, 0, "bg");
		// Ten invisible boxes overlap at the same spot, one per level; the tests expect the chosen
		// level's box to reach alpha 1.
		for (int i = 1; i <= 10; i++) Add("LTbox" + i, "MenuPage", 0.5f, 0.6f, 600, 300, 0);
		Add("LTPlay", "MenuPage", 1.5f, 0.2f, 240, 90);

		// AddComponent calls Awake at once, so each of these sets its static instance before
		// MenuPage is attached.
		new GameObject("NativeAlertExample").AddComponent<NativeAlertExample>();
		new GameObject("DaldaLorInApps").AddComponent<DaldaLorInApps>();
		new GameObject("DaldaLorAdsManager").AddComponent<DaldaLorAdsManager>();

		// The public fields are set from the objects of the same name, as the scene file does.
		MenuPage page = root.AddComponent<MenuPage>();
		// Only public instance fields are filled, so static fields keep their values. A field with
		// no active object of that name keeps its default.
		foreach (FieldInfo field in typeof(MenuPage).GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			GameObject o = GameObject.Find(field.Name);
			if (o == null) continue;
			// For a marker without a texture this stores null.
			if (field.FieldType == typeof(GUITexture)) field.SetValue(page, o.guiTexture);
			else if (field.FieldType == typeof(Camera)) field.SetValue(page, o.GetComponent<Camera>());
			else field.SetValue(page, o);
		}
		// Nothing has run yet: the caller must run frames, and each Start then sees the filled
		// fields.
		return page;
	}

	/// <summary>
	/// The parent must already exist and be active, since GameObject.Find skips inactive objects
	/// and a missing parent throws on .transform. A width of 0 means a marker with a position only.
	/// </summary>
	static GameObject Add (string name, string parent, float x, float y, float width = 0, float height = 0, float alpha = 1, string tag = "Untagged") {
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.parent = GameObject.Find(parent).transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		if (width > 0) {
			GUITexture texture = o.AddComponent<GUITexture>();
			// The inset begins at the position rather than centred on it; the tests expect it
			// centred and scaled to the screen width once frames have run.
			texture.pixelInset = new Rect(0, 0, width, height);
			texture.color = new Color(0.5f, 0.5f, 0.5f, alpha);
		}
		return o;
	}

	/// <summary>
	/// Clicks the centre of the named object, or the pixels "x y", then runs two seconds of
	/// frames. When the Loading scene is asked for, it is loaded and names the level it loads.
	/// </summary>
	public static string Click (string line) {
		// Exactly two numbers mean pixels from the bottom left, pressed as given with no bounds
		// check; any other text is taken as a name.
		string[] pixels = line.Split(' ');
		float x, y;
		if (pixels.Length != 2 || !float.TryParse(pixels[0], out x) || !float.TryParse(pixels[1], out y)) {
			GameObject o = GameObject.Find(line);
			if (o == null || o.guiTexture == null) return "no button named " + line;
			// The centre of the texture's screen rectangle is pressed. An object still at y 1.3 on
			// a 720-high screen has its centre above 936 and is refused.
			Rect r = o.guiTexture.GetScreenRect();
			x = r.x + r.width / 2;
			y = r.y + r.height / 2;
			if (x < 0 || x >= Screen.width || y < 0 || y >= Screen.height) return line + " is off the screen";
		}
		// Only the first frame sees the press, since each frame clears it; the remaining frames
		// let tweens and Invokes finish.
		Engine.Press(x, y);
		Engine.Run(2);
		// Clear removes the menu and sets askedLevel to null. One frame then runs the new Loading
		// behaviour's Start, which asks for Loading.levelName, so the reply names that level, such
		// as level3.
		if (Application.askedLevel == "Loading") {
			Engine.Clear();
			new GameObject("Loading").AddComponent<Loading>();
			Engine.Frame();
			return "Loading scene loaded " + Application.askedLevel;
		}
		// Math.Round takes the float as a double and rounds halves to the even neighbour.
		return "clicked " + Math.Round(x) + " " + Math.Round(y);
	}
}
