/*
 * Keeps one hut's food flag at the Havefood index equal to the object's name minus one, so huts
 * are named 1, 2 and so on. Start restores the flag from its saved key. Update mirrors it into
 * PetControl.Havefood and shows the food in the pet field, and a click with the Food tool fills an
 * empty hut.
 */
using UnityEngine;

public class PetfoodControl : MonoBehaviour {
    public bool HaveFood = false;
    public Transform food;
	// Use this for initialization
	void Start () {
            if (PlayerPrefs.HasKey("savedHavefood" + (int.Parse(transform.name) - 1)))
            {
                // SaveP4 writes 0 for a hut with food and 1 for one without, so 0 here means food.
                if(PlayerPrefs.GetInt("savedHavefood" + (int.Parse(transform.name) - 1))==0){
                    PetControl.Havefood[int.Parse(transform.name) - 1] = true;
                    HaveFood =true;
                }else{
                PetControl.Havefood[int.Parse(transform.name) - 1] = false;
                    HaveFood =false;
                    }
            }
	}
	
	// Update is called once per frame
	void Update () {
        PetControl.Havefood[int.Parse(transform.name)-1] = HaveFood;
        if (StaticGame.Where == "InPetPlant")
        {
            if (HaveFood)
            {
                food.transform.renderer.enabled = true;
            }
            else
            {
                food.transform.renderer.enabled = false;
            }
        }
	}
    void OnMouseUp()
    {
        // Feeding costs one from Item[1], and a hut that already has food takes none.
        if (!HaveFood & StaticGame.Item[1] > 0 && SeedControl.Tool=="Food")
        {
            StaticGame.Item[1]--;
            HaveFood = true;
        }
    }
}
