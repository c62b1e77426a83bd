/*
 * Settings panel that previews language and volume changes live but stores them only in
 * SaveChanges. While isActive is set, Update copies both slider values to the audio sources every
 * frame and replays the effect sound whenever its volume changes, which gives audible feedback
 * while dragging. Initialize loads the stored language and volumes, then positions the sliders
 * half a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SettingsController : MonoBehaviour {

	public SpriteRenderer EnglishButton;
	public SpriteRenderer SpanishButton;
	
	public Color SelectedColor;
	
	public GameObject MusicGM;
	public GameObject PuchSoundGM;
	
	public AudioSource MusicObject;
	public AudioSource PuchSound;
	
	public Slider musicSlider;
	public Slider soundSlider;
	
	public bool isActive = false;
	
	private float lastSoundVolume;
	private StringKeys stringKeys;
	
	public virtual void Start () {
		stringKeys = (StringKeys) GameObject.Find("StringKeys").GetComponent("StringKeys");
	}
	
	public virtual void Update () {
		if (isActive) {
			
			if (!MusicGM.activeInHierarchy) {
				MusicGM.SetActive(true);
				PuchSoundGM.SetActive(true);
			}
			
			MusicObject.volume = musicSlider.GetSliderPercent();
			PuchSound.volume = soundSlider.GetSliderPercent();
			
			// Compares against the last volume it played at, so the sound plays once per change
			// and not every frame.
			if (lastSoundVolume != PuchSound.volume) {
				PuchSound.Play();
				lastSoundVolume = PuchSound.volume;
			}
			
		} else {
			if (MusicGM.activeInHierarchy) {
				MusicGM.SetActive(false);
				PuchSoundGM.SetActive(false);
			}
		}
	}
	
	public virtual IEnumerator  Initialize () {
		// get language
		string language = stringKeys.GetStoredLanguage();
		// Only en_US and es_AR are recognized; any other stored value leaves both button colors
		// unchanged.
		if (language == "en_US") EnglishClicked();
		else if (language == "es_AR") SpanishClicked();
		
		// music and fx
		float musicVol = GameState.GetCurrentFloat("musicvol");
		float fxVol = GameState.GetCurrentFloat("fxvol");
		MusicObject.volume = musicVol;
		lastSoundVolume = fxVol;
		PuchSound.volume = fxVol;
		
		yield return new WaitForSeconds(0.5f);

		musicSlider.SetPercentage(musicVol);
		soundSlider.SetPercentage(fxVol);
	}
	
	public virtual void SpanishClicked () {
		EnglishButton.color = Color.white;
		SpanishButton.color = SelectedColor;
		stringKeys.SetLanguage("es_AR");
	}
	
	public virtual void EnglishClicked () {
		EnglishButton.color = SelectedColor;
		SpanishButton.color = Color.white;
		stringKeys.SetLanguage("en_US");
	}
	
	public virtual void CancelChanges () {
		// Reapplying the stored language undoes any unsaved SetLanguage call made by the language
		// buttons.
		stringKeys.SetLanguage(stringKeys.GetStoredLanguage());
		MusicObject.volume = GameState.GetCurrentFloat("musicvol");
	}
	
	public virtual void SaveChanges () {
		GameState.SetCurrentFloat("musicvol", MusicObject.volume);
		GameState.SetCurrentFloat("fxvol", PuchSound.volume);
		
		stringKeys.SaveLanguage();
		
		GameState.SaveProgress();
	}
}
