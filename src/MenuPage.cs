/*
 * Runs a menu scene built from GUITexture panels that slide and fade with iTween: a main menu,
 * settings, level select, gun shop, free-cash and level-target panels. Update passes each
 * mouse-down position to clickcontrol, which hit-tests scene objects looked up by name and calls
 * In/Out method pairs to swap one panel for the next. Progress lives in PlayerPrefs: the unlocked
 * level count, a "true"/"false" string per gun, and total money. Static fields carry the chosen
 * level and gun beyond this object. Start must run first, because it caches object references,
 * seeds missing gun keys, applies unlock visuals and rescales every texture to the screen width.
 */
using UnityEngine;
using System;


public class MenuPage : MonoBehaviour {
	public GameObject menu;
	public GameObject settings;
	
	
	
	
	

	
	 /// <summary>
	 /// Start resets this to 1, and a tapped level button sets it to that level's number.
	 /// levelTargetIn and levelTargetOut use it to pick the matching LTbox, and LTPlay uses it to
	 /// build the scene name, so level 7 becomes "level7".
	 /// </summary>
	 public static int currentLevel=1;
	 /// <summary>
	 /// One-shot flag. Start reads it to open level select instead of the main menu, then clears it
	 /// so the next start opens the main menu again.
	 /// </summary>
	 public static bool fromSelectLevel;

	
	
	GUITexture[] menutextures;
	GUITexture[] setingtexturs;
	/// <summary>
	/// Every GUITexture under this object. resolutionIndependent walks this array to resize each
	/// texture for the current screen.
	/// </summary>
	GUITexture[] allscreens;
	
	
	
	/// <summary>
	/// Anchor objects found by name in Start. Their y positions are the on-screen and off-screen
	/// targets for the footer buttons in menuin and menuout.
	/// </summary>
	GameObject menufootmain;
	GameObject menufootdown;
	
	public GameObject setingcamposs;
	public GameObject menucamposs;
	private Vector3 menucamrotate = new Vector3(3.271317f,41.04927f,0.2318726f);
	
	/// <summary>
	/// Page buttons of the gun shop. SelectGunIn and the click handlers keep just one of the two
	/// active, and each click branch also checks that its button is active.
	/// </summary>
	GameObject ugPrewBtn;
	GameObject ugNextBtn;
	
	
	
	/// <summary>
	/// Each Main/Right, Btnmain/Btndown or main/top pair is an inspector-assigned anchor. Only its
	/// position is read: one value gives the on-screen coordinate a panel tweens to, the other the
	/// off-screen coordinate it leaves to.
	/// </summary>
	public GameObject menuBtnmain;
	public GameObject menuBtndown;
	
	public GameObject menuTopmain;
	public GameObject menuToptop;
	
	public GameObject settingsbuttonmain;
	public GameObject settingsbuttonright;
	
	public GameObject setSocialBtnMain;
	public GameObject setSocialBtntop;

	
	public GameObject slvlBtnMain;
	public GameObject slvlBtntop;
	
	public GameObject ugBtnMainPos;
	public GameObject ugBtnRightPos;
	
	public GameObject ugGunBtnMainPos;
	public GameObject ugGunBtnRightPos;
	
	public GameObject gunMainPos;
	public GameObject gunRightPos;
	
	public GameObject stoBuyBtnMainPos;
	public GameObject stoBuyBtnRightPos;
	
	public GameObject LTBtnMainPos;
	public GameObject LTBtnRightPos;

	

	
	/// <summary>
	/// Scratch values. buttoncalculations writes them for one texture, and resolutionIndependent
	/// reads them right away, so they hold nothing between textures.
	/// </summary>
	float	aspectRatio;
	float scaledWidth;
	float widthDivisor;
	float heightDivisor;
	
	
	
	
	bool menuactive;
	bool setingactive;
	

	bool gunMoving;
	
	public static int GununlockCount;
	
	/// <summary>
	/// Slot 0–4 of the gun last chosen in the shop. It is static, so the value outlasts this
	/// object.
	/// </summary>
	public static int Guncount = 0;
	public static int TotalScore = 0;
	/// <summary>
	/// In-memory copy of the PlayerPrefs money total. Start loads it, and each purchase writes the
	/// new total back and reloads it.
	/// </summary>
	public static int Money = 0;
	/// <summary>
	/// Per-gun unlock flags indexed by slot. Slot 0 (gun 1) starts true. Choosing or buying a gun
	/// sets its slot. Purchases of guns 3–5 are gated on slots 2–4, while the gun 2 purchase checks
	/// its PlayerPrefs string instead.
	/// </summary>
	public static bool[] UnlockAllGuns = new bool[5]{true,false,false,false,false};
	
	/// <summary>
	/// Lock overlay, price label and buy button for guns 2–5. They are hidden once the gun is
	/// owned, and a hidden buy button also stops responding because its click check requires
	/// activeInHierarchy.
	/// </summary>
	GameObject gunLock2,gunLock3,gunLock4,gunLock5;
	GameObject gunCost2,gunCost3,gunCost4,gunCost5;
	GameObject buyBtn2,buyBtn3,buyBtn4,buyBtn5;
	
	
	 /// <summary>
	 /// Price by gun slot, where slot 0 is the free first gun. Example: with 10000 money, buying
	 /// gun 3 (slot 2, 9500) leaves 500.
	 /// </summary>
	 int[] GunCost = new int[5]{0,4500,9500,13500,18000};

	/// <summary>
	/// Store and purchase buttons. Start finds them, Update hit-tests them, and the menu, level and
	/// gun panel methods move them on and off screen.
	/// </summary>
	GameObject noads,rateus,unlckalllvls,unlckallguns;

	
	public static int lvlScore,TimeScore,HeadScore;
	
	/// <summary>
	/// Label showing Money. Start sets its font size to Screen.width/35 with integer division, so a
	/// 1920-wide screen gets size 54.
	/// </summary>
	GUIText moneyTxt;
	public Camera cam;

