/*
 * Holds the state that the other scripts read through static fields: the current place, money,
 * item counts, crop sprites and six per-slot arrays for each of four fields. Awake fills money,
 * items and the field arrays from PlayerPrefs, and Start copies the inspector sprite arrays into
 * AllSprite. OnApplicationQuit and BacktoMenu write the same keys back. Saved flags use 0 for true
 * and 1 for false throughout.
 */
using UnityEngine;

public class StaticGame : MonoBehaviour {
    /// <summary>
    /// This field hides the inherited Object.name, so inside this class name is the player's name
    /// taken from GotoScene, not the GameObject's name, and it is what goes to savedName.
    /// </summary>
    public string name;
    /// <summary>
    /// Changemap, MousePos, ShowInfoDay and the other scripts branch on this place name, and Awake
    /// resets it to HomeField on each scene load.
    /// </summary>
    public static string Where;
    public static int Money;
    /// <summary>
    /// Holds one count per shop item, twelve in all, indexed as ShopController lists them; seed
    /// buttons use the seed's index both here and in the plots.
    /// </summary>
    public static int[] Item;
    /// <summary>
    /// Crop sprites are indexed by seed item number; Start replaces rows 2 to 9, and rows 0 and 1
    /// stay arrays of four null entries.
    /// </summary>
    public static Sprite[][] AllSprite = new Sprite[10][] { new Sprite[4], new Sprite[4], new Sprite[4], new Sprite[4], new Sprite[4], new Sprite[4], new Sprite[4], new Sprite[4], new Sprite[4], new Sprite[4] };
    public Sprite[] Carrot;
    public Sprite[] Lettuce;
    public Sprite[] Onion;
    public Sprite[] Corn;
    public Sprite[] Pumpkin;
    public Sprite[] StrawBerry;
    public Sprite[] Tomato;
    public Sprite[] WaterMelon;
    public static int Day;

    /// <summary>
    /// Five egg flags, written by SaveP4 but not read back in Awake.
    /// </summary>
    public static bool[] Egg = new bool[5];

    /// <summary>
    /// Each field has 48 slots per array, and all six arrays of a field share the slot index.
    /// </summary>
    public static int[] LVSeedP1 = new int[48];
    public static int[] FruitP1 = new int[48];
    public static bool[] WaterReP1 = new bool[48];
    public static bool[] FertilizerRecieveP1 = new bool[48];
    public static int[] CurrDayP1 = new int[48];
    public static bool[] InsectP1 = new bool[48];

    public static int[] LVSeedP2 = new int[48];
    public static int[] FruitP2 = new int[48];
    public static bool[] WaterReP2 = new bool[48];
    public static bool[] FertilizerRecieveP2 = new bool[48];
    public static int[] CurrDayP2 = new int[48];
    public static bool[] InsectP2 = new bool[48];

    public static int[] LVSeedP3 = new int[48];
    public static int[] FruitP3 = new int[48];
    public static bool[] WaterReP3 = new bool[48];
    public static bool[] FertilizerRecieveP3 = new bool[48];
    public static int[] CurrDayP3 = new int[48];
    public static bool[] InsectP3 = new bool[48];

