/*
 * Shows one comic page at a time by instantiating the prefab for the current index under this
 * object and destroying the previous one. Start opens the page GameState reports for a new hero,
 * or else page 0, then records the page as shown. Navigation stays between 0 and GameState's last
 * page and always goes through ChangePage, which resets the GUI camera, updates ComicControls and
 * places the get-more object.
 */
using UnityEngine;

/// This class controls the movement of the comic
[System.Serializable]
public class ComicController : MonoBehaviour 
{
	public GameObject[] pages;
	public Camera guiCamera;
	public ComicControls controls;
	public GameObject getMore;
	public CameraPageMove pageMove;

	private GameObject currentPageObj;

	private int currentPage;
	private int firstPage;
	private int lastPage;
	
	/// Called on start
	public void Start () 
	{
		this.lastPage = GameState.GetLastPage ();
		int id = GameState.ShowNewHeroPage ();
		if (id > 0)
		{
			this.ChangePage(id);
		}
		else
		{
			this.FirstPage ();
		}
		GameState.UpdateLastPageShown();

	}

	/// Go to the next page
	public void NextPage () 
	{
		if (this.currentPage < this.lastPage) this.ChangePage (this.currentPage + 1);
	}
	
	/// Go to the previous page
	public void PrevPage () 
	{
		if (this.currentPage > 0) this.ChangePage (this.currentPage - 1);
	}
	
	/// Go to the first page
	public void FirstPage () 
	{
		this.ChangePage (this.firstPage);
	}
	
	/// Go to the last page
	public void LastPage () 
	{
		this.ChangePage(this.lastPage);
	}
	
	/// Change to a specific page
	public void ChangePage (int index) 
	{
		this.currentPage = index;
		if (this.currentPageObj){
			Destroy (this.currentPageObj);
		}

		// index must lie within pages; navigation can reach lastPage, so pages needs at least
		// lastPage + 1 entries.
		this.currentPageObj = (GameObject)Instantiate(this.pages[index]);
		this.currentPageObj.transform.parent = this.transform;
		this.ResetCameraPostion ();

		// With only page 0 unlocked, the navigation UI is hidden and the camera scroll is shown
		// instead.
		if (this.lastPage == 0)
		{
			this.controls.HideAll();
			this.pageMove.ShowScroll();
		}
		else
		{
			this.controls.UpdateActives (this.currentPage, this.lastPage);
		}

		// The get-more object appears only on the last unlocked page when its index is below 10,
		// at y -15.5, or at -17 when that page is 0.
		if ( this.currentPage == this.lastPage && this.currentPage < 10 )
		{
			float yPos = -15.5f;

			Vector3 get = this.getMore.transform.position;
			get.y = yPos;
			this.getMore.transform.position = get;

			if (this.currentPage == 0)
			{
				yPos = -17.0f;
				get = this.getMore.transform.position;
				get.y = yPos;
				this.getMore.transform.position = get;
			}
			this.getMore.SetActive(true);
		}
		else
		{
			this.getMore.SetActive(false);
		}
	}
	
	/// Return the current page
	public int GetCurrent () 
	{
		return this.currentPage;
	}

	/// Re-position camera
	public void ResetCameraPostion()
	{
		CameraPageMove cameraStart = guiCamera.GetComponent("CameraPageMove") as CameraPageMove;
		cameraStart.ResetPosition();
	}
}
