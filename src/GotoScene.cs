using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Switches between the two menu panels and carries the player name into the game scene through a
/// static field.
/// </summary>
public class GotoScene : MonoBehaviour {
    public GameObject[] SetObject;
    public static string name;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.HasKey("savedName"))
        {
        }
        SetObject[0].SetActive(true);
        SetObject[1].SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        if (GameObject.Find("InputField") != null)
        {
            // The name is copied every frame while the field exists, because the field is not
            // there after the scene changes.
            name = GameObject.Find("InputField").GetComponent<InputField>().text;
        }

	}
    public void GotoPlay()
    {
        SetObject[0].SetActive(false);
        SetObject[1].SetActive(true);
    }
    public void GotoMenu()
    {
        SetObject[0].SetActive(true);
        SetObject[1].SetActive(false);
    }
    public void PlayGame()
    {
        // A new game wipes every saved key, including the name and all field data, and the last
        // game's day, plots and pet food, which static fields keep over a scene load.
        PlayerPrefs.DeleteAll();
        StaticGame.Day = 0;
        SeedControl.Plant1 = new int[12];
        SeedControl.Plant2 = new int[12];
        SeedControl.Plant3 = new int[12];
        SeedControl.Plant4 = new int[12];
        PetControl.Havefood = new bool[5];
        Application.LoadLevel("Game");
    }
    public void LoadGame()
    {
        if (PlayerPrefs.HasKey("savedName"))
        {
            // If no name was saved, the name currently held is kept.
            name = PlayerPrefs.GetString("savedName");
        }
        Application.LoadLevel("Game");
    }
}