    public static int[] LVSeedP4 = new int[48];
    public static int[] FruitP4 = new int[48];
    public static bool[] WaterReP4 = new bool[48];
    public static bool[] FertilizerRecieveP4 = new bool[48];
    public static int[] CurrDayP4 = new int[48];
    public static bool[] InsectP4 = new bool[48];
    /// <summary>
    /// Awake runs before every Start in the scene, so SeedControl, PetfoodControl and the others
    /// see money, items and fields already loaded.
    /// </summary>
    void Awake()
    {
        // GotoScene.name is the static field filled from the input field or from the saved name,
        // so it must be set before this scene loads.
        name = GotoScene.name;
        Where = "HomeField";
        // Items are rebuilt on each load, and any index with no saved key stays 0.
        Item = new int[12];
        if (PlayerPrefs.HasKey("savedMoney"))
        {
            Money = PlayerPrefs.GetInt("savedMoney");
        }
        else
        {
            // savedMoney is absent after PlayGame's DeleteAll, so a new game starts at 400.
            Money = 400;
        }
        for (int i = 0; i < Item.Length; i++)
        {
            if (PlayerPrefs.HasKey("savedItem" + i))
            {
                Item[i] = PlayerPrefs.GetInt("savedItem" + i);
            }
        }
        // The field arrays are read back too, so a field not opened this session saves what it
        // held.
        LoadField(1, LVSeedP1, FruitP1, CurrDayP1, WaterReP1, FertilizerRecieveP1, InsectP1);
        LoadField(2, LVSeedP2, FruitP2, CurrDayP2, WaterReP2, FertilizerRecieveP2, InsectP2);
        LoadField(3, LVSeedP3, FruitP3, CurrDayP3, WaterReP3, FertilizerRecieveP3, InsectP3);
        LoadField(4, LVSeedP4, FruitP4, CurrDayP4, WaterReP4, FertilizerRecieveP4, InsectP4);
    }
    /// <summary>
    /// Reads one field's arrays under the keys that SaveP1 to SaveP4 write. A missing key reads as
    /// 0, and a missing flag as false.
    /// </summary>
    static void LoadField(int p, int[] lvSeed, int[] fruit, int[] currDay, bool[] water, bool[] fertilizer, bool[] insect)
    {
        for (int i = 0; i < lvSeed.Length; i++)
        {
            // Keys join the prefix, field number and slot with no separator; field 1, slot 12
            // gives savedLvseedp112.
            lvSeed[i] = PlayerPrefs.GetInt("savedLvseedp" + p + i);
            fruit[i] = PlayerPrefs.GetInt("savedFriutp" + p + i);
            currDay[i] = PlayerPrefs.GetInt("savedCurrdayp" + p + i);
            // The default of 1 matters here: GetInt alone returns 0 for an absent key, which this
            // coding reads as true.
            water[i] = PlayerPrefs.GetInt("savedWaterp" + p + i, 1) == 0;
            fertilizer[i] = PlayerPrefs.GetInt("savedFertilizerp" + p + i, 1) == 0;
            insect[i] = PlayerPrefs.GetInt("savedInsectp" + p + i, 1) == 0;
        }
    }
    void Start()
    {
        // A row's index equals the seed's item number in Item, from 2 to 9, and each row is the
        // inspector array itself rather than a copy.
        AllSprite[2] = Carrot;
        AllSprite[3] = Lettuce;
        AllSprite[4] = Onion;
        AllSprite[5] = Corn;
        AllSprite[6] = Pumpkin;
        AllSprite[7] = StrawBerry;
        AllSprite[8] = Tomato;
        AllSprite[9] = WaterMelon;
    }
	