	void Start () {
		// Only when the alert helper's instance exists: each menu start bumps its counter, and on
		// the fifth start the no-ads alert is shown and the counter returns to 0.
		if(NativeAlertExample.instance){
			NativeAlertExample.noadsshowtimes ++ ;
			if(NativeAlertExample.noadsshowtimes>=5){
				NativeAlertExample.noadsShowAlert();
				NativeAlertExample.noadsshowtimes = 0;
			}
		}

		// Runs before any click can arrive, because clickcontrol uses the unlock flags it sets to
		// gate the free-cash purchase buttons.
		checkLocks();
		Debug.Log("game started");
		// Static counter of how many times this menu has started. It survives scene reloads.
		showedtimes ++;
		currentLevel=1;																			
		// Collects the child textures of the menu and settings roots and of this object. Only
		// allscreens feeds the resizing pass.
		menutextures = menu.transform.GetComponentsInChildren<GUITexture>();
		setingtexturs = settings.transform.GetComponentsInChildren<GUITexture>();
		allscreens = gameObject.transform.GetComponentsInChildren<GUITexture>();

		
		
		// GameObject.Find only returns active objects. Every name resolved here must exist and be
		// active when Start runs, or the later SetActive, guiTexture or transform reads on these
		// fields throw.
		menufootmain = GameObject.Find("Menufootmainposs");
		menufootdown = GameObject.Find("Menufootdownposs");
		
		ugPrewBtn = GameObject.Find("UGPrew");
		ugNextBtn = GameObject.Find("UGNext");

		noads = GameObject.Find("noads");
		rateus = GameObject.Find("rateus");
		unlckallguns = GameObject.Find("unlckallguns");
		unlckalllvls = GameObject.Find("unlckalllvls");
		
		
		
		gunLock2 = GameObject.Find("Gun2Lock");
		gunLock3 = GameObject.Find("Gun3Lock");
		gunLock4 = GameObject.Find("Gun4Lock");
		gunLock5 = GameObject.Find("Gun5Lock");
		
		gunCost2 = GameObject.Find("Gun2Cost");
		gunCost3 = GameObject.Find("Gun3Cost");
		gunCost4 = GameObject.Find("Gun4Cost");
		gunCost5 = GameObject.Find("Gun5Cost");
		
		buyBtn2 = GameObject.Find("Gun2BuyBtn");
		buyBtn3 = GameObject.Find("Gun3BuyBtn");
		buyBtn4 = GameObject.Find("Gun4BuyBtn");
		buyBtn5 = GameObject.Find("Gun5BuyBtn");
		
		// A flag set before this scene loads reopens level select directly. Otherwise the main
		// menu animates in.
		if(fromSelectLevel){
			fromSelectLevel=false;
			SelectLvlIn();

		}else
			menuin();

		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install no level button
		// brightens. Each button up to the unlocked count fades to full alpha. Example: a count of
		// 4 brightens level2 through level4, and level1 keeps its authored look.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2){
			iTween.FadeTo(GameObject.Find("level2").gameObject, iTween.Hash("alpha" ,1));
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3){
			iTween.FadeTo(GameObject.Find("level3").gameObject, iTween.Hash("alpha" ,1));
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4){
			iTween.FadeTo(GameObject.Find("level4").gameObject, iTween.Hash("alpha" ,1));
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5){
			iTween.FadeTo(GameObject.Find("level5").gameObject, iTween.Hash("alpha" ,1));
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6){
			iTween.FadeTo(GameObject.Find("level6").gameObject, iTween.Hash("alpha" ,1));
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7){
			iTween.FadeTo(GameObject.Find("level7").gameObject, iTween.Hash("alpha" ,1));
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8){
			iTween.FadeTo(GameObject.Find("level8").gameObject, iTween.Hash("alpha" ,1));
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9){
			iTween.FadeTo(GameObject.Find("level9").gameObject, iTween.Hash("alpha" ,1));
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10){
			iTween.FadeTo(GameObject.Find("level10").gameObject, iTween.Hash("alpha" ,1));
		}

		// Missing keys for guns 2–5 are seeded with "false". The gun 2 purchase requires its
		// string to equal "false", and GetString on a missing key returns an empty string, which
		// would block that purchase.
		if(!PlayerPrefs.HasKey(gameEnum.GunNumber2)) {
			PlayerPrefs.SetString(gameEnum.GunNumber2,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.GunNumber3)) {
			PlayerPrefs.SetString(gameEnum.GunNumber3,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.GunNumber4)) {
			PlayerPrefs.SetString(gameEnum.GunNumber4,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.GunNumber5)) {
			PlayerPrefs.SetString(gameEnum.GunNumber5,"false");
		}
		// Gun 1's key is only written when gun 1 is chosen, so on a fresh install this check does
		// not pass.
		if (PlayerPrefs.GetString(gameEnum.GunNumber1) == "true") {
		
			UnlockAllGuns[0]=true;
		}
		// For each owned gun, the lock, price and buy button are hidden. That also removes its buy
		// button from the click checks.
		if (PlayerPrefs.GetString(gameEnum.GunNumber2) == "true") {
			
			gunLock2.SetActive(false);
			gunCost2.SetActive(false);
			buyBtn2.SetActive(false);
		}
		if (PlayerPrefs.GetString(gameEnum.GunNumber3) == "true") {
			
			gunLock3.SetActive(false);
			gunCost3.SetActive(false);
			buyBtn3.SetActive(false);
		}
		if (PlayerPrefs.GetString(gameEnum.GunNumber4) == "true") {
			
			gunLock4.SetActive(false);
			gunCost4.SetActive(false);
			buyBtn4.SetActive(false);
		}
		if (PlayerPrefs.GetString(gameEnum.GunNumber5) == "true") {
			
			gunLock5.SetActive(false);
			gunCost5.SetActive(false);
			buyBtn5.SetActive(false);
		}
		
		// The saved money total is loaded, or 0 if none is stored, and shown in the label below.
		Money = PlayerPrefs.GetInt(gameEnum.totmoney); 

		moneyTxt = GameObject.Find("MoneyTxt").guiText;
		moneyTxt.fontSize=Screen.width/35;
		moneyTxt.text=""+Money;
		
		// Runs after every object is found and positioned, so each texture's authored pixelInset
		// is rescaled once for this screen.
		resolutionIndependent();
		
