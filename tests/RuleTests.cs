/*
 * Checks the farm's daily rules by replaying scripted clicks through Farm and asserting on slot
 * fields, StaticGame money and items, and PlayerPrefs keys. Each test first calls Farm.New with a
 * click script, then sets slot fields by hand, then uses Farm.Run so the next day or click acts on
 * those values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on: growth, harvest, the shop's limits and the saves.</summary>
public class RuleTests
{
    [Fact]
    public void WaterAndFertilizerEachAddADayNeitherOrInsectsTakeOne()
    {
        Farm.New(Farm.Plant(8, 10).Concat(new[] { "click Tools/Watering", "click InPlant1/Field/0", "click InPlant1/Field/2",
            "click Tools/Fertilizer", "click InPlant1/Field/1", "click InPlant1/Field/2" }).ToArray());
        var slots = Farm.Slots();
        slots[4].inSect = true;
        slots[5].inSect = slots[5].waterRecieve = true;
        // Slots 0–5 are watered, fertilized, both, neither, insects only, and insects with water.
        // Water and fertilizer each add a day, while no care and insects each take one away. So
        // slot 2 gets 1+1=2, slot 4 gets -1-1=-2 and slot 5 gets 1-1=0.
        Farm.Run("click Inhome", "click Inhome/Clock");
        Assert.Equal(new[] { 1, 1, 2, -1, -2, 0 }, slots.Take(6).Select(s => s.CurrDay));
        Assert.All(slots, s => Assert.False(s.waterRecieve || s.FertilizerRecieve));
    }

    [Fact]
    public void CropsLevelUpAtDayGrowDeclineAtTheTopAndDieBelowDeathDay()
    {
        Farm.New(Farm.Plant(2).Concat(new[] { "click Tools/Watering", "click InPlant1/Field/0" }).ToArray());
        var slots = Farm.Slots();
        slots[1].LVSeed = 3;
        slots[2].CurrDay = -2;
        foreach (var s in slots.Skip(3)) s.LVSeed = 2;
        // The fixed seed makes the insect roll for slots 3 onward repeat on every run. The asserts
        // need only at least one infested slot and one clean slot.
        UnityEngine.Random.seed = 0;
        Farm.Run("click Inhome", "click Inhome/Clock", "click InPlant1");
        Assert.Equal((1, 0), (slots[0].LVSeed, slots[0].CurrDay));
        Assert.Equal((3, -2, 2), (slots[1].LVSeed, slots[1].CurrDay, slots[1].Fruit));
        // Slot 2 began at day -2 and, unwatered, drops below the death day. It returns to level 0
        // and shows the Death sprite.
        Assert.Equal((0, 100), (slots[2].LVSeed, slots[2].Fruit));
        Assert.Equal("Death", Farm.Get<SpriteRenderer>("InPlant1/Field/2/Seed").sprite.name);
        var insects = slots.Skip(3).Select(s => s.inSect).ToArray();
        Assert.Contains(true, insects);
        Assert.Contains(false, insects);
        Assert.Equal(insects, slots.Skip(3).Select(s => Farm.Get<SpriteRenderer>("InPlant1/Field/" + s.name + "/Insect").enabled));
    }

    [Fact]
    public void HarvestNeedsFullGrowthAndNoInsects()
    {
        Farm.New(Farm.Plant(2).Append("wait 1").ToArray());
        var slots = Farm.Slots();
        slots[0].LVSeed = slots[2].LVSeed = 3;
        slots[1].LVSeed = 2;
        slots[2].inSect = true;
        Farm.Run("click InPlant1/Field/0", "click InPlant1/Field/1", "click InPlant1/Field/2");
        // Slot 0 alone is at level 3 without insects, so it is the only one harvested and its
        // fruit goes from 2 to 0. SeedControl.Plant1 must mirror the slot fruit counts.
        Assert.Equal(390 + 50, StaticGame.Money);
        Assert.Equal(new[] { 0, 2, 2 }, slots.Take(3).Select(s => s.Fruit));
        Assert.Equal(new[] { 0, 2, 2 }, SeedControl.Plant1.Take(3));
    }

    [Fact]
    public void ChickensStopAtFiveAndNothingIsBoughtWithoutTheMoney()
    {
        Farm.New("click PetShop");
        StaticGame.Money = 2000;
        // Six clicks with 2000 leave 500, so five chickens cost 1500, or 300 each. The sixth click
        // buys nothing and costs nothing.
        Farm.Run(Enumerable.Repeat("click PetShop/Item0", 6).ToArray());
        Assert.Equal(5, StaticGame.Item[0]);
        Assert.Equal(500, StaticGame.Money);
        StaticGame.Money = 49;
        Farm.Run("click PetShop/Item1");
        Assert.Equal(0, StaticGame.Item[1]);
        Assert.Equal(49, StaticGame.Money);
    }

    [Fact]
    public void SavedFlagsAreWrittenZeroForTrueAndReadBackTheSame()
    {
        Farm.New(Farm.Plant(2, 10).Concat(new[] { "click Tools/Watering", "click InPlant1/Field/0", "click Tools/Fertilizer", "click InPlant1/Field/1" }).ToArray());
        Farm.Slots()[2].inSect = true;
        Farm.Run("click InPlant1/Field/2", "quit");
        // The flags are saved inverted. Watered slot 0 stores 0, and the dry slots store 1.
        Assert.Equal(new[] { 0, 1, 1 }, Enumerable.Range(0, 3).Select(i => PlayerPrefs.GetInt("savedWaterp1" + i)));
        Assert.Equal(new[] { 1, 0, 0 }, Enumerable.Range(0, 3).Select(i => PlayerPrefs.GetInt("savedFertilizerp1" + i)));
        Assert.Equal(new[] { 1, 1, 0 }, Enumerable.Range(0, 3).Select(i => PlayerPrefs.GetInt("savedInsectp1" + i)));
        // keepSaves keeps the PlayerPrefs values, so Load reads back what quit wrote.
        Farm.Start(keepSaves: true);
        Farm.Run("click Canvas/Menu/Load", "click InPlant1");
        var slots = Farm.Slots();
        Assert.Equal(new[] { true, false, false }, slots.Take(3).Select(s => s.waterRecieve));
        Assert.Equal(new[] { false, true, true }, slots.Take(3).Select(s => s.FertilizerRecieve));
        Assert.Equal(new[] { false, false, true }, slots.Take(3).Select(s => s.inSect));
    }
}
