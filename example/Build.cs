using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Small helpers the scene builders use to make objects the way the editor would.
/// </summary>
public static class Build
{
    static Transform blanks;

    // References the game itself sets while it runs: the editor leaves them empty, and so does Fill.
    static readonly HashSet<string> RunTime = new HashSet<string>
    {
        "thsenemy", "thisitem", "dogsTRGT", "gGB1", "gGB2", "gGB3", "target", "thsitem", "btn", "thsgb",
        "nextBTN", "nextBTN2", "nextBTN3", "nextBTN4",
        "HeadwearIMG", "BodyIMG", "ShtanIMG", "ObuvIMG", "JewelryIMG", "WeaponIMG",
    };

    /// <summary>A new GameObject, optionally under a parent, at a world position, active or not.</summary>
    public static GameObject Obj(string name, Transform parent = null, bool active = true, Vector3? at = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        if (at is Vector3 p) go.transform.position = p;
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(string name, Transform parent = null, bool active = true, Vector3? at = null) where T : Component =>
        Obj(name, parent, active, at).AddComponent<T>();

    /// <summary>Builds a prefab: outside the scene, copied by Instantiate.</summary>
    public static GameObject Prefab(string name, Action<GameObject> make)
    {
        GameObject go = Obj(name);
        make(go);
        return Engine.Prefab(go);
    }

    /// <summary>
    /// Fills the references that the builder left empty, as an Inspector slot holds a default
    /// object: art, sound and materials become named blanks, engine parts blank objects holding
    /// them, strings "" and arrays empty. The game's own components, and the references the game sets
    /// itself, are left for the builder.
    /// Blanks go under holder, or far from the play area when none is given.
    /// </summary>
    public static T Fill<T>(T component, Transform holder = null) where T : Component
    {
        if (holder == null)
        {
            if (blanks == null) blanks = Obj("Blanks", null, true, new Vector3(5000, 5000, 5000)).transform;
            holder = blanks;
        }
        foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (RunTime.Contains(f.Name)) continue;
            object value = f.GetValue(component);
            if (value is UnityEngine.Object o ? (bool)o : value != null) continue;
            Type t = f.FieldType;
            object blank = null;
            if (t == typeof(string)) blank = "";
            else if (t.IsArray) blank = Array.CreateInstance(t.GetElementType(), 0);
            else if (typeof(IList).IsAssignableFrom(t) && !t.IsAbstract) blank = Activator.CreateInstance(t);
            else if (t == typeof(GameObject)) blank = Obj(f.Name, holder, false);
            else if (t == typeof(RectTransform)) blank = new GameObject(f.Name, typeof(RectTransform)).transform;
            else if (t == typeof(Transform)) blank = Obj(f.Name, holder, false).transform;
            else if (typeof(Component).IsAssignableFrom(t) && t.Assembly != typeof(menuscr).Assembly)
                blank = Obj(f.Name, holder, false).AddComponent(t);
            else if (typeof(UnityEngine.Object).IsAssignableFrom(t) && !typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject))
                blank = Named(t, f.Name);
            if (blank is RectTransform rt) { rt.SetParent(holder); rt.gameObject.SetActive(false); }
            if (blank != null) f.SetValue(component, blank);
        }
        return component;
    }

    /// <summary>A blank asset (sprite, material, texture, clip) named after what it stands for.</summary>
    public static T Asset<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

    static object Named(Type t, string name)
    {
        var o = (UnityEngine.Object)Activator.CreateInstance(t);
        o.name = name;
        return o;
    }
}
