using UnityEngine;

/// <summary>
/// Plays the click sound held by the AudioSource beside it.
/// </summary>
public class AudioScript : MonoBehaviour {

	public void OnMouseDown () {
		GetComponent<AudioSource> ().Play ();
	}
}
