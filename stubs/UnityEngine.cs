// A plain stand-in for the Unity engine: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;

    // Copies each component; a field that points at one of the original's points at its copy.
    public static T Instantiate<T>(T original) where T : Component
    {
        GameObject from = original.gameObject, to = new(from.name);
        to.components = from.components.Select(component => (Component)component.MemberwiseClone()).ToList();
        foreach (Component component in to.components)
        {
            component.gameObject = to;
            foreach (var field in component.GetType().GetFields())
            {
                int index = from.components.IndexOf(field.GetValue(component) as Component);
                if (index >= 0)
                {
                    field.SetValue(component, to.components[index]);
                }
            }
        }
        return (T)to.components[from.components.IndexOf(original)];
    }

    /// <summary>
    /// Only a GameObject leaves the scene, and at once; a component passed here stays, unlike
    /// Unity, which destroys either after the current frame.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class UnityEvent
{
    Action listeners = () => { };

    public void AddListener(Action call) => listeners += call;

    public void Invoke() => listeners();
}

public class GameObject : Object
{
    internal static List<GameObject> scene = new();
    internal List<Component> components = new();
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        scene.Add(this);
    }

    public Transform transform => GetComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value) => activeSelf = value;

    public static GameObject Find(string name) => scene.Find(found => found.activeSelf && found.name == name);
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition, localScale = Vector3.one;

    public void SetParent(Transform parent) => this.parent = parent;

    /// <summary>
    /// Only a direct child's plain name matches, unlike Unity, which also takes a slash-separated
    /// path to a deeper child.
    /// </summary>
    public Transform Find(string name) => GameObject.scene.Find(child => child.transform.parent == this && child.name == name)?.transform;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new(0, 0, 0);
    public static Vector3 one => new(1, 1, 1);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public class CanvasGroup : Component
{
    public float alpha = 1;
}

public class Animator : Component
{
    public string trigger;

    public void SetTrigger(string name) => trigger = name;
}

public static class Resources
{
    // The prefabs that the host hands in, by name.
    public static Dictionary<string, Object> prefabs = new();

    /// <summary>
    /// A path with no prefab throws KeyNotFoundException, unlike Unity, which returns null.
    /// </summary>
    public static T Load<T>(string path) where T : Object => (T)prefabs[path];
}

public static class Application
{
    public static string persistentDataPath = Path.GetTempPath().TrimEnd('/');

    // No store here: the URL is printed.
    public static void OpenURL(string url) => Console.WriteLine(url);
}

public static class ScreenCapture
{
    // No renderer here: the capture is a blank placeholder file.
    public static void CaptureScreenshot(string filename, int superSize) => File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), new byte[0]);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
