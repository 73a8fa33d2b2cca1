using UnityEngine;

/// <summary>
/// Publishes the inspector's map list through a static field.
/// </summary>
public class Mapcontroller : MonoBehaviour {
    public Transform[] Map;
    public static Transform[] Maps;
	// Use this for initialization
	void Awake () {
        // Set in Awake so that Changemap.Start and SeedControl can read Maps during their Start.
        Maps = Map;
	}
	
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
        if (StaticGame.Where == "HomeField")
        {
            // Entering the home field always resets the tool to Pick.
            SeedControl.Tool = "Pick";
        }
	}
}
