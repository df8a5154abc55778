using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh as a player would find it: a new save folder, the game's static state
/// back to its first values, and the example's scenes.
/// </summary>
static class Game
{
    static Dictionary<FieldInfo, object> firstValues;

    public static void Fresh()
    {
        Player.Reset();
        Player.Output = null;
        Player.DataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        firstValues = firstValues ?? typeof(MainStatusMaster).Assembly.GetTypes().Append(typeof(ItemStoreCloudSystem))
            .Where(t => !t.IsGenericTypeDefinition && !t.Name.StartsWith("<"))
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .ToDictionary(f => f, f => f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null));
        foreach (KeyValuePair<FieldInfo, object> first in firstValues)
        {
            object value = first.Value is Array a ? a.Clone() : first.Value is DateTime ? DateTime.Now : first.Value;
            first.Key.SetValue(null, value);
        }
        Scenes.Register();
    }

    /// <summary>A new game's Main scene, past its first frame; setup sets static state first.</summary>
    public static void NewMain(Action setup = null)
    {
        Fresh();
        setup?.Invoke();
        Player.LoadScene("Main");
        Player.Frame();
    }

    /// <summary>Quits the running game, which saves, and starts it again from the Start scene.</summary>
    public static void Restart(Action beforeStart = null)
    {
        Player.Quit();
        string dataPath = Player.DataPath;
        Fresh();
        Player.DataPath = dataPath;
        beforeStart?.Invoke();
        Player.LoadScene("Start");
        Player.Run(2);
    }

    public static T Get<T>() where T : Component
    {
        return (T)UnityEngine.Object.FindObjectOfType(typeof(T));
    }

    public static GameObject Find(string name)
    {
        return Player.Objects.First(o => o.name == name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }
}
