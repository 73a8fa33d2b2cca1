/*
 * Holds the four seed plots as static arrays shared by every script. Start fills them from
 * PlayerPrefs, and they are written back on quit or through StaticGame.BacktoMenu. Clicking a seed
 * button, named by its item index, spends that item from StaticGame.Item into the plot of the
 * current field and closes the parent ActiveSeed menu. Tool is the shared tool name that MousePos,
 * PetfoodControl and Mapcontroller read.
 */
using UnityEngine;

public class SeedControl : MonoBehaviour {
    /// <summary>
    /// Each of the 12 slots holds 0 when empty, or else the item index of the seed in it;
    /// GotoScene.PlayGame replaces these arrays for a new game.
    /// </summary>
    public static int[] Plant1 = new int[12];
    public static int[] Plant2 = new int[12];
    public static int[] Plant3 = new int[12];
    public static int[] Plant4 = new int[12];
    public static string Tool = "Pick";

	// Use this for initialization
	void Start () {
        // Only keys that exist are read, so a slot with no saved value keeps what the array held,
        // such as the zeros of a fresh array.
        for (int i = 0; i < Plant1.Length; i++)
        {
            if (PlayerPrefs.HasKey("savedPlant1" + i))
            {
                Plant1[i] = PlayerPrefs.GetInt("savedPlant1" + i);
            }
        }
        for (int i = 0; i < Plant2.Length; i++)
        {
            if (PlayerPrefs.HasKey("savedPlant2" + i))
            {
                Plant2[i] = PlayerPrefs.GetInt("savedPlant2" + i);
            }
        }
        for (int i = 0; i < Plant3.Length; i++)
        {
            if (PlayerPrefs.HasKey("savedPlant3" + i))
            {
                Plant3[i] = PlayerPrefs.GetInt("savedPlant3" + i);
            }
        }
        for (int i = 0; i < Plant4.Length; i++)
        {
            if (PlayerPrefs.HasKey("savedPlant4" + i))
            {
                Plant4[i] = PlayerPrefs.GetInt("savedPlant4" + i);
            }
        }
	}
    /// <summary>
    /// Activates the map roots themselves, while Changemap toggles only their children.
    /// </summary>
    public static void OpenMap()
    {
        foreach (Transform m in Mapcontroller.Maps)
        {
            m.gameObject.SetActive(true);
        }
    }
    void OnApplicationQuit()
    {
        OpenMap();
        SavePlants();
    }
    /// <summary>
    /// StaticGame.BacktoMenu calls this too, so Back saves the seed plots as quitting does.
    /// </summary>
    public static void SavePlants()
    {
        for (int i = 0; i < Plant1.Length; i++)
        {
            PlayerPrefs.SetInt("savedPlant1" + i, Plant1[i]);
        }
        for (int i = 0; i < Plant2.Length; i++)
        {
            PlayerPrefs.SetInt("savedPlant2" + i, Plant2[i]);
        }
        for (int i = 0; i < Plant3.Length; i++)
        {
            PlayerPrefs.SetInt("savedPlant3" + i, Plant3[i]);
        }
        for (int i = 0; i < Plant4.Length; i++)
        {
            PlayerPrefs.SetInt("savedPlant4" + i, Plant4[i]);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseUp()
    {
        // The seed menu closes on every click, even when the seed count is 0 and nothing gets
        // planted.
        transform.parent.GetComponent<ActiveSeed>().Active = false;
        // The object's name must parse as an integer index into Item, from 0 to 11, or int.Parse
        // throws.
        if (StaticGame.Item[int.Parse(transform.name)] > 0)
        {
            if (StaticGame.Where == "InPlant1")
            {
                int planted = 0;
                // Every slot still at 0 takes this seed, and the count drops by one at most.
                // Example: for a button named 2 with Plant1 all zero, all 12 slots become 2,
                // planted reaches 12 and Item[2] falls by 1. With no slot at 0, nothing changes
                // and no seed is spent.
                for (int i = 0; i < Plant1.Length; i++)
                {
                    if (Plant1[i] == 0)
                    {
                        Plant1[i] = int.Parse(transform.name);
                        planted++;
                    }
                }
                if (planted > 0)
                {
                    StaticGame.Item[int.Parse(transform.name)] -= 1;
                }
            }
            else if (StaticGame.Where == "InPlant2")
            {
                int planted = 0;
                for (int i = 0; i < Plant2.Length; i++)
                {
                    if (Plant2[i] == 0)
                    {
                        Plant2[i] = int.Parse(transform.name);
                        planted++;
                    }
                }
                if (planted > 0)
                {
                    StaticGame.Item[int.Parse(transform.name)] -= 1;
                }
            }
            else if (StaticGame.Where == "InPlant3")
            {
                int planted = 0;
                for (int i = 0; i < Plant3.Length; i++)
                {
                    if (Plant3[i] == 0)
                    {
                        Plant3[i] = int.Parse(transform.name);
                        planted++;
                    }
                }
                if (planted > 0)
                {
                    StaticGame.Item[int.Parse(transform.name)] -= 1;
                }
            }
            else if (StaticGame.Where == "InPlant4")
            {
                int planted = 0;
                for (int i = 0; i < Plant4.Length; i++)
                {
                    if (Plant4[i] == 0)
                    {
                        Plant4[i] = int.Parse(transform.name);
                        planted++;
                    }
                }
                if (planted > 0)
                {
                    StaticGame.Item[int.Parse(transform.name)] -= 1;
                }
            }

        }
    }
}
