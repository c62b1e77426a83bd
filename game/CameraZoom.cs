/*
 * Drives a menu scene by moving and zooming an orthographic camera between a main view and the
 * region of the screen that was tapped. Tap handlers set a target position, size and screen type
 * and raise a moving flag. Update then advances moveCamera each frame until the blend finishes.
 * While it blends, the screen's button sprite fades, and the heroes or settings panels are
 * switched on and filled once. lastType records the screen the camera rests on, so later taps and
 * Escape are routed by it, and deploying a hero ends with the World scene loading.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraZoom : MonoBehaviour {
	public  Vector3 defaultCenter;
	public  float defaultHeight;
	public  float moveSpeed = 1;
	public  GameObject TakeOffObj;
	public  GameObject SettingsObj;
	public  SpriteRenderer MainMenu;
	public  GameObject MainRegions;
	public  GameObject HerosRegions;
	public  GameObject SettingsRegions;
	public  GameObject SettingsAlert;
	public  SettingsController SettingsCtrl;
	public  GameObject ExitAlert;
	public  GameObject HeroGUI;
	public  GameObject HeroInfo;
	public 	GameObject HeroLocked;
	public  GameObject MainInfo;
	public  GameObject Aim;
	public  MusicController BackMusic;
	public  GrassBarController GrassBarController;
	public  GameObject DeployCross;
	public  LoadingController LoadingCtrl;
	public  GameObject PuModal;

	private bool moving = false;
	private Vector3 targetTo;
	private float targetSize;
	private float tLerp;
	private string targetType = string.Empty;
	private string fromType = "main";
	private string lastType = "main";
	private Vector3 barScale;
	private float lifeBasePos;
	private float weightBasePos;
	private float damageBasePos;
	private float coinsBasePos;
	private bool isDeployEnabled = false;
	private StringKeys stringKeys;
	private Component[] takeoffText;
	private SpriteRenderer TakeOff;
	private SpriteRenderer Settings;
	private bool HerosLoaded = false;
	private bool SettingsLoaded = false;
	// This is called when game starts
	void Start () 
	{
		// Start looks up StringKeys by name, so an object named "StringKeys" must exist in the
		// scene.
		stringKeys = (StringKeys)GameObject.Find("StringKeys").GetComponent("StringKeys");

		// LoadLevel does not stop Start, so the rest of this method still runs before the comic
		// scene loads; only the main banner stays hidden.
		bool showIntro = GameState.ShowIntroComic();
		if (showIntro)
		{
			HideAd();
			Application.LoadLevel("Comic");
		}
		
		// defaultHeight is the full view height, twice the orthographic half-height;
		// resetCameraPosition halves it again to restore the starting size.
		defaultCenter = camera.transform.position;
		defaultHeight = 2f * camera.orthographicSize;
		
		// Runs before the hero panels are deactivated below, since GameObject.Find returns only
		// active objects.
		SetBaseBarsX(); // Needed for zoomed in 3d effect
		
		
		MainRegions.SetActive(true);
		HerosRegions.SetActive(false);


		HeroGUI.SetActive(false); 
		HeroInfo.SetActive(false);


		SettingsRegions.SetActive(false);

		
		string savedHero = PlayerPrefs.GetString("selectedHero");
		if (string.IsNullOrEmpty(savedHero)) {
			// Falls back to "sheep" so updateHeroView always has a selected hero name to read.
			PlayerPrefs.SetString("selectedHero", "sheep");
		}

		GrassBarController.UpdateBar() ;

		TakeOff = (SpriteRenderer)TakeOffObj.GetComponent(typeof(SpriteRenderer));
		Settings = (SpriteRenderer)SettingsObj.GetComponent(typeof(SpriteRenderer));
		takeoffText = TakeOffObj.GetComponentsInChildren(typeof(TextMesh));

		if (!showIntro) AdsController.current.ShowBanner("main");
	}
	
	// This is called once per frame

	void Update () {
		// Each frame while moving starts a new moveCamera pass, and every pass advances tLerp
		// once.
		if (moving) StartCoroutine(moveCamera());
		else {
			if (Input.GetKeyDown (KeyCode.R))  resetCameraPosition();
     		// Escape is ignored while PuModal is showing; on the main view it toggles the exit
     		// alert, elsewhere it returns to main.
     		if (Input.GetKeyDown (KeyCode.Escape) && !PuModal.activeInHierarchy) {	 	
   				if (lastType == "main") ToggleExitAlert();
   				else resetCameraPosition();
   			}

		}
	}

	
	// Allow to full bar representation. 
	public virtual void SetBaseBarsX() {
		Transform heroLifeBar = GameObject.Find("HeroLife").transform.FindChild("DataBar");
		Transform heroDamageBar = GameObject.Find("HeroDamage").transform.FindChild("DataBar");
		Transform heroWeightBar = GameObject.Find("HeroWeight").transform.FindChild("DataBar");
		Transform heroCoinsBar = GameObject.Find("HeroCoins").transform.FindChild("DataBar");
		
		// Records each bar's left edge at full length; SetHeroInfoBar shifts a scaled bar back
		// onto that edge so it grows from the left.
		lifeBasePos = heroLifeBar.renderer.bounds.min.x;
		damageBasePos = heroDamageBar.renderer.bounds.min.x;
		coinsBasePos = heroCoinsBar.renderer.bounds.min.x;
		weightBasePos = heroWeightBar.renderer.bounds.min.x;
		
		barScale = heroLifeBar.transform.localScale;
	}
	
	public virtual void ToggleExitAlert() {
		if (ExitAlert.activeInHierarchy) ExitAlert.SetActive(false);
		else ExitAlert.SetActive(true);

	}

	/// <summary>
	/// Waits 0.3 s after starting the controller's initialization before marking it active for
	/// input.
	/// </summary>
	public virtual IEnumerator updateSettingsView()	
	{
		StartCoroutine(SettingsCtrl.Initialize());
		yield return new WaitForSeconds(0.3f);
		SettingsCtrl.isActive = true;

	}
	
	public virtual void updateHeroView()	
	{
		string heroName = PlayerPrefs.GetString("selectedHero");
		HeroData defaultData = (HeroData)HeroGUI.GetComponent("HeroData");
		
		HeroController conHero = (HeroController)HeroGUI.GetComponent("HeroController");
		
		conHero.changeHeroIndex(new Vector3(0.1f, 0.1f, 1), new Vector3(0, 0, 30));
		
		HeroData heroData = (HeroData)conHero.getHeroData();
		
		// Each bar is scaled against the value on HeroGUI's own HeroData, which serves as the
		// full-length reference.
		SetHeroInfoBar("HeroLife", heroData.life, defaultData.life);
		SetHeroInfoBar("HeroDamage", heroData.damage, defaultData.damage);
		SetHeroInfoBar("HeroWeight", heroData.weight, defaultData.weight);
		SetHeroInfoBar("HeroCoins", heroData.coinsdrop, defaultData.coinsdrop);

		string cost = "- " + heroData.cost.ToString();
		if (heroData.cost == 0) cost = stringKeys.GetValue("heros_free");
		this.SetText(GameObject.Find("HeroCost"), cost);
		
		int currentCoins = GameState.GetCurrent("coins");
		this.SetText(GameObject.Find("CurrentCoins"), currentCoins.ToString("000000"));
		this.SetText(GameObject.Find("CurrentCoinsBg"), currentCoins.ToString("000000"));

		
		if (isHeroUnlocked(heroName)) {
			this.SetText(GameObject.Find("HeroName"), stringKeys.GetValue("heros_" + PlayerPrefs.GetString("selectedHero")));
			HeroLocked.SetActive(false);
			// A coin total below the hero's cost disables deploy and turns the coin counter red.
			EnableDeploy(currentCoins >= heroData.cost, true);
		} else {
			HeroLocked.SetActive(true);
			this.SetText(GameObject.Find("HeroName"), stringKeys.GetValue("heros_locked"));
			EnableDeploy(false, false);
		}

	}

	public virtual void EnableDeploy(bool enabled, bool coinsRed)
	{
		isDeployEnabled = enabled;
		DeployCross.SetActive(!enabled);
		// coinsRed is false for locked heroes, so the coin colour is left unchanged when deploy is
		// blocked by the lock.
		if (coinsRed) SetColor(GameObject.Find("CurrentCoinsBg"), !enabled ? Color.red : new Color(0.941176f, 0.784314f, 0f, 1.0f) );
	}

	public virtual void SetHeroInfoBar(string barName, float value, float total) {
		// For example, value 5 of total 10 gives 50, so the bar gets half of barScale.x.
		float percentage = value * 100 / total;
		GameObject barObject = GameObject.Find(barName);
		Transform dataBar = barObject.transform.FindChild("DataBar");

		dataBar.transform.localScale = new Vector3(barScale.x * percentage * 0.01f, 1, 1);

		float translate = 0;
		switch(barName) {
		case "HeroLife":
			translate = dataBar.renderer.bounds.min.x - lifeBasePos;
			break;
		case "HeroDamage":
			translate = dataBar.renderer.bounds.min.x - damageBasePos;
			break;
		case "HeroWeight":
			translate = dataBar.renderer.bounds.min.x - weightBasePos;
			break;
		case "HeroCoins":
			translate = dataBar.renderer.bounds.min.x - coinsBasePos;
			break;
		}
		// Scaling happens about the pivot, so the left edge drifts; translating by its distance
		// from the saved base pins it back.
		dataBar.transform.Translate(new Vector3(-translate, 0, 0));
	} 

	public virtual IEnumerator moveCamera() {
		// With moveSpeed 1 at 60 frames per second, tLerp grows by about 0.025 per frame and
		// reaches 1 after roughly 40 frames.
		tLerp += Time.deltaTime * (moveSpeed * 1.5f);
		if (targetType == "world" && tLerp < 0.05f) LoadingCtrl.Show("to-world", 1);
		// Once tLerp passes 0.3 toward the world, music fades, and after 2 seconds the World scene
		// loads.
		if (tLerp > 0.3f && targetType == "world") {
			BackMusic.FadeOut(3);
			yield return new WaitForSeconds(2);
			HideAd();
			Application.LoadLevel("World");
		}
		if (tLerp < 1) {
			// Lerping from the current position by a growing fraction gives an ease-out approach
			// that lands by tLerp 1.
			camera.transform.position = Vector3.Lerp (camera.transform.position, targetTo, tLerp);
			camera.orthographicSize = Mathf.Lerp(camera.orthographicSize, targetSize, tLerp);
			switch(targetType) {
				case "main":
				// Mathf.Lerp clamps its fraction, so at tLerp * 1.5 the fade completes once tLerp
				// reaches about 0.67.
				ApplyOpacity(fromType, 0, 1, tLerp * 1.5f);
				HerosLoaded = false;
				SettingsLoaded = false;
				break;
			case "world":
				ApplyOpacity("main", 1, 0, tLerp * 1.5f);
				HerosLoaded = false;
				SettingsLoaded = false;
				break;
			case "settings":
				ApplyOpacity(targetType, 1, 0, tLerp * 1.5f);
				if (!SettingsLoaded) {
					MainRegions.SetActive(false);
					SettingsRegions.SetActive(true);
					StartCoroutine(updateSettingsView());
					SettingsLoaded = true;
				}
				break;
			case "heroes":
				ApplyOpacity(targetType, 1, 0, tLerp * 1.5f);
				if (!HerosLoaded) {
					MainRegions.SetActive(false);
					// Panels are activated before updateHeroView, because it finds its text
					// objects by name and Find skips inactive ones.
					HerosRegions.SetActive(true);
					HeroGUI.SetActive(true);
					HeroInfo.SetActive(true);
					updateHeroView();
					HerosLoaded = true;
					yield return null;
					// The view is filled again one frame after activation.
					updateHeroView();
				}
				break;
			}
			yield break;
		}
		// Reached only when tLerp is at least 1; records the screen arrived at and clears state
		// for the next move.
		lastType = targetType;
		tLerp = 0;
		moving = false;
	}

	public virtual void resetCameraPosition() {
		// fromType lets moveCamera fade the button of the screen being left back to full opacity.
		fromType = lastType;
		targetType = "main";
		targetTo = new Vector3(defaultCenter.x, defaultCenter.y, defaultCenter.z);
		// Restores the orthographic size saved in Start.
		targetSize = defaultHeight / 2;
		moving = true;

		MainRegions.SetActive(true);
		HerosRegions.SetActive(false);

		HeroGUI.SetActive(false); 
		HeroInfo.SetActive(false);

		SettingsRegions.SetActive(false);
	}

	public bool isModalOpen() 
	{
		bool isOpen = ExitAlert.activeInHierarchy;
		if (!isOpen) isOpen = PuModal.activeInHierarchy;
		return isOpen;
	}

	/// <summary>
	/// Taps are dropped during a move or while a modal is open; "story" leaves for the comic scene
	/// from any screen.
	/// </summary>
	public virtual IEnumerator onTapMainTarget(string which, Bounds target) 	
	{
		if (moving) yield break ;
		if (isModalOpen()) yield break;

		if (which == "story") {
			BackMusic.FadeOut(3);
			LoadingCtrl.Show("to-comic", 1);
			yield return new WaitForSeconds(2);

			HideAd();
			Application.LoadLevel("Comic");
			yield break;
		}
	
		switch(lastType) {
		case "main":
			fromType = lastType;
			targetType = which;
			targetTo = new Vector3(target.center.x, target.center.y, defaultCenter.z);
			// Half the region height becomes the orthographic size, so the region fills the view
			// vertically.
			targetSize = target.size.y / 2;
			moving = true;
			break;
		case "heroes":
			onHeroesRegionClick(which);
			break;
		case "settings":			
			StartCoroutine(onSettingsRegionClick(which));		
			break;
		}
	}

	public virtual void onOpenURLTap(string which) 
	{
		if (isModalOpen()) return;

		Application.OpenURL(GameState.GetLinkURL(which));
	}

	public virtual void onExitTapButton(string which) 
	{
		// Exit buttons respond only while the exit alert is visible.
		if (!ExitAlert.activeInHierarchy) return;
		if (which == "exityes") Application.Quit();
		else if (which == "exitno") ToggleExitAlert();
	}
	
	public virtual void onHeroesRegionClick(string tag) 
	{	
		switch(tag) {
		case "deploy":
			if (isDeployEnabled) OnDeploy();
			break;
		case "cancel":
			resetCameraPosition();
			break;
		// Any tag other than deploy or cancel is taken as a hero name.
		default:
			onChooseHero(tag);
			break;
		}	
	}

	public virtual void ExitSettings() {
		SettingsAlert.SetActive(false);
		SettingsCtrl.isActive = false;
		SettingsLoaded = false;
		resetCameraPosition();
	}

	public virtual IEnumerator onSettingsRegionClick(string tag) 
	{		
		// While the reset alert is up, only "resetyes" and "resetno" act; every other tag is
		// swallowed.
		if (SettingsAlert.activeInHierarchy) {
			if (tag == "resetyes") {
				GameState.ClearAll();
				yield return null;
				HideAd();
				// Reset clears saved state, waits one frame, then reloads the current scene.
				Application.LoadLevel(Application.loadedLevel);
			}
			else if (tag == "resetno") {
				SettingsAlert.SetActive(false);
				SettingsCtrl.isActive = true;
			}
			yield break;
		}

		switch(tag) {
		case "resetgame":
			SettingsAlert.SetActive(true);
			SettingsCtrl.isActive = false;
			yield break;
		// Language choices keep settings open; save, cancel and any unmatched tag fall through to
		// ExitSettings.
		case "english":
			SettingsCtrl.EnglishClicked();
			yield break;
		case "spanish":
			SettingsCtrl.SpanishClicked(); 
			yield break;
		case "save":
			SettingsCtrl.SaveChanges();
			break;
		case "cancel":
			SettingsCtrl.CancelChanges();
			break;
		}
		
		ExitSettings();
	}
	
	public virtual void OnDeploy() {
		// Do zoom animation
		SpriteRenderer sr = GameObject.Find("HeroGUIBg").GetComponent("SpriteRenderer") as SpriteRenderer;
		Bounds target = sr.bounds;

		targetTo = new Vector3(target.center.x, target.center.y, defaultCenter.z);
		// Zooms to a sixth of the background height, three times deeper than a region tap, and
		// quarters moveSpeed for a slower move.
		targetSize = target.size.y / 6f;
		moveSpeed = moveSpeed / 4f;
		moving = true;

		targetType = "world";

		HeroController conHero = (HeroController)HeroGUI.GetComponent("HeroController");
		HeroData heroData = (HeroData)conHero.getHeroData();

		// The hero's cost is deducted when deploy starts, before the World scene loads.
		GameState.AddCoins((int)-heroData.cost);
	}
	
	public virtual void onChooseHero(string name) 
	{
		string savedHero = PlayerPrefs.GetString("selectedHero");
		// Re-selecting the current hero skips the refresh.
		if (savedHero != name) {
			PlayerPrefs.SetString("selectedHero", name);
			updateHeroView();
		}
	}

	public virtual bool isHeroUnlocked(string name) 
	{
		int heroIndex = GameState.GetHeroIndex(name);
		float grassPercentage = GameState.GetGrassPercentage();
		// Each index step needs 10 more percent of grass; index 3 unlocks at 30 percent.
		return grassPercentage >= heroIndex * 10;

	}

	// UTIL FUNCTIONS

	public virtual bool isRegionInScreen(string[] tags, object screen) 
	{
		// A tag list counts only if it holds "region" and also the given screen value.
		bool isRegion = System.Array.IndexOf(tags, "region") > -1;
		if (isRegion) {
			isRegion = System.Array.IndexOf(tags, screen) > -1;
		}

		return isRegion;
	}
	
	public virtual void ApplyOpacity(string type, float from, float to, float tLerp) {
		float opacity = Mathf.Lerp(from, to, tLerp);
		switch(type) {
		case "heroes":
			TakeOff.color = new Color (1, 1, 1, opacity);
			// Each TextMesh under the takeoff object keeps its colour and takes only the new
			// alpha.
			for (int i=0, l=takeoffText.Length; i<l; i++) ((TextMesh)takeoffText[i]).renderer.material.color = new Color(((TextMesh)takeoffText[i]).renderer.material.color.r,((TextMesh)takeoffText[i]).renderer.material.color.g,((TextMesh)takeoffText[i]).renderer.material.color.b,opacity);
			break;
		case "settings":
			Settings.color = new Color (1, 1, 1, opacity);
			break;
		case "main":
			MainMenu.color = new Color (1, 1, 1, opacity);
			break;
		}
	}

	 public virtual void SetText(GameObject obj,string value) 
	 {
		// Looks the TextMesh up by type name on the given object and replaces its whole text.
		TextMesh textMesh = (TextMesh)obj.GetComponent("TextMesh");
		textMesh.text = value;
	 }
	
	 public virtual void SetColor(GameObject obj,Color value) 
	 {
		TextMesh textMesh = (TextMesh)obj.GetComponent("TextMesh");
		textMesh.color = value;
	 }
	 
	 public virtual void HideAd() 
	 {
	 	 // Hides the "main" banner; this runs before every scene load in this class.
	 	 AdsController.current.HideBanner("main");
	 }
}
