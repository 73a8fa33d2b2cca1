using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggles the global audio pause. Sprite 0 shows sound on and sprite 1 shows sound off.
/// </summary>
public class SOundCon : MonoBehaviour {
    public Sprite[] Sound;
    bool SoundOn;
	// Use this for initialization
	void Start () {
        // The pause outlasts a scene load, so the button starts from it.
        SoundOn = !AudioListener.pause;
	}
	
	// Update is called once per frame
	void Update () {
        if (!SoundOn)
        {
            GetComponent<Image>().sprite = Sound[1];
        }
        else
        {
            GetComponent<Image>().sprite = Sound[0];
        }

	}
    public void OnMouseUp()
    {
        SoundOn = !SoundOn;
        // AudioListener.pause mutes every audio source, not only this object.
        AudioListener.pause = !SoundOn;

    }
}
