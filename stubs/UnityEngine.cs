// A plain stand-in for the Unity engine, which can't be had here: only the members that src/, the
// example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component
{
    // Runs the routine to its end at once.
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}

public class Transform : Component
{
    readonly List<Transform> children = new List<Transform>();

    public void SetParent(Transform parent)
    {
        parent.children.Add(this);
    }

    public Transform Find(string name)
    {
        return children.Find(child => child.gameObject.name == name);
    }
}

public class GameObject
{
    public string name;
    public Transform transform;
    public bool activeSelf = true;
    readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    // Adds the component and runs its Awake, then its OnEnable.
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        Call(component, "Awake", null);
        Call(component, "OnEnable", null);
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        return (T)components.Find(component => component is T);
    }

    // Calls the method on each component that has it, private ones too, converting a text argument.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
            Call(component, methodName, value);
    }

    static void Call(Component component, string methodName, object value)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method == null)
            return;

        Type type = method.GetParameters().Length > 0 ? method.GetParameters()[0].ParameterType : null;
        method.Invoke(component, type == null ? null : new[] { type.IsEnum ? Enum.Parse(type, value.ToString()) : Convert.ChangeType(value, type) });
    }
}

public class ParticleSystem : Component
{
}

public class ScriptableObject
{
    public static T CreateInstance<T>() where T : ScriptableObject, new()
    {
        return new T();
    }
}

public struct Color
{
}

public static class Random
{
    // The upper bound is exclusive.
    public static int Range(int min, int max)
    {
        return System.Random.Shared.Next(min, max);
    }
}

// Kept in memory while the process runs.
public static class PlayerPrefs
{
    static readonly Dictionary<string, int> values = new Dictionary<string, int>();

    public static int GetInt(string key)
    {
        return values.GetValueOrDefault(key);
    }

    public static void SetInt(string key, int value)
    {
        values[key] = value;
    }
}

// Quit tells the listeners instead of ending the process.
public static class Application
{
    public static event Action quitting;

    public static void Quit()
    {
        if (quitting != null)
            quitting();
    }
}

public class AsyncOperation
{
    public bool isDone;
}

public class CreateAssetMenuAttribute : Attribute
{
    public string fileName;
    public string menuName;
}

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header)
    {
    }
}

public class SerializeFieldAttribute : Attribute
{
}