		// Time.timeScale persists across scene loads. Setting it to 1 keeps time-scaled tweens at
		// normal speed even if an earlier scene changed it.
		Time.timeScale =1;
	}
	

	

	
	/// <summary>
	/// Acts only on the frame the primary button goes down. clickcontrol handles the panel buttons
	/// first, then the store, rate and purchase buttons are tested. Each test is a separate if, so
	/// overlapping rects would all fire on one tap.
	/// </summary>
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			
			clickcontrol(Input.mousePosition);
			
			// GetScreenRect and Input.mousePosition both use screen pixels with the origin at the
			// bottom left, so the position is tested as is.
			if (moreGame1Gui.guiTexture.GetScreenRect().Contains(Input.mousePosition)) {
				if (Input.GetMouseButtonDown(0) ) {
					print("MG");
					
					Application.OpenURL("market://search?q=pub:The Game Company");
				}
			}
			if (moreGame2Gui.guiTexture.GetScreenRect().Contains(Input.mousePosition)) {
				if (Input.GetMouseButtonDown(0) ) {
					print("MG");
					Application.OpenURL("market://search?q=pub:The Game Company");
				}
			}
			
			
			// Starts a Google Play billing purchase for the SKU at index 1 of the in-app SKU list.
			// The buttons below use index 3 for levels and 0 for no-ads. Granting the result is
			// not done in this method.
			if (unlckallguns.guiTexture.GetScreenRect().Contains(Input.mousePosition) && Input.GetMouseButtonDown(0)) {
				print("unlckallguns");
				GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[1]);
			}
			if (unlckalllvls.guiTexture.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0)) {
				print("unlckalllvls");
				GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[3]);
			}
			
			if (noads.guiTexture.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0)) {
				print("noads");
				GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[0]);
			}
			// Opens the store page for the app.
			if (rateus.guiTexture.GetScreenRect().Contains(Input.mousePosition)&& Input.GetMouseButtonDown(0)) {
				print("rateus");
				Application.OpenURL("market://details?id=com.thegame.realhuntersim");
			}
			
			if (moreGame3Gui.guiTexture.GetScreenRect().Contains(Input.mousePosition)) {
				if (Input.GetMouseButtonDown(0) ) {
					print("MG");
					Application.OpenURL("market://search?q=pub:The Game Company");
				}
			}
			if (moreGame4Gui.guiTexture.GetScreenRect().Contains(Input.mousePosition)) {
				if (Input.GetMouseButtonDown(0) ) {
					print("MG");
					Application.OpenURL("market://search?q=pub:The Game Company");
				}
			}

			
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);

		}
	}

	public GUITexture moreGame1Gui,moreGame2Gui,moreGame3Gui,moreGame4Gui;

	/// <summary>
	/// Every button is a separate if that looks up its object by name on each tap, so each named
	/// object must stay active or Find returns null. Moving between panels calls one In and one Out
	/// method, and both start their tweens on the same frame. The incoming panel uses delays of
	/// about 0.5 s and the outgoing one 0.01 s, so the old panel clears first.
	/// </summary>
	void clickcontrol (Vector2 position)

	{
		// Play leads to level select, Settings to settings and Upgrade straight to the gun shop,
		// each hiding the main menu.
		if (		(GameObject.Find("MenuPlay").guiTexture.GetScreenRect ().Contains (position))) 
		{
			
		menuout();
		SelectLvlIn();
		}
		
		if (		(GameObject.Find("MenuSet").guiTexture.GetScreenRect ().Contains (position))) 
		{
			
		settingsin ();
		menuout ();
			
		}
		if (		(GameObject.Find("MenuUpg").guiTexture.GetScreenRect ().Contains (position))) 
		{
			

			SelectGunIn();
			menuout();
		}
		
		//secenekler
		if (		(GameObject.Find("SetFB").guiTexture.GetScreenRect ().Contains (position))) 
		{
			
			print("sh");

			DaldaLorAdsManager.Instance.Share();
			
		}
		if (		(GameObject.Find("MenuAchivments").guiTexture.GetScreenRect ().Contains (position))) 
		{
			// Opens the platform's achievements and leaderboard screens through Unity's Social
			// API.
			Social.ShowAchievementsUI();
		}
		if (		(GameObject.Find("MenuLeaderBoard").guiTexture.GetScreenRect ().Contains (position))) 
		{
			Social.ShowLeaderboardUI();
		}
		
		
		
		// settings
		
		
		
		if (		(GameObject.Find("SetHome").guiTexture.GetScreenRect ().Contains (position))) 
		{
			
			settingsout();
			menuin();
		}
		if (		(GameObject.Find("FCBackBtn").guiTexture.GetScreenRect ().Contains (position))) 
		{
			
			freeCashOut();
			SelectGunIn();
		}

		
		// select lvl
		
	
		if (		(GameObject.Find("SlvlHome").guiTexture.GetScreenRect ().Contains (position))) 
		{
			
			SelectLvlOut();
			menuin();
		}
		
		// Level 1 is always playable, and levels 2–10 also need the saved unlocked count to reach
		// their number. Example: with a count of 3, tapping level5 does nothing. A valid tap
		// stores the level and moves on to the gun shop.
		if(		(GameObject.Find("level1").guiTexture.GetScreenRect().Contains(position))   ) {
			currentLevel = 1;
			SelectGunIn();
			SelectLvlOut();
		}
		if( (	GameObject.Find("level2").guiTexture.GetScreenRect().Contains(position)) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2) {
			currentLevel = 2;
			
			SelectGunIn();
			SelectLvlOut();
		}
		if(		(GameObject.Find("level3").guiTexture.GetScreenRect().Contains(position))&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3) {
			currentLevel = 3;
			
			SelectGunIn();
			SelectLvlOut();
		}
		if(		(GameObject.Find("level4").guiTexture.GetScreenRect().Contains(position))&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4) {
			currentLevel = 4;
			
			SelectGunIn();
			SelectLvlOut();
		}
		if(		(GameObject.Find("level5").guiTexture.GetScreenRect().Contains(position))&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5) {
			currentLevel = 5;
			
			SelectGunIn();
			SelectLvlOut();
		}
		if(		(GameObject.Find("level6").guiTexture.GetScreenRect().Contains(position))&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6) {
			currentLevel = 6;
			
			SelectGunIn();
			SelectLvlOut();
		}
		if(		(GameObject.Find("level7").guiTexture.GetScreenRect().Contains(position))&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7) {
			currentLevel = 7;
			
			SelectGunIn();
			SelectLvlOut();
		}
		if(		(GameObject.Find("level8").guiTexture.GetScreenRect().Contains(position))&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8) {
			currentLevel = 8;
			
			SelectGunIn();
			SelectLvlOut();
		}
		if(		(GameObject.Find("level9").guiTexture.GetScreenRect().Contains(position))&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9) {
			currentLevel = 9;
			
			SelectGunIn();
			SelectLvlOut();
		}
		if(		(GameObject.Find("level10").guiTexture.GetScreenRect().Contains(position))&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10) {
			currentLevel = 10;
			
			SelectGunIn();
			SelectLvlOut();
		}
		
		
		
	
		
		// upg
		
		if (		(GameObject.Find("UGHome").guiTexture.GetScreenRect ().Contains (position))) 
		{
			
			SelectGunOut();
			menuin();
		}

		if (		(GameObject.Find("UGFreeCash").guiTexture.GetScreenRect ().Contains (position))) 
		{
			
			freeCashIn();
			SelectGunOut();
		}
		
		
		
		// Paging: the previous button slides the gun buttons back to the first-page anchor, and
		// the next button slides them to the right anchor. Each swaps which page button is
		// visible.
		if(		(ugPrewBtn.guiTexture.GetScreenRect().Contains(position))   &&ugPrewBtn.activeInHierarchy) {
			print("prew btn click event.......");
			ugNextBtn.SetActive(true);
			ugPrewBtn.SetActive(false);
			
			
			
			iTween.MoveTo(GameObject.Find("GunBtns").gameObject, iTween.Hash("x",ugGunBtnMainPos.transform.position.x,"time",1.0f,"delay",0.1,"easytype","easeOutQuart"));
			
			
			
		}
		
		
		if(	(ugNextBtn.guiTexture.GetScreenRect().Contains(position))    && ugNextBtn.activeInHierarchy) {
			print("next btn click event.......");
			ugPrewBtn.SetActive(true);
			ugNextBtn.SetActive(false);
			
			
			
			iTween.MoveTo(GameObject.Find("GunBtns").gameObject, iTween.Hash("x",ugGunBtnRightPos.transform.position.x,"time",1.0f,"delay",0.1,"easytype","easeOutQuart"));
			
			
			
			
		}
		// GunBtn n slides the UGGuns strip to x = -(n-1) in viewport units, where one unit is a
		// full screen width. GunBtn3 moves it to -2, putting the third gun in view.
		if(		(GameObject.Find("GunBtn1").guiTexture.GetScreenRect().Contains(position)) &&GameObject.Find("GunBtn1").activeInHierarchy ) {
			
			
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject, iTween.Hash("x",0,"time",1.0f,"delay",0.1,"easytype","easeOutQuart"));
			
		}
		if(		(GameObject.Find("GunBtn2").guiTexture.GetScreenRect().Contains(position))    &&GameObject.Find("GunBtn2").activeInHierarchy) {
			
			
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject, iTween.Hash("x",-1,"time",1.0f,"delay",0.1,"easytype","easeOutQuart"));
			
		}
		if(		(GameObject.Find("GunBtn3").guiTexture.GetScreenRect().Contains(position))   && GameObject.Find("GunBtn3").activeInHierarchy){
			
			
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject, iTween.Hash("x",-2,"time",1.0f,"delay",0.1,"easytype","easeOutQuart"));
			
		}
		if(		(GameObject.Find("GunBtn4").guiTexture.GetScreenRect().Contains(position))   && GameObject.Find("GunBtn4").activeInHierarchy){
			
			
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject, iTween.Hash("x",-3,"time",1.0f,"delay",0.1,"easytype","easeOutQuart"));
			
		}
		if(		(GameObject.Find("GunBtn5").guiTexture.GetScreenRect().Contains(position))  && GameObject.Find("GunBtn5").activeInHierarchy ) {
			
			
			iTween.MoveTo(GameObject.Find("UGGuns").gameObject, iTween.Hash("x",-4,"time",1.0f,"delay",0.1,"easytype","easeOutQuart"));
			
		}
		// Gun 1 is always usable. Choosing it stores its flag and sets Guncount to its slot.
		if(		(GameObject.Find("Gun1").guiTexture.GetScreenRect().Contains(position))) {
			PlayerPrefs.SetString(gameEnum.GunNumber1, "true" );
			Guncount=0;
			levelTargetIn();
			SelectGunOut();
		}
		
		
		// Guns 2–5 can be chosen only once their saved string is "true". Choosing one records its
		// slot in Guncount and its in-memory flag, then swaps the shop for the level-target panel.
		if(		(GameObject.Find("Gun2").guiTexture.GetScreenRect().Contains(position))   && PlayerPrefs.GetString(gameEnum.GunNumber2)=="true" ) {
			Guncount=1;
			UnlockAllGuns[1]=true;
			levelTargetIn();
			SelectGunOut();
		}
		if(	(	GameObject.Find("Gun3").guiTexture.GetScreenRect().Contains(position)) && PlayerPrefs.GetString(gameEnum.GunNumber3)=="true" ) {
			Guncount=2;
			UnlockAllGuns[2]=true;
			levelTargetIn();
			SelectGunOut();
		}
		if(		(GameObject.Find("Gun4").guiTexture.GetScreenRect().Contains(position))   && PlayerPrefs.GetString(gameEnum.GunNumber4)=="true") {
			Guncount=3;
			UnlockAllGuns[3]=true;
			levelTargetIn();
			SelectGunOut();
		}
		if(		(GameObject.Find("Gun5").guiTexture.GetScreenRect().Contains(position)) && PlayerPrefs.GetString(gameEnum.GunNumber5)=="true" ) {
			Guncount=4;
			UnlockAllGuns[4]=true;
			levelTargetIn();
			SelectGunOut();
		}
		
		// Buying gun 2 needs enough money and a saved string of "false". On success, the cost is
		// subtracted, the unlock and the new total are saved, the label is refreshed and the lock
		// UI is hidden. Example: 5000 money leaves 500. If either check fails, nothing changes.
		if(		(buyBtn2.guiTexture.GetScreenRect().Contains(position)) &&buyBtn2.activeInHierarchy ) 
		
		{
			

			if (	Money >=GunCost[1] && PlayerPrefs.GetString(gameEnum.GunNumber2)=="false") {
				Money -=GunCost[1];
				UnlockAllGuns[1]=true;
				PlayerPrefs.SetString(gameEnum.GunNumber2, "true" );
				PlayerPrefs.SetInt(gameEnum.totmoney, Money);
				
				// Reloading from PlayerPrefs returns the value just written, which keeps Money and
				// the saved total equal.
				Money = PlayerPrefs.GetInt(gameEnum.totmoney); 

				moneyTxt.text=Money.ToString();
				gunLock2.SetActive(false);
				gunCost2.SetActive(false);
				buyBtn2.SetActive(false);
				
			} else {
				print("UnlockAllGuns : else ");
			}
			
			
		}
		
		if(		(buyBtn3.guiTexture.GetScreenRect().Contains(position))  &&buyBtn3.activeInHierarchy){
			
			
			print(" ::::::::: "+UnlockAllGuns.Rank );
			
			// Guns 3–5 are gated on the in-memory flag and the price. Example: exactly 18000 money
			// buys gun 5 and leaves 0.
			if (!UnlockAllGuns[2]&& Money >=GunCost[2]) {
				Money -=GunCost[2];
				UnlockAllGuns[2]=true;
				PlayerPrefs.SetString(gameEnum.GunNumber3, "true" );
				PlayerPrefs.SetInt(gameEnum.totmoney, Money);
				
				Money = PlayerPrefs.GetInt(gameEnum.totmoney); 

				moneyTxt.text=Money.ToString();
				
				gunLock3.SetActive(false);
				gunCost3.SetActive(false);
				buyBtn3.SetActive(false);
				
				
			} else {
				print("UnlockAllGuns : else ");
			}
			
			
			
		}
		
		if(	(	buyBtn4.guiTexture.GetScreenRect().Contains(position))  &&buyBtn4.activeInHierarchy) {
			
			
			print(" ::::::::: "+UnlockAllGuns.Rank );
			
			if (!UnlockAllGuns[3]&& Money >=GunCost[3]) {
				Money -=GunCost[3];
				UnlockAllGuns[3]=true;
				PlayerPrefs.SetString(gameEnum.GunNumber4, "true" );
				PlayerPrefs.SetInt(gameEnum.totmoney, Money);
				
				Money = PlayerPrefs.GetInt(gameEnum.totmoney); 

				moneyTxt.text=Money.ToString();
				
				
				
				gunLock4.SetActive(false);
				gunCost4.SetActive(false);
				buyBtn4.SetActive(false);
				
				
			} else {
				print("UnlockAllGuns : else ");
			}
			
			
			
		}
		if(		(buyBtn5.guiTexture.GetScreenRect().Contains(position)) &&buyBtn5.activeInHierarchy  ) {
			
			
			if (!UnlockAllGuns[4]&& Money >=GunCost[4]) {
				Money -=GunCost[4];
				UnlockAllGuns[4]=true;
				PlayerPrefs.SetString(gameEnum.GunNumber5, "true" );
				PlayerPrefs.SetInt(gameEnum.totmoney, Money);
				
				Money = PlayerPrefs.GetInt(gameEnum.totmoney); 

				moneyTxt.text=Money.ToString();
				
				
				
				
		
				gunLock5.SetActive(false);
				gunCost5.SetActive(false);
				buyBtn5.SetActive(false);
				
			} else {
				print("UnlockAllGuns : else ");
			}
			
			
		}

		// Play on the level-target panel fades the panel out, hands the scene name to the Loading
		// scene through its static field, and loads "Loading". The fade-out must run before the
		// load, while currentLevel still picks the same box.
		if(		(GameObject.Find("LTPlay").guiTexture.GetScreenRect().Contains(position)) && GameObject.Find("LTPlay").activeInHierarchy  ) {
			levelTargetOut();
			Loading.levelName="level"+currentLevel;
			Application.LoadLevel("Loading");
		}

		
		// Free-cash purchase buttons: Like buys SKU 0 unless isnoads is set, Share buys SKU 1
		// unless all five guns were owned when checkLocks ran, and Download buys SKU 2 unless all
		// guns and ten levels were unlocked. Each also sets onTimeclick.
		if(		(GameObject.Find("FCLikeBtn").guiTexture.GetScreenRect().Contains(position))   &&! isnoads) {
			
		print("sh");
			
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[0]);

		
			onTimeclick = true;
		}
		if(		(GameObject.Find("FCShareBtn").guiTexture.GetScreenRect().Contains(position))  && !isgunsunlocked) {
			
			print("sh");
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[1]);
			
			onTimeclick = true;
		}
		// Opens the store search for the publisher's other games.
		if (		(GameObject.Find("SetMoreGames").guiTexture.GetScreenRect ().Contains (position))) 
		{
			print("MG");
			
			Application.OpenURL("market://search?q=pub:The Game Company");

			
			
			
		}
		
		if(		(GameObject.Find("FCDownloadBtn").guiTexture.GetScreenRect().Contains(position) && !isgunsnlevelsunlocked    ) ) {
			
			print("v");
			
			GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[2]);
		
			
			onTimeclick = true;
		}
		
		
		
		
		
		
	}
	/// <summary>
	/// Moves each main-menu button to its on-screen anchor. Delays of 0.5–0.8 s make them arrive
	/// one after another and after the outgoing panel's tweens. The no-ads button instead goes to
	/// fixed viewport coordinates (0.83, 0.38).
	/// </summary>
	void menuin () {
		Debug.Log ("menu");
		
		menuactive = true;

		iTween.MoveTo(GameObject.Find("noads").gameObject, iTween.Hash("x",0.83,"y",0.38,"time",0.3f,"delay",0.6,"easytype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("rateus").gameObject, iTween.Hash("y",0.38,"time",0.3f,"delay",0.6,"easytype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("MenuMg").gameObject, iTween.Hash("y",menufootmain.transform.position.y,"time",0.3f,"delay",0.6,"easytype","easeOutQuart"));
		
		
		iTween.MoveTo(GameObject.Find("MenuUpg").gameObject, iTween.Hash("y",menufootmain.transform.position.y,"time",0.8f,"delay",0.6,"easytype","easeOutQuart"));
		
		
		iTween.MoveTo(GameObject.Find("MenuPlay").gameObject, iTween.Hash("x",menuBtnmain.transform.position.x,"time",0.8f,"delay",0.5,"easytype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("MenuSet").gameObject, iTween.Hash("x",menuBtnmain.transform.position.x,"time",0.8f,"delay",0.8,"easytype","easeOutQuart"));
		
		iTween.MoveTo(GameObject.Find("MenuAchivments").gameObject, iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.7,"easytype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("MenuLeaderBoard").gameObject, iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.8,"easytype","easeOutQuart"));
		
	}
	/// <summary>
	/// Sends every main-menu button to its off-screen anchor after a 0.01 s delay, which clears the
	/// screen before any incoming panel's delayed tweens begin.
	/// </summary>
	void menuout () {

		menuactive = false;

		iTween.MoveTo(GameObject.Find("noads").gameObject, iTween.Hash("y",menufootdown.transform.position.y,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		
		iTween.MoveTo(GameObject.Find("rateus").gameObject, iTween.Hash("y",menufootdown.transform.position.y,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		
		
		iTween.MoveTo(GameObject.Find("MenuMg").gameObject, iTween.Hash("y",menufootdown.transform.position.y,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		
		iTween.MoveTo(GameObject.Find("MenuUpg").gameObject, iTween.Hash("y",menufootdown.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		
		
		iTween.MoveTo(GameObject.Find("MenuPlay").gameObject, iTween.Hash("x",menuBtndown.transform.position.x,"time",0.8f,"delay",0.01,"easetype","easeInCubic"));
		iTween.MoveTo(GameObject.Find("MenuSet").gameObject, iTween.Hash("x",menuBtndown.transform.position.x,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		
		iTween.MoveTo(GameObject.Find("MenuAchivments").gameObject, iTween.Hash("y",menuToptop.transform.position.y,"time",0.6f,"delay",0.01,"easetype","easeInCubic"));
		iTween.MoveTo(GameObject.Find("MenuLeaderBoard").gameObject, iTween.Hash("y",menuToptop.transform.position.y,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		
	}
	/// <summary>
	/// The settings art fades to full alpha, and the buttons slide to their on-screen anchors
	/// 0.5–0.7 s later. settingsout reverses each move with near-zero delay.
	/// </summary>
	void settingsin ()
	{
		
		setingactive = true;
		
		iTween.FadeTo(GameObject.Find("Setbox").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("SetLogobox").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("SetTitle").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		
		
		iTween.MoveTo(GameObject.Find("SetMoreGames").gameObject, iTween.Hash("y",settingsbuttonmain.transform.position.y,"time",0.8f,"delay",0.7,"easytype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("SetHome").gameObject, iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype","easeOutQuart"));
		
		
		iTween.MoveTo(GameObject.Find("SetSoundOn").gameObject, iTween.Hash("y",setSocialBtnMain.transform.position.y,"time",0.8f,"delay",0.7,"easytype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("SetFB").gameObject, iTween.Hash("y",setSocialBtnMain.transform.position.y,"time",0.8f,"delay",0.7,"easytype","easeOutQuart"));
		
		
	}
	void settingsout () 
	{
		setingactive = false;
		
		iTween.FadeTo(GameObject.Find("Setbox").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		iTween.FadeTo(GameObject.Find("SetLogobox").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		iTween.FadeTo(GameObject.Find("SetTitle").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		
		iTween.MoveTo(GameObject.Find("SetHome").gameObject, iTween.Hash("y",menuToptop.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		
		
		iTween.MoveTo(GameObject.Find("SetMoreGames").gameObject, iTween.Hash("y",settingsbuttonright.transform.position.y,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		
		
		iTween.MoveTo(GameObject.Find("SetSoundOn").gameObject, iTween.Hash("y",setSocialBtntop.transform.position.y,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		iTween.MoveTo(GameObject.Find("SetFB").gameObject, iTween.Hash("y",setSocialBtntop.transform.position.y,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Same pattern for the free-cash panel: four sprites fade in and one button group slides to
	/// its on-screen anchor. freeCashOut fades them to 0 and sends the group off screen.
	/// </summary>
	void freeCashIn()
	{
		setingactive = true;
		
		iTween.FadeTo(GameObject.Find("FCbox").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("FCLike").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("FCShare").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("FCDownload").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("FCShareBtns").gameObject, iTween.Hash("y",stoBuyBtnMainPos.transform.position.y,"time",0.8f,"delay",0.7,"easytype","easeOutQuart"));
		
	}
	
	void freeCashOut()
	{
		setingactive = false;
		
		iTween.FadeTo(GameObject.Find("FCbox").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		iTween.FadeTo(GameObject.Find("FCLike").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		iTween.FadeTo(GameObject.Find("FCShare").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		iTween.FadeTo(GameObject.Find("FCDownload").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		
		iTween.MoveTo(GameObject.Find("FCShareBtns").gameObject, iTween.Hash("y",stoBuyBtnRightPos.transform.position.y,"time",0.5f,"delay",0.01,"easetype","easeInCubic"));
		
	}
	
	
	
	
	//sel lvl
	
	void Appodealz(){
	}
	
	void SelectLvlIn ()
	{
		// The alert helper counts level-select openings. On the fourth opening its first alert is
		// shown and the count resets.
		NativeAlertExample.levelshowtimes ++ ; 
		if(NativeAlertExample.levelshowtimes>=4) {
			NativeAlertExample.ShowAlert1();	
			NativeAlertExample.levelshowtimes = 0;
		}
		Invoke("Appodealz",1.0F);
		setingactive = true;
		
		iTween.FadeTo(GameObject.Find("Slvlbox").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("SlvlTitle").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		// The unlock-all-levels button goes to fixed viewport coordinates (0.69, 0.11).
		// SelectLvlOut sends it to y 1.35, above the top edge at 1.
		iTween.MoveTo(GameObject.Find("unlckalllvls").gameObject, iTween.Hash("x" ,0.69,"y" ,0.11,"time",0.8f,"delay",0.5f,"easytype","easeOutQuart"));
		
		
		iTween.MoveTo(GameObject.Find("Levels").gameObject, iTween.Hash("y",slvlBtnMain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype","easeOutQuart"));
		
		iTween.MoveTo(GameObject.Find("SlvlHome").gameObject, iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype","easeOutQuart"));
		
	
		
		
	}
	void SelectLvlOut () 
	{
		
		setingactive = false;
		
		iTween.FadeTo(GameObject.Find("Slvlbox").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		iTween.FadeTo(GameObject.Find("SlvlTitle").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		
		
		
		
		
		
		iTween.MoveTo(GameObject.Find("Levels").gameObject, iTween.Hash("y",slvlBtntop.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		iTween.MoveTo(GameObject.Find("unlckalllvls").gameObject, iTween.Hash("y" ,1.35f,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
	
		iTween.MoveTo(GameObject.Find("SlvlHome").gameObject, iTween.Hash("y",menuToptop.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		
	
		
		
	}
	
	
	
	
	//upg
	
	
	
	
	void SelectGunIn() {

		// Counts gun-shop openings, and every third one shows the alert and resets the count.
		NativeAlertExample.gunsshowtimes ++ ; 
		if(NativeAlertExample.gunsshowtimes >= 3) {
			NativeAlertExample.ShowAlert();	
			NativeAlertExample.gunsshowtimes = 0;
		}


		setingactive = true;
		
		iTween.FadeTo(GameObject.Find("UGBox").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("unlckallguns").gameObject, iTween.Hash("x" ,0.17f,"y" ,0.64f,"time",0.8f,"delay",0.7,"easytype","easeOutQuart"));
		iTween.MoveTo(GameObject.Find("MoneyObj").gameObject, iTween.Hash("x" ,menuBtnmain.transform.position.x,"time",0.8f,"delay",0.7,"easytype","easeOutQuart"));
		
		iTween.FadeTo(GameObject.Find("UGScore").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("UGTitle").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		
		
		iTween.MoveTo(GameObject.Find("GunBtns").gameObject, iTween.Hash("y",settingsbuttonmain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype","easeOutQuart"));
		
		
		
		// The gun strip goes back to its main anchor, and the page buttons reset to the first
		// page: previous hidden, next shown. Every opening therefore starts on the first gun page.
		iTween.MoveTo(GameObject.Find("UGGuns").gameObject, iTween.Hash("x",gunMainPos.transform.position.x,"time",0.8f,"delay",0.5f,"easytype","easeOutQuart"));
		
		iTween.MoveTo(GameObject.Find("UGHome").gameObject, iTween.Hash("y",menuTopmain.transform.position.y,"time",0.8f,"delay",0.5f,"easytype","easeOutQuart"));
		
		
		iTween.MoveTo(GameObject.Find("UGCashBtns").gameObject, iTween.Hash("x",menuBtnmain.transform.position.x,"time",0.8f,"delay",0.7,"easytype","easeOutQuart"));
		
		
		
		iTween.MoveTo(ugPrewBtn.gameObject, iTween.Hash("y",settingsbuttonmain.transform.position.y,"time",1.0f,"delay",0.6f,"easytype","easeOutQuart"));
		iTween.MoveTo(ugNextBtn.gameObject, iTween.Hash("y",settingsbuttonmain.transform.position.y,"time",1.0f,"delay",0.6f,"easytype","easeOutQuart"));
		ugPrewBtn.SetActive(false);
		ugNextBtn.SetActive(true);
		
	}

	void SelectGunOut() {
		
		setingactive = false;
		
		iTween.FadeTo(GameObject.Find("UGBox").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		
		
		iTween.MoveTo(GameObject.Find("unlckallguns").gameObject, iTween.Hash("x",menuBtndown.transform.position.x,"time",0.6f,"delay",0.01,"easetype","easeInCubic"));
		iTween.MoveTo(GameObject.Find("MoneyObj").gameObject, iTween.Hash("x",menuBtndown.transform.position.x,"time",0.6f,"delay",0.01,"easetype","easeInCubic"));
		
		iTween.FadeTo(GameObject.Find("UGScore").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		iTween.FadeTo(GameObject.Find("UGTitle").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		
		
		// The gun buttons go back to the first-page x while moving off screen, which matches the
		// page-button reset in SelectGunIn.
		iTween.MoveTo(GameObject.Find("GunBtns").gameObject, iTween.Hash("x",ugGunBtnMainPos.transform.position.x,"y",settingsbuttonright.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		
		iTween.MoveTo(GameObject.Find("UGGuns").gameObject, iTween.Hash("x",gunRightPos.transform.position.x,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		
		iTween.MoveTo(GameObject.Find("UGHome").gameObject, iTween.Hash("y",menuToptop.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		
		
		iTween.MoveTo(GameObject.Find("UGCashBtns").gameObject, iTween.Hash("x",menuBtndown.transform.position.x,"time",0.6f,"delay",0.01,"easetype","easeInCubic"));
		
		
		
		iTween.MoveTo(ugPrewBtn.gameObject, iTween.Hash("y",settingsbuttonright.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		iTween.MoveTo(ugNextBtn.gameObject, iTween.Hash("y",settingsbuttonright.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		
		
	}
	
	
	
	/// <summary>
	/// Only the box whose number equals currentLevel fades in, together with the shared LTbox. A
	/// value outside 1–10 fades in only the shared box. The play button slides to its on-screen
	/// anchor.
	/// </summary>
	void levelTargetIn() {
		
		
		setingactive = true;
		
		if(currentLevel==1) {
				iTween.FadeTo(GameObject.Find("LTbox1").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==2) {
				iTween.FadeTo(GameObject.Find("LTbox2").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==3) {
				iTween.FadeTo(GameObject.Find("LTbox3").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==4) {
				iTween.FadeTo(GameObject.Find("LTbox4").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==5) {
				iTween.FadeTo(GameObject.Find("LTbox5").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==6) {
				iTween.FadeTo(GameObject.Find("LTbox6").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==7) {
				iTween.FadeTo(GameObject.Find("LTbox7").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==8) {
				iTween.FadeTo(GameObject.Find("LTbox8").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==9) {
				iTween.FadeTo(GameObject.Find("LTbox9").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		if(currentLevel==10) {
				iTween.FadeTo(GameObject.Find("LTbox10").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		}
		iTween.FadeTo(GameObject.Find("LTbox").gameObject, iTween.Hash("alpha" ,1,"time",0.6f ,"delay",0.5,"easytype","easeOutExpo"));
		
		iTween.MoveTo(GameObject.Find("LTPlay").gameObject, iTween.Hash("x",LTBtnMainPos.transform.position.x,"time",0.8f,"delay",0.5f,"easytype","easeOutQuart"));
		
	}
	
	
	
	
	/// <summary>
	/// Must run while currentLevel still holds the level shown, so the same numbered box fades out.
	/// </summary>
	void levelTargetOut() {
		
		setingactive = false;
		
		if(currentLevel==1) {
				iTween.FadeTo(GameObject.Find("LTbox1").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==2) {
				iTween.FadeTo(GameObject.Find("LTbox2").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==3) {
				iTween.FadeTo(GameObject.Find("LTbox3").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==4) {
				iTween.FadeTo(GameObject.Find("LTbox4").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==5) {
				iTween.FadeTo(GameObject.Find("LTbox5").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==6) {
				iTween.FadeTo(GameObject.Find("LTbox6").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==7) {
				iTween.FadeTo(GameObject.Find("LTbox7").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==8) {
				iTween.FadeTo(GameObject.Find("LTbox8").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==9) {
				iTween.FadeTo(GameObject.Find("LTbox9").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		if(currentLevel==10) {
				iTween.FadeTo(GameObject.Find("LTbox10").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		}
		iTween.FadeTo(GameObject.Find("LTbox").gameObject, iTween.Hash("alpha" ,0,"time",0.5f ,"delay",0.01,"easytype","easeInOutQuart"));
		
		
		
		iTween.MoveTo(GameObject.Find("LTPlay").gameObject, iTween.Hash("x",LTBtnRightPos.transform.position.x,"time",0.7f,"delay",0.01,"easetype","easeInCubic"));
		
		
	}
	public static int showedtimes;
	


	/// <summary>
	/// Set by the free-cash purchase buttons.
	/// </summary>
	bool onTimeclick;
	
	/// <summary>
	/// Computed once in Start from PlayerPrefs, so purchases made later in this scene do not change
	/// these flags. The second flag needs a saved level count of exactly 10 in addition to all five
	/// gun strings being "true".
	/// </summary>
	void checkLocks() {
		if (PlayerPrefs.GetString(gameEnum.GunNumber1) == "true" && 
		    PlayerPrefs.GetString(gameEnum.GunNumber2) == "true" && 
		    PlayerPrefs.GetString(gameEnum.GunNumber3) == "true" && 
		    PlayerPrefs.GetString(gameEnum.GunNumber4) == "true" && 
		    PlayerPrefs.GetString(gameEnum.GunNumber5) == "true") {
			isgunsunlocked = true;
		}
		
			
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)==10 && 
		    PlayerPrefs.GetString(gameEnum.GunNumber1) == "true" && 
		    PlayerPrefs.GetString(gameEnum.GunNumber2) == "true" && 
		    PlayerPrefs.GetString(gameEnum.GunNumber3) == "true" && 
		    PlayerPrefs.GetString(gameEnum.GunNumber4) == "true"  && 
		    PlayerPrefs.GetString(gameEnum.GunNumber5) == "true") {
			isgunsnlevelsunlocked = true;
		}
	}
	/// <summary>
	/// Default to false, and they gate the free-cash purchase buttons. checkLocks is the only code
	/// that sets the last two.
	/// </summary>
	bool isnoads;
	bool isgunsunlocked;
	bool isgunsnlevelsunlocked;
	
	/// <summary>
	/// Textures tagged "bg" stretch to fill the screen. Every other texture scales with screen
	/// width. pixelInset is relative to the texture's position, so the negative half-size offsets
	/// center each rect on it.
	/// </summary>
	void resolutionIndependent(){
		foreach(GUITexture g in allscreens){
			if(g.gameObject.tag != "bg"){
				// Each non-background texture keeps its authored aspect ratio and is resized to a
				// fixed share of screen width, with 1280 as the authored page width and 480 as the
				// reference short side. Example: a 256x128 inset gives aspectRatio 2, scaledWidth
				// 96, widthDivisor 5, heightDivisor 10, so on a 1920-wide screen it becomes 384x192,
				// centred on its anchor.
				buttoncalculations(g.pixelInset.width,g.pixelInset.height,1280f,480f);
				
				g.pixelInset=new Rect (-(Screen.width/widthDivisor)/2,-(Screen.width/heightDivisor)/2,Screen.width/widthDivisor,Screen.width/heightDivisor);
				
			}else{
				// Fills the screen exactly and ignores the authored aspect. Example: 1920x1080
				// gives Rect(-960, -540, 1920, 1080).
				g.pixelInset=new Rect (-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
			}
		}
	}
	
	/// <summary>
	/// Width over height. Example: a 200x100 inset gives 2.
	/// </summary>
	void setAspectRatio (float buttonwidth,float buttonheight)
	{
		
		aspectRatio = buttonwidth / buttonheight;
		
	}
	
	/// <summary>
	/// Maps the button width from the 1280-wide page to the 480 reference. Example: 200 * 480 /
	/// 1280 = 75.
	/// </summary>
	void setScaledWidth (float buttonwidth,float pageres,float minscreen)
	{
		
		scaledWidth = buttonwidth * minscreen / pageres;
		
	}
	
	/// <summary>
	/// Example: 480 / 75 = 6.4. The reference size cancels out, so the divisor is always 1280 /
	/// width.
	/// </summary>
	void setWidthDivisor (float minscreen,float scaledWidth)
	{
		
		widthDivisor = minscreen / scaledWidth;
		
	}
	
	/// <summary>
	/// The height divisor is also applied to Screen.width, so height keeps the width's proportion.
	/// Example: 2 * 6.4 = 12.8, and a 1280-wide screen gives 1280/6.4 = 200 by 1280/12.8 = 100, the
	/// authored size.
	/// </summary>
	void setHeightDivisor ()
	{
		
		
		heightDivisor = aspectRatio * widthDivisor;
		
		
	}
	
	/// <summary>
	/// The order of calls matters: setWidthDivisor reads scaledWidth and setHeightDivisor reads
	/// aspectRatio and widthDivisor, all written by the earlier calls through shared fields. A zero
	/// button width makes widthDivisor infinite and the computed size zero, and a zero height makes
	/// aspectRatio infinite.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		
		
		setAspectRatio(buttonwidth,buttonheight);
		
		// Together these scale both sides by Screen.width / 1280, so the output does not depend on
		// the screen height.
		setScaledWidth(buttonwidth,pageres,minscreen);
		setWidthDivisor(minscreen,scaledWidth);
		
		
		setHeightDivisor();
		
	}
	
	
	
	
}
