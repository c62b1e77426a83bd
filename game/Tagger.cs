/*
 * Holds a list of tag strings and one main tag, with no behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class Tagger : MonoBehaviour {

	public string[] tags;
	public string mainTag;
}
