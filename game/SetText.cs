/*
 * Fills this object's TextMesh with the localized string for key once StringKeys has loaded. In
 * the MainMenu scene it also reloads the text whenever the current language changes.
 */
using System;
using System.Collections;

using UnityEngine;
[Serializable]
public class SetText : MonoBehaviour
{
    public string key;
    private string currentLan;

	private bool ready;

	private StringKeys stringKeys;

		private TextMesh txtMesh;

    public virtual IEnumerator Start()
    {
		this.stringKeys = (StringKeys)GameObject.Find("StringKeys").GetComponent("StringKeys");

         	// GetValue returns "not_ready" until StringKeys has parsed its table, so Start yields
         	// one frame at a time until it has.
         	while (this.stringKeys.GetValue(this.key) == "not_ready") {
         		yield return null;
         	}

         	this.currentLan = StringKeys.CurrentLan;
         	this.txtMesh = (TextMesh)this.gameObject.GetComponent("TextMesh");
         	this.LoadText();
         	// Outside MainMenu, ready stays false, so Update never refreshes the text in that
         	// scene.
         	this.ready = Application.loadedLevelName == "MainMenu";
    }

    public virtual void Update()
    {
         	if (this.ready && this.currentLan != StringKeys.CurrentLan) {
         		this.LoadText();
         		this.currentLan = StringKeys.CurrentLan;
       		}
    }

    public virtual void LoadText()
    {
         	this.txtMesh.text = this.stringKeys.GetValue(this.key);
    }

}
