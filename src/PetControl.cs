/*
 * Each frame shows as many pets as StaticGame.Item[0] holds and copies every hut's
 * PetfoodControl.HaveFood into the static Havefood array that StaticGame.SaveP4 saves.
 */
using UnityEngine;

public class PetControl : MonoBehaviour {
    public Transform[] Pet;
    public Transform[] PetFood;
    public Transform[] Egg;
    public static bool[] Havefood = new bool[5];
    public Transform[] PetHut;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        for (int i = 0; i < Pet.Length; i++)
        {
            // With Item[0] = 2, pets 0 and 1 show and pet 2 hides, since 3 > 2.
            if (i + 1 > StaticGame.Item[0])
            {
                Pet[i].renderer.enabled = false;
            }
            else
            {
                Pet[i].renderer.enabled = true;
            }
            Havefood[i] = PetHut[i].transform.GetComponent<PetfoodControl>().HaveFood;
        }
	}
    void OnApplicationQuit()
    {
    }
}
