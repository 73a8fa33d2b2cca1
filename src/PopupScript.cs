using UnityEngine;

/// <summary>
/// Floats upward at 50 units per second and destroys itself after 0.7 seconds.
/// </summary>
public class PopupScript : MonoBehaviour {
    float delay;
	// Use this for initialization
	void Start () {
        delay = 0.7f;
	}
	
	// Update is called once per frame
	void Update () {
        delay -= Time.deltaTime;
        transform.Translate(Vector2.up*50*Time.deltaTime);
        if (delay <= 0)
        {
            Destroy(gameObject);
        }
	
	}
}
