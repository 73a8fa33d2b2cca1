/*
 * Builds the object trees of the two scenes in code. Play is a canvas holding a menu and a name
 * panel whose buttons call a GotoScene on that canvas. Game is a controller object that carries
 * the game, shop, map and audio scripts, plus the nine maps as root objects with their fields,
 * pets and shop items, the seed and tool menus, a status canvas, and a camera with cursor
 * textures. Player.Start registers Play and Game as scene builders, and Engine.Frame runs one
 * after clearing the scene. The scripts get their wiring here through public fields, before any
 * Awake runs.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes "Play" and "Game" as their scene files would hold them. Art and sound are
/// blank placeholders that have a name only.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The order of these maps is relied on below. Index 1 (Inhome) gets the clock, 2 to 5 are the
    /// four plant maps that get fields, 6 gets the pets, 7 is the pet shop and 8 is the plant shop.
    /// </summary>
    public static readonly string[] Maps = { "HomeField", "Inhome", "InPlant1", "InPlant2", "InPlant3", "InPlant4", "InPetPlant", "PetShop", "PlantShop" };
    public static readonly string[] Items = { "Chicken", "Food pack", "Carrot", "Lettuce", "Onion", "Corn", "Pumpkin", "Strawberry", "Tomato", "Watermelon", "Fertilizer", "Spray" };
    /// <summary>
    /// Prices runs parallel to Items, so Items[i] costs Prices[i]; Carrot, at index 2, costs 10.
    /// </summary>
    public static readonly int[] Prices = { 300, 50, 10, 15, 20, 30, 40, 50, 70, 100, 80, 60 };
    public static readonly string[] Tools = { "Pick", "Watering", "Fertilizer", "Spray", "Cut", "Food" };

    static GameObject Make(string name, GameObject parent, params Type[] types)
    {
        // The constructor puts the object into Engine.Objects at once, so it is part of the open
        // scene from here on.
        var o = new GameObject(name, types);
        o.transform.parent = parent?.transform;
        return o;
    }

    static Sprite Art(string name) => new Sprite { name = name };
    /// <summary>
    /// Arts("Carrot", 4) gives sprites named Carrot0 to Carrot3, which the tests read as crop
    /// stages.
    /// </summary>
    static Sprite[] Arts(string name, int count) => Enumerable.Range(0, count).Select(i => Art(name + i)).ToArray();

    /// <summary>
    /// With shown false the renderer is off, but the object itself stays active and can still be
    /// clicked.
    /// </summary>
    static void Sprite(GameObject o, string art, bool shown = true)
    {
        var r = (SpriteRenderer)o.AddComponent(typeof(SpriteRenderer));
        r.sprite = Art(art);
        r.enabled = shown;
    }

    static void Button(string name, GameObject parent, params Action[] onClick)
    {
        // Delegate.Combine chains the actions, and a click calls them in the order given.
        Make(name, parent, typeof(RectTransform), typeof(Button)).GetComponent<Button>().onClick = (Action)Delegate.Combine(onClick);
    }

    public static void Play()
    {
        var canvas = Make("Canvas", null, typeof(RectTransform), typeof(GotoScene));
        var menu = Make("Menu", canvas, typeof(RectTransform));
        var panel = Make("PlayPanel", canvas, typeof(RectTransform));
        var go = canvas.GetComponent<GotoScene>();
        // GotoScene gets the menu first and the panel second; the four buttons below call its
        // methods.
        go.SetObject = new[] { menu, panel };
        Button("Play", menu, go.GotoPlay);
        Button("Load", menu, go.LoadGame);
        // The name must stay "InputField", because Player's type command looks it up by that name,
        // which works only while the panel is shown.
        Make("InputField", panel, typeof(RectTransform), typeof(InputField));
        Button("Start", panel, go.PlayGame);
        Button("Back", panel, go.GotoMenu);
    }

    public static void Game()
    {
        // All five components sit on one object, so a GetComponent call from any of these scripts
        // finds the others.
        var controller = Make("MapController", null, typeof(Mapcontroller), typeof(StaticGame), typeof(ShopController), typeof(AudioScript), typeof(AudioSource));
        var game = controller.GetComponent<StaticGame>();
        game.Carrot = Arts("Carrot", 4); game.Lettuce = Arts("Lettuce", 4); game.Onion = Arts("Onion", 4); game.Corn = Arts("Corn", 4);
        game.Pumpkin = Arts("Pumpkin", 4); game.StrawBerry = Arts("StrawBerry", 4); game.Tomato = Arts("Tomato", 4); game.WaterMelon = Arts("WaterMelon", 4);
        var shop = controller.GetComponent<ShopController>();
        // The shop gets clones, so changes to its arrays leave Items and Prices as they are.
        shop.NameItem = (string[])Items.Clone();
        shop.PriceItem = (int[])Prices.Clone();
        // The shop gets 14 blank descriptions, two more than there are items.
        shop.DescribtionItem = new string[14];
        controller.GetComponent<AudioSource>().clip = new AudioClip { name = "Click" };

        // Every map root gets a Changemap and a collider, so "click InPlant1" clicks that map
        // itself.
        var maps = Maps.Select(m => Make(m, null, typeof(Changemap), typeof(Collider2D))).ToArray();
        // Map[i] is the map named Maps[i].
        controller.GetComponent<Mapcontroller>().Map = maps.Select(m => m.transform).ToArray();
        Make("Clock", maps[1], typeof(TimeControl), typeof(Collider2D));
        // p runs from 2 to 5, which builds InPlant1 to InPlant4, each with a Field holding slots 0
        // to 11.
        for (int p = 2; p <= 5; p++)
        {
            var field = Make("Field", maps[p]);
            for (int i = 0; i < 12; i++)
            {
                var slot = Make(i.ToString(), field, typeof(FarMControl), typeof(Collider2D));
                // All 48 slots share this tag. The tag search only returns active objects, so it
                // finds just the slots under the map being shown.
                slot.tag = "Timing";
                Sprite(slot, "Soil");
                // The Seed renderer starts with no sprite, which is how an empty slot looks.
                var seed = Make("Seed", slot, typeof(SpriteRenderer));
                Sprite(Make("Insect", slot, typeof(setInsect)), "Insect");
                slot.GetComponent<FarMControl>().Death = Art("Death");
                slot.GetComponent<FarMControl>().Seed = seed.transform;
            }
        }
        var pets = Make("Pets", maps[6], typeof(PetControl));
        pets.tag = "Pettimeming";
        var pet = pets.GetComponent<PetControl>();
        pet.Pet = new Transform[5]; pet.PetFood = new Transform[5]; pet.Egg = new Transform[5]; pet.PetHut = new Transform[5];
        // Index i holds the objects numbered i + 1: Chicken1, Egg1 and hut "1" sit at index 0.
        for (int i = 0; i < 5; i++)
        {
            var chicken = Make("Chicken" + (i + 1), pets);
            Sprite(chicken, "Chicken");
            var egg = Make("Egg" + (i + 1), pets, typeof(Collider2D));
            // Eggs start hidden, with their colliders off, so they cannot be clicked.
            Sprite(egg, "Egg", false);
            egg.GetComponent<Collider2D>().enabled = false;
            var hut = Make((i + 1).ToString(), pets, typeof(PetfoodControl), typeof(Collider2D));
            var food = Make("Food", hut);
            Sprite(food, "Food", false);
            Make("Label", hut, typeof(TextMesh), typeof(Testext));
            hut.GetComponent<PetfoodControl>().food = food.transform;
            pet.Pet[i] = chicken.transform; pet.Egg[i] = egg.transform; pet.PetFood[i] = food.transform; pet.PetHut[i] = hut.transform;
        }
        // Items 0 and 1 go to PetShop and the rest to PlantShop. "Item" + i keeps i as the index
        // into Items and Prices, and both GetInfo components receive it through from.
        for (int i = 0; i < 12; i++)
        {
            var map = maps[i < 2 ? 7 : 8];
            // Each shop gets one Text, made just before its first item (i = 0 and i = 2).
            if (i == 0 || i == 2) Make("Text", map, typeof(RectTransform), typeof(Text));
            var item = Make("Item" + i, map, typeof(GetInfo), typeof(Collider2D));
            item.GetComponent<GetInfo>().from = i;
            Make("EnoughText", item, typeof(RectTransform), typeof(Text), typeof(GetInfo)).GetComponent<GetInfo>().from = i;
        }

        var seeds = Make("Seeds", null, typeof(ActiveSeed), typeof(Collider2D));
        // The seed buttons are named "2" to "9" after their Items index, with sprites such as
        // "Carrot seed".
        for (int i = 2; i <= 9; i++) Sprite(Make(i.ToString(), seeds, typeof(SeedControl), typeof(Collider2D)), Items[i] + " seed");
        var tools = Make("Tools", null);
        foreach (var t in Tools) Sprite(Make(t, tools, typeof(ToolDetect), typeof(Collider2D)), t);

        var canvas = Make("Canvas", null, typeof(RectTransform));
        Make("Status", canvas, typeof(RectTransform), typeof(Text), typeof(ShowInfoDay));
        var sound = Make("Sound", canvas, typeof(RectTransform), typeof(Image), typeof(SOundCon));
        sound.GetComponent<SOundCon>().Sound = new[] { Art("SoundOn"), Art("SoundOff") };
        var board = Make("QuestBoard", null);
        Sprite(board, "QuestBoard");
        Make("QuestButton", null, typeof(HideUI), typeof(Collider2D));

        var camera = Make("Main Camera", null, typeof(CameraMove), typeof(MousePos));
        var frame = new[] { ("FrameTop", 0, 5), ("FrameRight", 10, 0), ("FrameBottom", 0, -5), ("FrameLeft", -10, 0) }.Select(f =>
        {
            var marker = Make(f.Item1, null);
            marker.transform.position = new Vector3(f.Item2, f.Item3);
            return marker.transform;
        });
        // Select is lazy, so ToArray runs it here once. Without it, each enumeration would make
        // four more markers. The markers stand at (0, 5), (10, 0), (0, -5) and (-10, 0).
        camera.GetComponent<CameraMove>().Frame = frame.ToArray();
        var cursor = camera.GetComponent<MousePos>();
        // Arrow comes first, followed by one cursor per tool.
        cursor.Mose = new[] { "Arrow", "WateringCursor", "FertilizerCursor", "PickCursor", "SprayCursor", "CutCursor", "FoodCursor" }.Select(n => new Texture2D { name = n }).ToArray();
        cursor.Water = new Texture2D { name = "Watering!" }; cursor.Fertil = new Texture2D { name = "Fertilizer!" }; cursor.Cut = new Texture2D { name = "Cut!" };
        cursor.Pick = new Texture2D { name = "Pick!" }; cursor.Spray = new Texture2D { name = "Spray!" }; cursor.food = new Texture2D { name = "Food!" };
        Button("Back", canvas, game.BacktoMenu, cursor.BacktoMenu);

        var popup = new GameObject("Popup", typeof(RectTransform), typeof(Text), typeof(PopupScript));
        // Taken out of the open scene, the popup gets no frames and GameObject.Find does not
        // return it; the shop holds it in its popup field.
        Engine.Objects.Remove(popup);
        shop.popup = popup;
    }
}
