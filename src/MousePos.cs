/*
 * Replaces the system cursor with a texture drawn in OnGUI at the pointer. Update picks that
 * texture from StaticGame.Where and SeedControl.Tool. In the four plant fields and the pet field,
 * each tool has an idle image in Mose and a pressed image shown while the left button is held;
 * everywhere else Mose[0] is used. Screen.showCursor is cleared in Start and again on every GUI
 * pass.
 */
using UnityEngine;


public class MousePos : MonoBehaviour {
    public Texture2D[] Mose;
    public Texture2D Water;
    public Texture2D Fertil;
    public Texture2D Cut;
    public Texture2D Pick;
    public Texture2D Spray;
    public Texture2D food;
    bool DelayBack;
    float subDelayBack = 1;
    float delayback = 1;
    CursorMode cursorMode;
    Vector2 hotSpot = new Vector2(100, 100);
    int cursorSizeX = 64;
    int cursorSizeY = 64;
    int cursorIndex = 0;
    /// <summary>
    /// This is the texture OnGUI draws; Update sets it on every frame.
    /// </summary>
    Texture2D yourCursor;
    void Start () {
        Screen.showCursor = false;
    }
    void OnGUI()
    {
        if (Input.GetKey(KeyCode.Mouse0))
        {
        }
        
        Screen.showCursor = false;
        // Integer division makes the offset 64 / 10 = 6, so the texture's top-left corner sits 6
        // pixels left of and above the pointer; GUI coordinates count y from the top, as
        // Event.current.mousePosition does.
        GUI.DrawTexture(new Rect(Event.current.mousePosition.x - cursorSizeX / 10, Event.current.mousePosition.y - cursorSizeY / 10, cursorSizeX, cursorSizeY), yourCursor);

    }
	// Update is called once per frame
	void Update () {
        // In these fields, a tool name that matches no branch leaves yourCursor as it was last
        // set.
        if (StaticGame.Where == "InPlant1" || StaticGame.Where == "InPlant2" || StaticGame.Where == "InPlant3" || StaticGame.Where == "InPlant4" || StaticGame.Where == "InPetPlant") { 
        
            if(SeedControl.Tool == "Pick")
            {
                // The texture is read before cursorIndex is set for this tool, so the first frame
                // after a tool change still shows the previous index.
                yourCursor = Mose[cursorIndex];
                // Indices 0 to 6 are used across the tools, so Mose needs at least seven entries.
                cursorIndex = 3;
                if (Input.GetKey(KeyCode.Mouse0))
                {
                    yourCursor = Pick;
                }
            }
            else if (SeedControl.Tool == "Spray")
            {
                yourCursor = Mose[cursorIndex];
                cursorIndex = 4;
                if (Input.GetKey(KeyCode.Mouse0))
                {
                    yourCursor = Spray;
                }
                else
                {
                    yourCursor = Mose[cursorIndex];
                }
            }
            else if (SeedControl.Tool == "Fertilizer")
            {
                yourCursor = Mose[cursorIndex];
                cursorIndex = 2;
                if (Input.GetKey(KeyCode.Mouse0))
                {
                    yourCursor = Fertil;

                }
                else
                {
                    yourCursor = Mose[cursorIndex];
                }
            }
            else if (SeedControl.Tool == "Watering")
            {
                yourCursor = Mose[cursorIndex];
                cursorIndex = 1;
                if (Input.GetKey(KeyCode.Mouse0))
                {
                    yourCursor = Water;
                }
                else
                {
                    yourCursor = Mose[cursorIndex];
                }
            }
            else if (SeedControl.Tool == "Cut")
            {
                yourCursor = Mose[cursorIndex];
                cursorIndex = 5;
                if (Input.GetKey(KeyCode.Mouse0))
                {
                    yourCursor = Cut;
                }
                else
                {
                    yourCursor = Mose[cursorIndex];
                }
            }
            else if (SeedControl.Tool == "Food")
            {
                yourCursor = Mose[cursorIndex];
                cursorIndex = 6;
                if (Input.GetKey(KeyCode.Mouse0))
                {
                    yourCursor = food;
                }
                else
                {
                    yourCursor = Mose[cursorIndex];
                }
            }
        }
        else
        {
            // Resetting cursorIndex here means entering a field starts from the default texture.
            cursorIndex = 0;
            yourCursor = Mose[cursorIndex];
        }
    }
    /// <summary>
    /// Loads the Play scene; nothing in this method writes PlayerPrefs.
    /// </summary>
    public void BacktoMenu()
    {
        Application.LoadLevel("Play");
    }

}
