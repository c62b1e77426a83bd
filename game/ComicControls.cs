/*
 * Drives the comic screen's UI. It copies ComicController's current page into every page-number
 * label each frame, toggles the navigation buttons, and turns button taps into page changes or a
 * timed exit to the main menu.
 */
using UnityEngine;
using System.Collections;

/// This class handles the UI for the comic
[System.Serializable]
public class ComicControls : MonoBehaviour 
{
	public GameObject Comic;
	public TextMesh[] pageNbos;
	public Camera guiCamera;
	public MusicController BackMusic;
	public GameObject bg;
	public GameObject next;
	public GameObject prev;
	public GameObject[] pageNbosObj;
	public LoadingController LoadingCtrl;

	private ComicController comicController;
	
	/// Called on start
	public void Start () 
	{
		this.comicController = Comic.GetComponent("ComicController") as ComicController;
		this.UpdateCurrentPage ();

		AdsController.current.ShowBanner("comic");
	}
	
	/// Called each frame
	public void Update () 
	{
		this.UpdateCurrentPage ();
	}	
	
	/// Update the page nbo
	public void UpdateCurrentPage () 
	{
		// Labels are one-based: page index 0 is shown as "1".
		int val = this.comicController.GetCurrent() + 1;
		foreach (TextMesh pageNbo in this.pageNbos)
		{
			pageNbo.text = val.ToString();
		}
	}

	/// Hide All components
	public void HideAll()
	{
		this.bg.SetActive(false);
		this.next.SetActive(false);
		this.prev.SetActive(false);
		// pageNbosObj needs at least two entries.
		this.pageNbosObj[0].SetActive(false);
		this.pageNbosObj[1].SetActive(false);
	}

	/// Update the components on differents pages
	public void UpdateActives (int currentPage, int lastPage)
	{
		next.SetActive(true);
		prev.SetActive(true);
		if (currentPage == 0)
		{
			prev.SetActive (false);
		}
		if (currentPage == lastPage)
		{
			next.SetActive(false);
		}
	}
	
	/// Called when an UI button is touched
	public IEnumerator onTapButton ( string which ) 
	{
		switch ( which )
		{
			case "back":
				this.comicController.PrevPage();
			break;
			case "forward":
				this.comicController.NextPage();
			break;
			case "exit":
				this.BackMusic.FadeOut(3);
				this.LoadingCtrl.Show (string.Empty, 1f);
				// The exit waits two seconds after starting the fade and the loading screen before
				// it hides the banner and loads MainMenu.
				yield return new WaitForSeconds(2);
				AdsController.current.HideBanner("comic");
				Application.LoadLevel("MainMenu");
			break;
		}
	}
}
