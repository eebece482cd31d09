using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part: each test starts from an empty scene, nothing saved and a new launch's
/// state, then makes the objects the scripts look up by name.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        SceneManager.LoadScene("Test");
        PlayerPrefs.DeleteAll();
        MyDefine.Init();
        Ads.instance = new Ads();
        MyAds.instance = new MyAds();
        Application.openedURL = null;
        Application.quitRequested = false;
    }

    /// <summary>An object with the named components, under parent when one is given.</summary>
    protected static GameObject Make(string name, GameObject parent = null, params System.Type[] components)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent.transform;
        foreach (System.Type t in components)
            typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
        return go;
    }

    /// <summary>An object holding one component, which is returned.</summary>
    protected static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Make(name, parent, typeof(T)).GetComponent<T>();
    }

    /// <summary>An inactive object, as a hidden panel or a prefab is.</summary>
    protected static GameObject Hidden(string name, GameObject parent = null)
    {
        GameObject go = Make(name, parent);
        go.SetActive(false);
        return go;
    }

    /// <summary>A button with its click sound, as NGUI buttons have.</summary>
    protected static GameObject Button(string name, GameObject parent = null, params System.Type[] components)
    {
        return Make(name, parent, components.Append(typeof(UIButtonSound)).ToArray());
    }

    protected static void Frames(int count = 1, float seconds = 0.02f, params KeyCode[] keysUp)
    {
        for (int i = 0; i < count; i++)
            EngineLoop.RunFrame(seconds, keysUp);
    }

    protected static void Click(GameObject button)
    {
        button.SendMessage("OnClick");
    }
}
