/*
 * Plays the game end to end through Farm and Player commands, one job per test, and checks the
 * shown objects, the static fields of the game scripts and the saved preferences. Each test opens
 * with Farm.Start or Farm.New, which restore every static field and delete the preferences file,
 * so no test depends on another. Objects are reached by name paths, so renaming one in Scenes
 * breaks the paths here. The money figures start from 400 and follow the Prices table in Scenes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, as a player plays it.</summary>
public class JobTests
{
    /// <summary>
    /// The controller is looked up anew each time because every new game rebuilds the scene.
    /// </summary>
    static StaticGame Game => GameObject.Find("MapController").GetComponent<StaticGame>();

    [Fact]
    public void MenuButtonsSwitchThePanels()
    {
        // Start only opens the menu; no game begins.
        Farm.Start();
        Farm.Run("click Canvas/Menu/Play");
        Assert.NotNull(GameObject.Find("PlayPanel"));
        // GameObject.Find skips inactive objects, so null here means the menu is hidden.
        Assert.Null(GameObject.Find("Menu"));
        Farm.Run("click Canvas/PlayPanel/Back");
        Assert.NotNull(GameObject.Find("Menu"));
        Assert.Null(GameObject.Find("PlayPanel"));
    }

    [Fact]
    public void NewGameWipesTheSavesAndTakesTheTypedName()
    {
        // This buys a carrot seed and a food pack, plants, ends a day, feeds hut 1 and saves with
        // Back, leaving a game for the new one to ignore.
        Farm.New(Farm.Plant(2, 1).Concat(new[] { "click Inhome", "click Inhome/Clock", "click InPetPlant", "click Tools/Food", "click InPetPlant/Pets/1", "click Canvas/Back" }).ToArray());
        // These values are written after that save, so a new game that read them would show 5
        // money and 3 carrot seeds.
        PlayerPrefs.SetInt("savedMoney", 5);
        PlayerPrefs.SetInt("savedItem2", 3);
        Farm.Run(Farm.NewGame);
        Assert.Equal("Ann", Game.name);
        Assert.Equal(400, StaticGame.Money);
        Assert.All(StaticGame.Item, n => Assert.Equal(0, n));
        Assert.Equal("HomeField", StaticGame.Where);
        // Nothing of the last game stays: not its day, its crops or its fed hut.
        Farm.Run("click Inhome", "click Inhome/Clock", "click InPlant1");
        Assert.Equal(1, StaticGame.Day);
        // A null sprite on Seed means the slot is empty.
        Assert.Null(Farm.Get<SpriteRenderer>("InPlant1/Field/0/Seed").sprite);
        Farm.Run("click InPetPlant");
        Assert.False(Farm.Get<SpriteRenderer>("InPetPlant/Pets/Egg1").enabled);
    }

    [Fact]
    public void BackSavesTheGameAndANewStartLoadsIt()
    {
        // Plant(2, 2, 1) buys two carrot seeds and a food pack before planting; slot 0 is watered
        // before the day ends.
        Farm.New(Farm.Plant(2, 2, 1).Concat(new[] { "click Tools/Watering", "click InPlant1/Field/0", "click Inhome", "click Inhome/Clock",
            "click InPetPlant", "click Tools/Food", "click InPetPlant/Pets/1", "click Canvas/Back", "quit" }).ToArray());
        // Keeping the file while every static field is reset stands in for closing and reopening
        // the program.
        Farm.Start(keepSaves: true);
        Farm.Run("click Canvas/Menu/Load", "click InPetPlant");
        Assert.Equal("Ann", Game.name);
        // 400 minus two carrot seeds at 10 each and a food pack at 50 gives 330.
        Assert.Equal(400 - 10 - 10 - 50, StaticGame.Money);
        // One of the two carrot seeds is used up by planting, and feeding hut 1 takes one of the
        // 20 food.
        Assert.Equal(new[] { 0, 19, 1 }, StaticGame.Item.Take(3));
        Assert.True(Farm.Get<SpriteRenderer>("InPetPlant/Pets/1/Food").enabled);
        // A field not opened since the load keeps its crops through an end of day and the next save.
        Farm.Run("click Inhome", "click Inhome/Clock", "click Canvas/Back", "quit");
        Farm.Start(keepSaves: true);
        Farm.Run("click Canvas/Menu/Load", "click InPlant1");
        // Slot 0 was watered before the first end of day and shows stage 1, Carrot1; slot 5 was
        // never watered and still shows Carrot0.
        Assert.Equal(new[] { "Carrot1", "Carrot0" }, new[] { 0, 5 }.Select(i => Farm.Get<SpriteRenderer>("InPlant1/Field/" + i + "/Seed").sprite.name));
    }

    [Fact]
    public void MapsShowTheirChildrenAndTheStatusFollows()
    {
        Farm.New("click InPlant2", "click Tools/Watering");
        Assert.NotNull(Player.Find("InPlant2/Field"));
        Assert.Null(Player.Find("InPlant1/Field"));
        // Each kind of map writes its own form of the status: fields show the day and money,
        // Inhome adds the clock hint, and shops show only the money.
        Assert.Equal("Day : 0\nMoney : 400", Farm.Get<Text>("Canvas/Status").text);
        Farm.Run("click Inhome");
        Assert.Equal("Day : 0\tMoney : 400\n\n\n Please press the clock for end day", Farm.Get<Text>("Canvas/Status").text);
        Farm.Run("click PetShop");
        Assert.Equal("Money : 400", Farm.Get<Text>("Canvas/Status").text);
        // The tool survives a shop visit; going back to HomeField resets it to Pick.
        Assert.Equal("Watering", SeedControl.Tool);
        Farm.Run("click HomeField");
        Assert.Equal("Pick", SeedControl.Tool);
    }

    [Fact]
    public void TheCursorFollowsTheToolAndTheButton()
    {
        // The two extra frames let OnGUI draw the cursor for the new tool.
        Farm.New("click InPlant1", "click Tools/Spray", "wait 2");
        Assert.Equal("Spray", SeedControl.Tool);
        Assert.Equal("SprayCursor", GUI.drawn.name);
        // While the button is held, the cursor switches to the tool's "!" texture.
        Farm.Run("press 10 10");
        Assert.Equal("Spray!", GUI.drawn.name);
        Farm.Run("release");
        Assert.Equal("SprayCursor", GUI.drawn.name);
        Farm.Run("click Tools/Pick", "press 10 10");
        Assert.Equal("Pick!", GUI.drawn.name);
        Farm.Run("release", "click PlantShop");
        // Inside a shop the cursor is always Arrow, whatever the tool.
        Assert.Equal("Arrow", GUI.drawn.name);
    }

    [Fact]
    public void AnOwnedSeedFillsTheEmptySlotsAndTheMenuCloses()
    {
        Farm.New("click InPlant1", "click Seeds");
        Assert.NotNull(Player.Find("Seeds/9"));
        Farm.Run("click Seeds/2");
        // No carrot seed is owned yet, so nothing is planted, but the menu still closes.
        Assert.All(SeedControl.Plant1, s => Assert.Equal(0, s));
        Assert.Null(Player.Find("Seeds/2"));
        // A single bought carrot seed fills all 12 empty slots and is used up.
        Farm.Run(Farm.Plant(2));
        Assert.All(SeedControl.Plant1, s => Assert.Equal(2, s));
        Assert.Equal(0, StaticGame.Item[2]);
        Assert.Null(Player.Find("Seeds/2"));
    }

    [Fact]
    public void ToolsTendTheCropsWithAClickSound()
    {
        Farm.New(Farm.Plant(2, 10, 11));
        var slots = Farm.Slots();
        // These fields are set directly: slot 2 has insects, and slot 4 is at stage 3 so that Pick
        // harvests it.
        slots[2].inSect = true;
        slots[4].LVSeed = 3;
        Farm.Run("click Tools/Watering", "click InPlant1/Field/0", "click Tools/Fertilizer", "click InPlant1/Field/1", "click InPlant1/Field/1",
            "click Tools/Spray", "click InPlant1/Field/2", "click Tools/Cut", "click InPlant1/Field/3", "click Tools/Pick", "click InPlant1/Field/4");
        Assert.Equal(Color.gray, Farm.Get<SpriteRenderer>("InPlant1/Field/0").color);
        Assert.Equal(Color.white, Farm.Get<SpriteRenderer>("InPlant1/Field/5").color);
        // Fertilizer comes in 20 and spray in 50. Two fertilizer clicks on one slot use only one,
        // so 19 and 49 remain.
        Assert.Equal(19, StaticGame.Item[10]);
        Assert.Equal(49, StaticGame.Item[11]);
        Assert.False(slots[2].inSect);
        Assert.Null(Farm.Get<SpriteRenderer>("InPlant1/Field/3/Seed").sprite);
        Assert.Equal(0, SeedControl.Plant1[3]);
        // Harvesting the stage-3 carrot pays 50: 400 - 10 - 80 - 60 + 50 = 300.
        Assert.Equal(400 - 10 - 80 - 60 + 50, StaticGame.Money);
        Assert.Equal(6, GameObject.Find("MapController").GetComponent<AudioSource>().plays);
    }

    [Fact]
    public void EndOfDayGrowsCropsLaysEggsAndClearsFood()
    {
        // Plant(2, 0, 1) buys a carrot seed, one chicken and a food pack; slot 0 is then watered.
        Farm.New(Farm.Plant(2, 0, 1).Concat(new[] { "click Tools/Watering", "click InPlant1/Field/0" }).ToArray());
        var slot = Farm.Slots()[0];
        Farm.Run("click InPetPlant", "click Tools/Food", "click InPetPlant/Pets/1", "click InPetPlant/Pets/2", "click Inhome", "click Inhome/Clock");
        Assert.Equal(1, StaticGame.Day);
        // The end of day sends the player back to HomeField.
        Assert.Equal("HomeField", StaticGame.Where);
        Assert.Equal(1, slot.LVSeed);
        Farm.Run("click InPetPlant");
        Assert.True(Farm.Get<SpriteRenderer>("InPetPlant/Pets/Egg1").enabled);
        Assert.True(Farm.Get<Collider2D>("InPetPlant/Pets/Egg1").enabled);
        // With only one chicken, only Egg1 appears, even though huts 1 and 2 were both fed.
        Assert.False(Farm.Get<SpriteRenderer>("InPetPlant/Pets/Egg2").enabled);
        Assert.False(Farm.Get<SpriteRenderer>("InPetPlant/Pets/1/Food").enabled);
        Assert.DoesNotContain(true, PetControl.Havefood);
    }

    [Fact]
    public void ChickensShowByCountAndTheFoodToolFeedsAHut()
    {
        // Hut 3 is clicked twice with the food tool.
        Farm.New(Farm.Buy(0, 1).Concat(new[] { "click InPetPlant", "click Tools/Food", "click InPetPlant/Pets/3", "click InPetPlant/Pets/3" }).ToArray());
        Assert.True(Farm.Get<SpriteRenderer>("InPetPlant/Pets/Chicken1").enabled);
        Assert.False(Farm.Get<SpriteRenderer>("InPetPlant/Pets/Chicken2").enabled);
        // The two clicks on hut 3 use only one food from the pack of 20.
        Assert.Equal(19, StaticGame.Item[1]);
        Assert.True(Farm.Get<PetfoodControl>("InPetPlant/Pets/3").HaveFood);
        Assert.True(Farm.Get<SpriteRenderer>("InPetPlant/Pets/3/Food").enabled);
        Assert.Equal("3", Farm.Get<TextMesh>("InPetPlant/Pets/3/Label").text);
    }

    [Fact]
    public void TheShopDescribesSellsAndShowsTheStock()
    {
        Farm.New("click PlantShop", "hover PlantShop/Item11");
        var text = Farm.Get<Text>("PlantShop/Text");
        // The description begins with the name, then the price, then the count owned, separated by
        // tabs.
        Assert.StartsWith("Spray\tprice 60\tyou have 0", text.text);
        Farm.Run("leave PlantShop/Item11");
        Assert.Equal("Welcome to my shop\nSelect the item that you need.", text.text);
        Farm.Run("click PlantShop/Item11");
        Assert.Equal(340, StaticGame.Money);
        var popup = GameObject.Find("Popup");
        Assert.Equal("-60", popup.GetComponent<Text>().text);
        // Buying puts a copy of the popup into the scene under Canvas, showing the price spent.
        Assert.Equal("Canvas", popup.transform.parent.name);
        var y = popup.transform.position.y;
        Farm.Run("click PlantShop/Item10", "click PlantShop/Item2");
        Assert.True(popup.transform.position.y > y);
        // One buy gives 1 carrot seed, 20 fertilizer or 50 spray.
        Assert.Equal(new[] { 1, 20, 50 }, new[] { 2, 10, 11 }.Select(i => StaticGame.Item[i]));
        // EnoughText shows how many of that item are owned.
        Assert.Equal("50", Farm.Get<Text>("PlantShop/Item11/EnoughText").text);
        // Forty frames is long enough for the popup to go away.
        Farm.Run("wait 40");
        Assert.Null(GameObject.Find("Popup"));
    }

    [Fact]
    public void DraggingPastTheDistanceMovesTheCameraWithinTheFrame()
    {
        // Moving 50 by 50 while the button is held stays within the drag distance, so the camera
        // does not move.
        Farm.New("press 500 500", "move 450 450", "wait 10");
        var camera = GameObject.Find("Main Camera").transform;
        // Assert.Equal compares the vectors with the struct's default Equals, which needs exact
        // floats.
        Assert.Equal(new Vector3(0, 0), camera.position);
        // Dragging the mouse 150 to the left moves the camera to the right, about 2 units over
        // these 9 frames.
        Farm.Run("move 350 500", "wait 9");
        Assert.InRange(camera.position.x, 1.9f, 2.1f);
        Assert.Equal(0, camera.position.y);
        Farm.Run("wait 100");
        // The FrameRight marker at x = 10 stops the camera, with a little overshoot allowed.
        Assert.InRange(camera.position.x, 10, 10.21f);
    }

    [Fact]
    public void TheSoundButtonPausesAndResumes()
    {
        Farm.New("click Canvas/Sound");
        Assert.True(AudioListener.pause);
        Assert.Equal("SoundOff", Farm.Get<Image>("Canvas/Sound").sprite.name);
        // The pause outlasts Back and a new game, and the button shows it there.
        Farm.Run("click Canvas/Back");
        // NewGame goes through the panels without Farm.Start, so AudioListener.pause is not reset.
        Farm.Run(Farm.NewGame);
        Assert.Equal("SoundOff", Farm.Get<Image>("Canvas/Sound").sprite.name);
        Farm.Run("click Canvas/Sound");
        Assert.False(AudioListener.pause);
        Assert.Equal("SoundOn", Farm.Get<Image>("Canvas/Sound").sprite.name);
    }

    [Fact]
    public void TheQuestButtonHidesAndShowsTheBoard()
    {
        // Each click on the button toggles the board.
        Farm.New("click QuestButton");
        Assert.Null(GameObject.Find("QuestBoard"));
        Farm.Run("click QuestButton");
        Assert.NotNull(GameObject.Find("QuestBoard"));
    }

    [Fact]
    public void BackSavesAndOpensTheMenu()
    {
        Farm.New(Farm.Buy(2).Append("click Canvas/Back").ToArray());
        // Back after buying one carrot seed saves 400 - 10 = 390 money and one seed.
        Assert.Equal(390, PlayerPrefs.GetInt("savedMoney"));
        Assert.Equal(1, PlayerPrefs.GetInt("savedItem2"));
        Assert.Equal("Ann", PlayerPrefs.GetString("savedName"));
        Assert.NotNull(GameObject.Find("Menu"));
    }
}
