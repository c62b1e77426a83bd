/*
 * Shows ten hero icons, one unlocked per 10% of grass. In take-off mode it highlights the hero
 * stored under the selectedHero preference. HeroCheatTap watches for two tap patterns; either one
 * sets grass, saves, hides the main banner and reloads the current scene. ClearCheats resets both
 * patterns after five seconds without a tap.
 */
using UnityEngine;

[System.Serializable]
public class HeroesSelectorController : MonoBehaviour {

	public SpriteRenderer[] objects;
	public Sprite[] sprites;
	public Sprite[] locked;
	public bool isTakeOffSelect = false;
	
	public GameObject ExitAlert;
	public GameObject PuModal;
	
	public bool hasCheats = false;
	public string lastClicked;
	public int lastCount = 0;
	public int piannoCount = 0;
	
	private int lastIndexSelected = -1;
	private Color unselectColor = new Color(0.5f, 0.5f, 0.5f, 1f);
	private Color selectColor = Color.white;
	
	public virtual void Start () {
		UpdateHeroes();
	}
	
	public virtual void Update () {
		if (isTakeOffSelect) UpdateSelected();
	}
	
	public virtual void HeroCheatTap (string which) {
		CancelInvoke("ClearCheats");
		if (lastClicked != which) {
			lastCount = 0;
			
			int lastIndex = GameState.GetHeroIndex(lastClicked);
			int nextIndex = GameState.GetHeroIndex(which);
			// Hero indices wrap at 10, so tapping hero 0 right after hero 9 still counts as the
			// next step in the sequence.
			int plus = lastIndex + 1;
			if (plus == 10) plus = 0;
			
			if (plus == nextIndex) piannoCount ++;
			else piannoCount = 0;
				
			lastClicked = which;
			
		} else {
			lastCount ++;
			piannoCount = 0;
		}
		
		// Tapping one hero once and then ten more times sets grass to its index times ten, so hero
		// 3 gives 30. Twenty-five taps in a row, each on the next hero, set grass to 100.
		if (piannoCount==0 && lastCount==10) {
			int heroIndex = GameState.GetHeroIndex(lastClicked);
			UpgradeGrassAndReloadScene(heroIndex*10);
			
		} else if (piannoCount == 25) {
			UpgradeGrassAndReloadScene(100);
			
		} else {
			Invoke("ClearCheats", 5.0f);
		}
		
	}
	
	public virtual void ClearCheats () {
		lastCount = 0;
		lastClicked = "";
		piannoCount = 0;
	}
	
	public virtual void UpgradeGrassAndReloadScene (int grass) {
		GameState.SetGrass(grass);
		GameState.SaveProgress();
		AdsController.current.HideBanner("main");
		
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public virtual void UpdateHeroes () {
		
		float grass = GameState.GetGrassPercentage();
		if (grass > 100) grass = 100;
		if (grass < 0) grass = 0;
		
		for (int i = 0; i < 10; i ++) {
			// Hero i unlocks at i*10 percent. So at 45% heroes 0 to 4 show their sprites and the
			// rest show locked ones.
			if (grass >= i * 10) objects[i].sprite = sprites[i];
			else objects[i].sprite = locked[i];
			
			if (isTakeOffSelect) objects[i].renderer.material.color = unselectColor;
		}
	}
	
	public virtual void UpdateSelected () {
		string sh = PlayerPrefs.GetString("selectedHero");
		int i = GameState.GetHeroIndex(sh);
		
		// Recolors only when the stored selection differs from the one painted last.
		if (lastIndexSelected == i) return;
		
		for (int s = 0; s < 10; s ++) {
			if (i == s) objects[s].renderer.material.color = selectColor;
			else objects[s].renderer.material.color =  unselectColor;
		}
		
		lastIndexSelected = i;
	}
}
