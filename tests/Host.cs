using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine and the game keep their state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as a new launch of the game would: no objects, no prefs, the game's statics
/// at their defaults, and the example's scene builders registered.
/// </summary>
public static class Host
{
    public static void Fresh() { PlayerPrefs.DeleteAll(); Restart(); }

    /// <summary>A new launch that keeps the saved prefs, as a prefs file would.</summary>
    public static void Restart()
    {
        Engine.Reset();
        foreach (Type t in typeof(MyChar2).Assembly.GetTypes())
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (f.IsLiteral || f.IsInitOnly) continue;
                if (f.GetValue(null) is IList list) list.Clear();
                else f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            }
        Steamworks.SteamUserStats.Set.Clear();
        Steamworks.SteamUserStats.Stored.Clear();
        Steamworks.SteamUserStats.SetCalls.Clear();
        UnityEngine.Debug.Writer = TextWriter.Null;
        UnityEngine.Random.InitState(7);
        Program.Register();
    }

    /// <summary>Runs n frames and fails on any exception a script threw in them.</summary>
    public static void Frames(int n = 1, float dt = 1f / 60f)
    {
        for (int i = 0; i < n; i++) Engine.Frame(dt);
        Assert.Empty(Engine.Errors);
    }

    public static T Find<T>() where T : UnityEngine.Object =>
        UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().FirstOrDefault();

    public static T[] FindAll<T>() where T : UnityEngine.Object =>
        UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().ToArray();

    public static System.Collections.Generic.IEnumerable<Transform> Children(Transform t) =>
        Enumerable.Range(0, t.childCount).Select(t.GetChild);

    /// <summary>The first T on root or below it, active or not.</summary>
    public static T Under<T>(Component root) => Under<T>(root.gameObject);
    public static T Under<T>(GameObject root)
    {
        T here = root.GetComponent<T>();
        if (here != null) return here;
        for (int i = 0; i < root.transform.childCount; i++)
        {
            T found = Under<T>(root.transform.GetChild(i).gameObject);
            if (found != null) return found;
        }
        return default;
    }

    /// <summary>Scene 0 as the game starts it.</summary>
    public static menuscr Menu()
    {
        Engine.LoadScene(0);
        Frames(1);
        return Find<menuscr>();
    }

    /// <summary>Scene 1 with a new run of the class and level the menu would have saved.</summary>
    public static MyChar2 NewRun(string cls = "Ko4ka", string level = "one")
    {
        PlayerPrefs.SetString("lang", "eng");
        PlayerPrefs.SetString("class", cls);
        PlayerPrefs.SetString("uroven", level);
        Engine.LoadScene(1);
        Frames(1);
        return GameScene.Player;
    }
}
