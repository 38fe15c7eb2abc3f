/*
 * Runs the menu in the scene that MenuScene builds and checks what a player would see: which
 * objects are on screen, their alpha, the saved prefs and the lines printed. The constructor wipes
 * the prefs file and the static counters and captures Console output, so each test starts like a
 * first run and Count can search everything printed. Start loads a 1280x720 scene and runs two
 * seconds of frames. Click presses named objects in order and requires each press to land.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// MenuPage keeps static state and PlayerPrefs lives in a file, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the menu does, driven as a player would in the example's scene, then the rules that it
/// rests on. Each test starts with no saved prefs and the statics as a first run has them.
/// </summary>
public class MenuTests {
	/// <summary>
	/// Collects every Console line of one test, including Debug.Log output and alerts.
	/// </summary>
	StringWriter output = new StringWriter();

	public MenuTests () {
		// File.Delete does nothing when the file is missing, so the first test needs no file.
		File.Delete(PlayerPrefs.path);
		// MenuPage's statics outlive Engine.Clear, so they are put back here to the values a first
		// run has, with gun 1 alone owned.
		MenuPage.fromSelectLevel = false;
		MenuPage.currentLevel = 1;
		MenuPage.Guncount = 0;
		MenuPage.UnlockAllGuns = new bool[5]{true,false,false,false,false};
		NativeAlertExample.noadsshowtimes = 0;
		NativeAlertExample.levelshowtimes = 0;
		NativeAlertExample.gunsshowtimes = 0;
		Console.SetOut(output);
	}

	/// <summary>
	/// Load runs no frames; the two seconds let Start and the opening slides finish before anything
	/// is clicked.
	/// </summary>
	static void Start () {
		MenuScene.Load(1280, 720);
		Engine.Run(2);
	}

	/// <summary>
	/// Fails on a missing, inactive, texture-less or off-screen object, since Click then answers
	/// something other than "clicked".
	/// </summary>
	static void Click (params string[] names) {
		foreach (string name in names) Assert.StartsWith("clicked", MenuScene.Click(name));
	}

	/// <summary>
	/// Stricter than Click: the whole rectangle must lie inside the screen, not just its centre.
	/// </summary>
	static bool OnScreen (string name) {
		Rect r = GameObject.Find(name).guiTexture.GetScreenRect();
		return r.x >= 0 && r.x + r.width <= Screen.width && r.y >= 0 && r.y + r.height <= Screen.height;
	}

	static float Alpha (string name) {
		return GameObject.Find(name).guiTexture.color.a;
	}

	/// <summary>
	/// Splitting on the text gives one more piece than there are occurrences; output without it
	/// gives one piece, so 0.
	/// </summary>
	int Count (string text) {
		return output.ToString().Split(text).Length - 1;
	}

	/// <summary>
	/// With 3 levels unlocked, level3 is opaque and level4 stays at 0.3. Guns 2 and 5 had no key
	/// and are saved as "false", while owned gun 3 loses its lock, price and buy button. 1280 / 35
	/// is integer division, giving 36.
	/// </summary>
	[Fact]
	public void StartShowsSavedMoneyGunsAndLevelsThenTheMainMenu () {
		PlayerPrefs.SetInt(gameEnum.totmoney, 5000);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		PlayerPrefs.SetString(gameEnum.GunNumber3, "true");
		Start();
		GUIText money = GameObject.Find("MoneyTxt").guiText;
		Assert.Equal("5000", money.text);
		Assert.Equal(1280 / 35, money.fontSize);
		Assert.Null(GameObject.Find("Gun3Lock"));
		Assert.Null(GameObject.Find("Gun3Cost"));
		Assert.Null(GameObject.Find("Gun3BuyBtn"));
		Assert.NotNull(GameObject.Find("Gun2BuyBtn"));
		Assert.Equal(1, Alpha("level3"));
		Assert.Equal(0.3f, Alpha("level4"));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.GunNumber2));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.GunNumber3));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.GunNumber5));
		Assert.True(OnScreen("MenuPlay"));
		Assert.True(OnScreen("MenuLeaderBoard"));
		Assert.False(OnScreen("SlvlHome"));
	}

	/// <summary>
	/// Each panel is checked by one object that must show and one that must hide, and each home
	/// button returns to the main menu before the next panel opens.
	/// </summary>
	[Fact]
	public void MainMenuButtonsOpenTheirPanelsAndHomeButtonsComeBack () {
		Start();
		Click("MenuPlay");
		Assert.True(OnScreen("SlvlHome"));
		Assert.False(OnScreen("MenuPlay"));
		Click("SlvlHome", "MenuSet");
		Assert.True(OnScreen("SetFB"));
		Assert.False(OnScreen("MenuPlay"));
		Click("SetHome", "MenuUpg");
		Assert.True(OnScreen("Gun1"));
		Assert.False(OnScreen("SetFB"));
		Click("UGHome");
		Assert.True(OnScreen("MenuPlay"));
		Assert.False(OnScreen("Gun1"));
	}

	/// <summary>
	/// Choosing an unlocked level stores it in currentLevel and slides gun select in.
	/// </summary>
	[Fact]
	public void AnUnlockedLevelOpensGunSelect () {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		Start();
		Click("MenuPlay", "level2");
		Assert.Equal(2, MenuPage.currentLevel);
		Assert.True(OnScreen("Gun1"));
		Assert.False(OnScreen("level2"));
	}

	/// <summary>
	/// UGNext disappears from Find on the last page and UGPrew on the first, while the gun buttons
	/// pick a gun directly.
	/// </summary>
	[Fact]
	public void GunSelectPagesSlidesToAGunAndOpensFreeCash () {
		Start();
		Click("MenuUpg", "UGNext");
		Assert.True(OnScreen("GunBtn5"));
		Assert.False(OnScreen("GunBtn1"));
		Assert.Null(GameObject.Find("UGNext"));
		Click("GunBtn4");
		Assert.True(OnScreen("Gun4"));
		Assert.False(OnScreen("Gun1"));
		Click("UGPrew", "GunBtn1");
		Assert.True(OnScreen("Gun1"));
		Assert.Null(GameObject.Find("UGPrew"));
		Click("UGFreeCash");
		Assert.True(OnScreen("FCDownloadBtn"));
		Assert.False(OnScreen("Gun1"));
		Click("FCBackBtn");
		Assert.True(OnScreen("Gun1"));
		Assert.False(OnScreen("FCDownloadBtn"));
	}

	/// <summary>
	/// The prices follow from the money: 20000 − 15500 gives 4500 for gun 2, and 15500 − 6000 gives
	/// 9500 for gun 3. Both the saved total and the shown text change.
	/// </summary>
	[Fact]
	public void BuyingAGunTakesAndSavesItsPrice () {
		PlayerPrefs.SetInt(gameEnum.totmoney, 20000);
		Start();
		Click("MenuUpg", "GunBtn2", "Gun2BuyBtn");
		Assert.Equal(15500, PlayerPrefs.GetInt(gameEnum.totmoney));
		Assert.Equal("15500", GameObject.Find("MoneyTxt").guiText.text);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.GunNumber2));
		Assert.Null(GameObject.Find("Gun2Lock"));
		Assert.Null(GameObject.Find("Gun2BuyBtn"));
		Click("GunBtn3", "Gun3BuyBtn");
		Assert.Equal(6000, PlayerPrefs.GetInt(gameEnum.totmoney));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.GunNumber3));
		Assert.Null(GameObject.Find("Gun3Cost"));
	}

	/// <summary>
	/// Guncount counts from zero, so gun 2 gives 1; only the chosen level's LTbox becomes opaque.
	/// </summary>
	[Fact]
	public void ChoosingAGunOpensTheLevelTargetAndPlayLoadsTheLevel () {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		PlayerPrefs.SetString(gameEnum.GunNumber2, "true");
		Start();
		Click("MenuPlay", "level3", "GunBtn2", "Gun2");
		Assert.Equal(1, MenuPage.Guncount);
		Assert.Equal(1, Alpha("LTbox3"));
		Assert.Equal(0, Alpha("LTbox1"));
		Assert.True(OnScreen("LTPlay"));
		Assert.Equal("Loading scene loaded level3", MenuScene.Click("LTPlay"));
		Assert.Equal("level3", Loading.levelName);
		// Back in the menu, gun 1 takes the place of the gun of the last level.
		Start();
		Click("MenuPlay", "level1", "Gun1");
		Assert.Equal(0, MenuPage.Guncount);
	}

	/// <summary>
	/// The counts show which button asks for which product. Both noads and FCLikeBtn ask for noads,
	/// and unlckallguns and FCShareBtn ask for unlockallguns. unlckalllvls asks for
	/// unlockalllevels, and FCDownloadBtn asks for unlockgunsandlevels.
	/// </summary>
	[Fact]
	public void StoreOffersAskTheBillingPlugInForTheirProduct () {
		Start();
		Click("noads", "MenuPlay", "unlckalllvls", "SlvlHome", "MenuUpg", "unlckallguns", "UGFreeCash", "FCLikeBtn", "FCShareBtn", "FCDownloadBtn");
		Assert.Contains("purchaseProduct noads: not paid for\n", output.ToString());
		Assert.Equal(2, Count("purchaseProduct noads"));
		Assert.Equal(1, Count("purchaseProduct unlockalllevels"));
		Assert.Equal(2, Count("purchaseProduct unlockallguns"));
		Assert.Equal(1, Count("purchaseProduct unlockgunsandlevels"));
	}

	/// <summary>
	/// The five links to the publisher's games come from the four moreGame buttons and
	/// SetMoreGames; rateus alone opens the game's own store page.
	/// </summary>
	[Fact]
	public void LinksOpenTheStorePageAndThePublishersGames () {
		Start();
		Click("rateus", "moreGame1Gui", "moreGame2Gui", "moreGame3Gui", "moreGame4Gui", "MenuSet", "SetMoreGames");
		Assert.Equal(1, Count("OpenURL market://details?id=com.thegame.realhuntersim"));
		Assert.Equal(5, Count("OpenURL market://search?q=pub:The Game Company"));
	}

	[Fact]
	public void ShareOpensTheSharePageOfTheGame () {
		Start();
		Click("MenuSet", "SetFB");
		Assert.Contains("OpenURL https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.thegame.realhuntersim", output.ToString());
	}

	[Fact]
	public void AchievementsAndLeaderboardOpenTheirScreens () {
		Start();
		Click("MenuAchivments", "MenuLeaderBoard");
		Assert.Equal(1, Count("Social: achievements screen"));
		Assert.Equal(1, Count("Social: leaderboard screen"));
	}

	/// <summary>
	/// The flag makes the start open level select instead of the main menu, and the start clears
	/// it.
	/// </summary>
	[Fact]
	public void FromSelectLevelOpensLevelSelectOnce () {
		MenuPage.fromSelectLevel = true;
		Start();
		Assert.False(MenuPage.fromSelectLevel);
		Assert.True(OnScreen("SlvlHome"));
		Assert.False(OnScreen("MenuPlay"));
	}

	/// <summary>
	/// Level 3 is beyond the 2 unlocked, so currentLevel stays 1 and level select stays open.
	/// Unbought gun 2 stays on screen without opening the level target.
	/// </summary>
	[Fact]
	public void LockedLevelsAndUnboughtGunsCannotBeChosen () {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		Start();
		Click("MenuPlay", "level3");
		Assert.Equal(1, MenuPage.currentLevel);
		Assert.True(OnScreen("SlvlHome"));
		Click("level1", "GunBtn2", "Gun2");
		Assert.True(OnScreen("Gun2"));
		Assert.False(OnScreen("LTPlay"));
	}

	/// <summary>
	/// 4000 is below gun 2's 4500 and gun 3's 9500, so neither the saved money nor the owned flags
	/// change, and the buy button stays.
	/// </summary>
	[Fact]
	public void TooLittleMoneyBuysNothing () {
		PlayerPrefs.SetInt(gameEnum.totmoney, 4000);
		Start();
		Click("MenuUpg", "GunBtn2", "Gun2BuyBtn", "GunBtn3", "Gun3BuyBtn");
		Assert.Equal(4000, PlayerPrefs.GetInt(gameEnum.totmoney));
		Assert.Equal("4000", GameObject.Find("MoneyTxt").guiText.text);
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.GunNumber2));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.GunNumber3));
		Assert.NotNull(GameObject.Find("Gun3BuyBtn"));
	}

	/// <summary>
	/// With every gun owned, FCShareBtn asks for nothing. The guns-and-levels offer still works
	/// with 9 levels unlocked and stops at 10, while FCLikeBtn's noads offer goes on.
	/// </summary>
	[Fact]
	public void OffersTurnOffOnceEverythingIsOwned () {
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetString("GunNumber" + i, "true");
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 9);
		Start();
		Click("MenuUpg", "UGFreeCash", "FCShareBtn", "FCDownloadBtn");
		Assert.Equal(0, Count("purchaseProduct unlockallguns"));
		Assert.Equal(1, Count("purchaseProduct unlockgunsandlevels"));
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
		Start();
		Click("MenuUpg", "UGFreeCash", "FCDownloadBtn", "FCLikeBtn");
		Assert.Equal(1, Count("purchaseProduct unlockgunsandlevels"));
		Assert.Equal(1, Count("purchaseProduct noads"));
	}

	/// <summary>
	/// After two starts, the second with the instance cleared after Load, the counter reads 4 and
	/// no alert has shown. The third start shows the alert and resets the counter to 0.
	/// </summary>
	[Fact]
	public void NoAdsAlertShowsEveryFifthStartWhenTheAlertObjectExists () {
		NativeAlertExample.noadsshowtimes = 3;
		Start();
		Assert.Equal(0, Count("Alert: No Ads"));
		MenuScene.Load(1280, 720);
		NativeAlertExample.instance = null;
		Engine.Run(2);
		Assert.Equal(4, NativeAlertExample.noadsshowtimes);
		Start();
		Assert.Equal(1, Count("Alert: No Ads"));
		Assert.Equal(0, NativeAlertExample.noadsshowtimes);
	}

	/// <summary>
	/// Three openings of level select show no levels offer, while the fourth group of clicks shows
	/// one. The third opening of gun select, counting the one by level1, shows the guns offer and
	/// resets its counter.
	/// </summary>
	[Fact]
	public void AlertsShowEveryFourthLevelSelectAndEveryThirdGunSelect () {
		Start();
		Click("MenuPlay", "SlvlHome", "MenuPlay", "SlvlHome", "MenuPlay", "SlvlHome");
		Assert.Equal(0, Count("Alert: All Levels"));
		Click("MenuPlay", "level1", "UGHome", "MenuUpg");
		Assert.Equal(1, Count("Alert: All Levels"));
		Assert.Equal(0, Count("Alert: All Guns"));
		Click("UGHome", "MenuUpg");
		Assert.Equal(1, Count("Alert: All Guns"));
		Assert.Equal(0, NativeAlertExample.gunsshowtimes);
	}

	/// <summary>
	/// The inset is replaced before any frame, so the first frames scale it by 1920 / 1280 = 1.5.
	/// 256 × 128 becomes 384 × 192, shifted by half its size to centre on the position, and the
	/// font size is 1920 / 35 = 54.
	/// </summary>
	[Fact]
	public void TexturesAreSizedForTheScreenWidth () {
		MenuScene.Load(1920, 1080);
		GameObject.Find("MenuPlay").guiTexture.pixelInset = new Rect(0, 0, 256, 128);
		Engine.Run(2);
		Rect button = GameObject.Find("MenuPlay").guiTexture.pixelInset;
		Assert.Equal(new Rect(-192, -96, 384, 192), button);
		Assert.Equal(new Rect(-960, -540, 1920, 1080), GameObject.Find("Setbox").guiTexture.pixelInset);
		Assert.Equal(1920 / 35, GameObject.Find("MoneyTxt").guiText.fontSize);
	}
}
