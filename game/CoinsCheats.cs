/*
 * Counts taps, and on the tenth tap with no gap longer than two seconds it adds 1000 coins, saves
 * progress and refreshes the hero view.
 */
using UnityEngine;

[System.Serializable]
public class CoinsCheats : MonoBehaviour {
	
	public CameraZoom HeroInfoCtrl;
	private int clickCount = 0;
	
	public virtual void OnTouchUp (Vector2 point) {
		CancelInvoke("ClearCheats");
		clickCount++;
		if (clickCount == 10) {
			UpgradeCoins();
			clickCount = 0;
		} else {
			Invoke("ClearCheats", 2.0f);
		}
	}
	
	public virtual void UpgradeCoins () {
		GameState.AddCoins(1000);
		GameState.SaveProgress();
		HeroInfoCtrl.updateHeroView();
	}
	
	public virtual void ClearCheats () {
		clickCount = 0;
	}
}
