/*
 * Each time the cloud is enabled, it picks a random name from the sky's available traps, shows the
 * sprite at that index, and spawns the matching trap prefab as a child at the cloud's centre.
 */
using UnityEngine;

[System.Serializable]
public class CloudTrapController : MonoBehaviour {
	public Sprite[] sprites;
	public GameObject[] Traps;

	private string currentName;
	private UnityScript.Lang.Array availables;
	private SpriteRenderer spRenderer;
	private GameObject childTrap;

	public virtual void Awake () {
		availables = WorldSky.GetAvailableTraps();
		spRenderer = GetComponent("SpriteRenderer") as SpriteRenderer;
	}
	public virtual void OnEnable () {
		// With no list or an empty one, the cloud keeps its previous sprite and trap.
		if(availables == null || (availables != null && availables.length == 0)) return;

		var rIndex = Random.Range(0, availables.length);
		spRenderer.sprite = sprites[rIndex];
		currentName = availables[rIndex] as string;
		CreateTrap();
	}
	public virtual void CreateTrap () {
		// The prefab is found by the name's position in the game-state trap list, so Traps must
		// follow that list's order.
		var tIndex = System.Array.IndexOf(GameState.GetTraps(), currentName);
		if(childTrap) Destroy(childTrap);
		childTrap = Instantiate(Traps[tIndex]) as GameObject;
		childTrap.transform.parent = transform;
		childTrap.transform.localPosition = Vector3.zero;
	}
}
