// A plain stand-in for the Unity engine: only what the dispatcher and its host call.
using System;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    // There are no scenes here to load.
    public static void DontDestroyOnLoad(Object target)
    {
    }
}

public class MonoBehaviour : Object
{
    // Calls this component's method by name, public or not, as the host delivers messages.
    public void SendMessage(String methodName, object value)
    {
        MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
    }
}

public class GameObject : Object
{
    public GameObject(String name)
    {
    }

    // Runs Awake at once, as the dispatcher's Instance relies on.
    public MonoBehaviour AddComponent(Type type)
    {
        MonoBehaviour component = (MonoBehaviour)Activator.CreateInstance(type);
        component.SendMessage("Awake", null);
        return component;
    }
}
