using UnityEngine;

/// <summary>
/// The seed menu. Its children, the seed buttons, are shown only while Active is true.
/// </summary>
public class ActiveSeed : MonoBehaviour {
	public bool Active;

	// Update is called once per frame
	void Update () {
		foreach (Transform c in transform) {
			c.gameObject.SetActive (Active);
		}
	}

	void OnMouseUp () {
		Active = !Active;
	}
}
