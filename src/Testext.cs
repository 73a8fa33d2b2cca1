using UnityEngine;

/// <summary>
/// Shows the parent object's name as its text, for example a hut named 3 shows 3.
/// </summary>
public class Testext : MonoBehaviour {

	// Use this for initialization
	void Start () {
        transform.GetComponent<TextMesh>().text = transform.parent.name;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