	// Update is called once per frame
	void Update () {
       

	}
    /// <summary>
    /// Writes the name, money, items and all four fields; the seed plots are saved by SeedControl's
    /// own OnApplicationQuit.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.SetString("savedName", name);
        PlayerPrefs.SetInt("savedMoney", Money);
        for (int i = 0; i < Item.Length; i++)
        {
            PlayerPrefs.SetInt("savedItem" + i, Item[i]);
        }
        SaveP1();
        SaveP2();
        SaveP3();
        SaveP4();
    }
    /// <summary>
    /// Saves the same keys as quitting, plus the seed plots, then returns without changing scene.
    /// </summary>
    public void BacktoMenu()
    {
        Debug.Log("SAVEGAME " + name + " " + Money);
        PlayerPrefs.SetString("savedName", name);
        PlayerPrefs.SetInt("savedMoney", Money);
        for (int i = 0; i < Item.Length; i++)
        {
            PlayerPrefs.SetInt("savedItem" + i, Item[i]);
        }
        SaveP1();
        SaveP2();
        SaveP3();
        SaveP4();
        SeedControl.SavePlants();
    }
    /// <summary>
    /// Writes 288 keys for field 1, six arrays of 48 slots each, under the same key names that
    /// LoadField reads.
    /// </summary>
    void SaveP1()
    {
        for (int i = 0; i < LVSeedP1.Length; i++)
        {
            PlayerPrefs.SetInt("savedLvseedp1" + i, LVSeedP1[i]);
        }
        for (int i = 0; i < FruitP1.Length; i++)
        {
            PlayerPrefs.SetInt("savedFriutp1" + i, FruitP1[i]);
        }
        for (int i = 0; i < CurrDayP1.Length; i++)
        {
            PlayerPrefs.SetInt("savedCurrdayp1" + i, CurrDayP1[i]);
        }
        for (int i = 0; i < WaterReP1.Length; i++)
        {
            // A true flag is stored as 0 and false as 1, which is the coding LoadField and
            // PetfoodControl test for.
            if (WaterReP1[i])
            {
                PlayerPrefs.SetInt("savedWaterp1" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedWaterp1" + i, 1);
            }
        }
        for (int i = 0; i < FertilizerRecieveP1.Length; i++)
        {
            if (FertilizerRecieveP1[i])
            {
                PlayerPrefs.SetInt("savedFertilizerp1" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedFertilizerp1" + i, 1);
            }
        }
        for (int i = 0; i < InsectP1.Length; i++)
        {
            if (InsectP1[i])
            {
                PlayerPrefs.SetInt("savedInsectp1" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedInsectp1" + i, 1);
            }
        }
    }
    /// <summary>
    /// Works the same as SaveP1, with the p2 key names and the field 2 arrays.
    /// </summary>
    void SaveP2()
    {
        for (int i = 0; i < LVSeedP2.Length; i++)
        {
            PlayerPrefs.SetInt("savedLvseedp2" + i, LVSeedP2[i]);
        }
        for (int i = 0; i < FruitP2.Length; i++)
        {
            PlayerPrefs.SetInt("savedFriutp2" + i, FruitP2[i]);
        }
        for (int i = 0; i < CurrDayP2.Length; i++)
        {
            PlayerPrefs.SetInt("savedCurrdayp2" + i, CurrDayP2[i]);
        }
        for (int i = 0; i < WaterReP2.Length; i++)
        {
            if (WaterReP2[i])
            {
                PlayerPrefs.SetInt("savedWaterp2" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedWaterp2" + i, 1);
            }
        }
        for (int i = 0; i < FertilizerRecieveP2.Length; i++)
        {
            if (FertilizerRecieveP2[i])
            {
                PlayerPrefs.SetInt("savedFertilizerp2" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedFertilizerp2" + i, 1);
            }
        }
        for (int i = 0; i < InsectP2.Length; i++)
        {
            if (InsectP2[i])
            {
                PlayerPrefs.SetInt("savedInsectp2" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedInsectp2" + i, 1);
            }
        }
    }
    /// <summary>
    /// Works the same as SaveP1, with the p3 key names and the field 3 arrays.
    /// </summary>
    void SaveP3()
    {
        for (int i = 0; i < LVSeedP3.Length; i++)
        {
            PlayerPrefs.SetInt("savedLvseedp3" + i, LVSeedP3[i]);
        }
        for (int i = 0; i < FruitP3.Length; i++)
        {
            PlayerPrefs.SetInt("savedFriutp3" + i, FruitP3[i]);
        }
        for (int i = 0; i < CurrDayP3.Length; i++)
        {
            PlayerPrefs.SetInt("savedCurrdayp3" + i, CurrDayP3[i]);
        }
        for (int i = 0; i < WaterReP3.Length; i++)
        {
            if (WaterReP3[i])
            {
                PlayerPrefs.SetInt("savedWaterp3" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedWaterp3" + i, 1);
            }
        }
        for (int i = 0; i < FertilizerRecieveP3.Length; i++)
        {
            if (FertilizerRecieveP3[i])
            {
                PlayerPrefs.SetInt("savedFertilizerp3" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedFertilizerp3" + i, 1);
            }
        }
        for (int i = 0; i < InsectP3.Length; i++)
        {
            if (InsectP3[i])
            {
                PlayerPrefs.SetInt("savedInsectp3" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedInsectp3" + i, 1);
            }
        }
    }
    /// <summary>
    /// Works the same as SaveP1 for field 4, then also writes the pet food and egg flags.
    /// </summary>
    void SaveP4()
    {
        for (int i = 0; i < LVSeedP4.Length; i++)
        {
            PlayerPrefs.SetInt("savedLvseedp4" + i, LVSeedP4[i]);
        }
        for (int i = 0; i < FruitP4.Length; i++)
        {
            PlayerPrefs.SetInt("savedFriutp4" + i, FruitP4[i]);
        }
        for (int i = 0; i < CurrDayP4.Length; i++)
        {
            PlayerPrefs.SetInt("savedCurrdayp4" + i, CurrDayP4[i]);
        }
        for (int i = 0; i < WaterReP4.Length; i++)
        {
            if (WaterReP4[i])
            {
                PlayerPrefs.SetInt("savedWaterp4" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedWaterp4" + i, 1);
            }
        }
        for (int i = 0; i < FertilizerRecieveP4.Length; i++)
        {
            if (FertilizerRecieveP4[i])
            {
                PlayerPrefs.SetInt("savedFertilizerp4" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedFertilizerp4" + i, 1);
            }
        }
        for (int i = 0; i < InsectP4.Length; i++)
        {
            if (InsectP4[i])
            {
                PlayerPrefs.SetInt("savedInsectp4" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedInsectp4" + i, 1);
            }
        }
        // The pet food and egg flags are saved only here, so SaveP4 must keep running for them to
        // persist.
        for (int i = 0; i < PetControl.Havefood.Length; i++)
        {
            if (PetControl.Havefood[i])
            {
                PlayerPrefs.SetInt("savedHavefood" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedHavefood" + i, 1);
            }
        }
        // Egg flags use the same 0-for-true coding, under savedEgg followed by the index.
        for (int i = 0; i < Egg.Length; i++)
        {
            if (Egg[i])
            {
                PlayerPrefs.SetInt("savedEgg" + i, 0);
            }
            else
            {
                PlayerPrefs.SetInt("savedEgg" + i, 1);
            }
        }
    }
}
