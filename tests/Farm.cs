using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game and the engine stand-in keep their state in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game through the example, as a player would, and types commands.</summary>
static class Farm
{
    static readonly string prefs = Path.Combine(Path.GetTempPath(), "farm-tests.prefs");

    /// <summary>Every static field of the game and the engine stand-in, as the program begins.</summary>
    static readonly (FieldInfo field, object value)[] begin = new[] { typeof(StaticGame), typeof(Engine) }
        .SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.IsGenericTypeDefinition)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, Copy(f.GetValue(null)))).ToArray();

    static object Copy(object value) => value is Array a ? a.Clone() : value;

    /// <summary>A fresh start of the program: every static as it begins, the menu open.</summary>
    public static void Start(bool keepSaves = false)
    {
        foreach (var (field, value) in begin) field.SetValue(null, Copy(value));
        if (!keepSaves) File.Delete(prefs);
        Player.Start(prefs);
    }

    public static readonly string[] NewGame = { "click Canvas/Menu/Play", "type Ann", "click Canvas/PlayPanel/Start" };

    /// <summary>A new game named Ann, then the commands.</summary>
    public static void New(params string[] commands)
    {
        Start();
        Run(NewGame);
        Run(commands);
    }

    public static void Run(params string[] commands)
    {
        foreach (var c in commands) Player.Run(c);
    }

    public static T Get<T>(string path) => Player.Find(path).GetComponent<T>();

    /// <summary>The slots of InPlant1, which must be shown.</summary>
    public static FarMControl[] Slots() => Enumerable.Range(0, 12).Select(i => Get<FarMControl>("InPlant1/Field/" + i)).ToArray();

    /// <summary>Buys item i in its shop and goes to InPlant1.</summary>
    public static string[] Buy(params int[] items) =>
        items.Select(i => (shop: i < 2 ? "PetShop" : "PlantShop", i)).SelectMany(s => new[] { "click " + s.shop, "click " + s.shop + "/Item" + s.i }).Append("click InPlant1").ToArray();

    /// <summary>Buys a seed and plants it on every slot of InPlant1.</summary>
    public static string[] Plant(int seed, params int[] items) => Buy(items.Prepend(seed).ToArray()).Concat(new[] { "click Seeds", "click Seeds/" + seed }).ToArray();
}
