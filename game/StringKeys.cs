/*
 * Holds the localized string table for the current language. Start uses the language saved in
 * PlayerPrefs under "lan"; on first run it derives one from the system language and saves it. It
 * then loads that language's key table from LanguagesHash, and GetValue serves strings to other
 * scripts, returning "not_ready" until a table is loaded. CurrentLan and Languages are static, so
 * they are shared across scenes and all instances.
 */
using System;
using System.Collections;

using UnityEngine;
[Serializable]
public class StringKeys : MonoBehaviour
{
    [NonSerialized]
    public static string CurrentLan = "en_US";
    [NonSerialized]
    public static string[] Languages;
    private LanguagesHash languagesHash;
    private Hashtable lanKeys;

    public virtual void Start()
    {
         	this.languagesHash = new LanguagesHash();

            if (StringKeys.Languages == null) {
                    StringKeys.Languages = new string[] { 
                        "en_US",
                        "es_AR"
                         };


            }
	        
	        
                // Loading English first means a table is ready even if the saved code is not in
                // Languages, because SetLanguage then leaves CurrentLan as it was.
                this.SetLanguage("en_US");

        
         	string lan = PlayerPrefs.GetString("lan", "none");
         	if (lan == "none") {
         		lan = this.GetSOLanCode(Application.systemLanguage);
         		this.SetLanguage(lan);
         		this.SaveLanguage();
            }
            else {
         		this.SetLanguage(lan);
            }
    }

    public virtual void SetLanguage(string lan)
    {
         	int found = Array.IndexOf<string>(StringKeys.Languages, lan);
        
         	// An unknown code leaves CurrentLan unchanged, but ParseKeys still reloads the table
         	// for whatever CurrentLan holds.
         	if (found > -1) {
         		StringKeys.CurrentLan = lan;
            }
                    
                    this.ParseKeys();
    }

     public virtual string GetStoredLanguage()
    {
         	string lan = PlayerPrefs.GetString("lan", "none");
         	if (lan == "none") {
         		return this.GetSOLanCode(Application.systemLanguage);
            }
         	return lan;
    }

    public virtual string GetValue(string id)
    {
         	if (this.lanKeys == null || this.lanKeys.Count == 0) {
         		return "not_ready";
            }
         	if (this.lanKeys[id] == null) {
            return id + ": NOT_FOUND";
            }
         	// In the stored text, each literal backslash-n becomes a line break and every double
         	// quote is removed.
         	return Convert.ToString(this.lanKeys[id]).Replace("\\n", Environment.NewLine).Replace("\"", string.Empty);
    }

    public virtual void SaveLanguage()
    {
         	PlayerPrefs.SetString("lan", StringKeys.CurrentLan);
    }


	private string GetSOLanCode(SystemLanguage systemLanguage)
    {
        string lan = "";
        switch (systemLanguage)
        {
            case SystemLanguage.Spanish:
                lan = "es_AR";
                break;

            default:
                lan = "en_US";
                break;
        }

        int found = Array.IndexOf<string>(Languages, lan);
        return Languages[found];
    }

    private void ParseKeys()
    {
         	int found = Array.IndexOf<string>(StringKeys.Languages, StringKeys.CurrentLan);
        
         	if (found > -1) this.lanKeys = this.languagesHash.GetLanguage(StringKeys.Languages[found]);
    }
}
