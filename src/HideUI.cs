/*
 * Toggles the QuestBoard on each click, and Update reapplies the flag every frame by activating or
 * deactivating it.
 */
using UnityEngine;

public class HideUI : MonoBehaviour {
	public bool hiding;
	public GameObject hideObject;

	void Start () {
		hiding = false;

		hideObject = GameObject.Find ("QuestBoard");
	
	}
	
	void Update () {
		if (hiding) {
						hideObject.SetActive(false);
				} else {
			hideObject.SetActive(true);
				}
	
	}

	public void OnMouseDown(){

		if (hiding) {
			hiding = false;
				} else {
			hiding = true;
				}
		}



	}
