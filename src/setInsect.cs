using UnityEngine;

public class setInsect : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// The parent must have a FarMControl. This object registers as its insect marker.
		this.transform.parent.GetComponent<FarMControl> ().Insect = this.transform;
		this.transform.renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Re-synced every frame, so visibility always follows inSect.
		this.transform.renderer.enabled = this.transform.parent.GetComponent<FarMControl> ().inSect;
	}
}
