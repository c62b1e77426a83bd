// Stand-in for the ad service, which is not rebuilt here: it keeps which banners are up and prints
// each change, and its full-screen ad closes at once, after which it sets Time.timeScale back to 1
// and loads the scene it was handed.
using System.Collections.Generic;
using UnityEngine;

public class AdsController : MonoBehaviour
{
	public static AdsController current;

	public readonly HashSet<string> banners = new HashSet<string>();

	public void Awake()
	{
		current = this;
	}

	public void ShowBanner(string where)
	{
		if (banners.Add(where)) Engine.Say("Ad: banner shown (" + where + ")");
	}

	public void HideBanner(string where)
	{
		if (banners.Remove(where)) Engine.Say("Ad: banner hidden (" + where + ")");
	}

	public void ShowFullScreenAd(string sceneName)
	{
		Engine.Say("Ad: full-screen ad shown and closed");
		Time.timeScale = 1;
		Application.LoadLevel(sceneName);
	}
}
