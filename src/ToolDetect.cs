using UnityEngine;

public class ToolDetect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The clicked object's name becomes the selected tool, so renaming it changes the selection.
	/// </summary>
	public void OnMouseUp(){
		SeedControl.Tool = this.transform.name;
	}

}
