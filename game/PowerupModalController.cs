/*
 * Fills and shows a modal that describes one power-up, or a locked placeholder, using localized
 * texts from the scene's StringKeys object. Show is a coroutine that waits until the keys stop
 * returning not_ready before it writes any text, so the modal appears only after the strings are
 * loaded.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PowerupModalController : MonoBehaviour {
	
	public TextMesh Title;
	public TextMesh Desc;
	public SpriteRenderer PowerUp;
	public Sprite PowerLocked;
	
	public GameObject PowerNew;
	public GameObject PowerNewBg;
	
	private StringKeys stringKeys;
	
	public virtual void Start () {
		stringKeys = (StringKeys) GameObject.Find("StringKeys").GetComponent("StringKeys");
	}
	
	public virtual void OnCloseModal () {
		gameObject.SetActive(false);
	}
	
	public virtual void InitStringKeys () {
		// Show or ShowLocked can be called before this object's Start has run, as from
		// PowersSelectorController.Start, so the lookup is repeated here when the reference is
		// still unset.
		if (!stringKeys) stringKeys = (StringKeys) GameObject.Find("StringKeys").GetComponent("StringKeys");
	}
	
	public virtual IEnumerator Show (string name, Sprite powerup, bool isNew) {
		
		InitStringKeys();
		
		while (stringKeys.GetValue("pu_title_locked") == "not_ready") {
			yield return null;
		}
		
		Title.text = stringKeys.GetValue("pu_title_"+name);
		Desc.text = stringKeys.GetValue("pu_desc_"+name);
		
		PowerUp.sprite = powerup;
		
		gameObject.SetActive(true);
		
		// The new badge and its background are toggled together, so a reused modal never keeps a
		// stale badge.
		if (isNew) {
			PowerNew.SetActive(true);
			PowerNewBg.SetActive(true);
		} else {
			PowerNew.SetActive(false);
			PowerNewBg.SetActive(false);
		}
	}
	
	public virtual void ShowLocked () {
		
		InitStringKeys();
		
		Title.text = stringKeys.GetValue("pu_title_locked");
		Desc.text = stringKeys.GetValue("pu_desc_locked");
		PowerUp.sprite = PowerLocked;
		PowerNew.SetActive(false);
		PowerNewBg.SetActive(false);
		
		gameObject.SetActive(true);
	}
}
