/*
 * Shows only the map whose name matches StaticGame.Where by activating that map's children and
 * deactivating the children of every other map in Mapcontroller.Maps. A click on an object with
 * this script sets Where to that object's name, and Start applies the same choice.
 */
using UnityEngine;

public class Changemap : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Changemaps();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public static void Changemaps()
    {
        foreach(Transform m in Mapcontroller.Maps)
        {
            if(m.transform.name != StaticGame.Where)
            {
                foreach(Transform c in m)
                {
                    c.gameObject.SetActive(false);
                }
            }else
            {
                foreach (Transform c in m)
                {
                    c.gameObject.SetActive(true);
                }
            }
        }
    }
    public void OnMouseUp()
    {
        StaticGame.Where = transform.name;
        Changemaps();
    }
}
