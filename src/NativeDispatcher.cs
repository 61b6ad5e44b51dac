/*
 * Routes string messages to callbacks registered by name on one lazily created, persistent Unity
 * object, splitting each message at its first pipe into an event name and optional parameters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DALTETEC.Core;

public class NativeDispatcher : MonoBehaviour
{
    protected Dictionary<String, Action<String>> events = new Dictionary<String, Action<String>>();


    protected static NativeDispatcher instance = null;


    public static NativeDispatcher Instance
    {
        get
        {
            if(null == instance)
            {
                // AddComponent runs Awake at once, which sets instance, so the assert below holds.
                GameObject GO = new GameObject("__dispatcher");
                GO.AddComponent(typeof(NativeDispatcher));
                DontDestroyOnLoad(GO);

                Asserts.Assert(instance != null);
            }

            return instance;
        }
    }


    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    void dispatch(String message)
    {
        // Only the first pipe splits: "score|1|2" gives name "score" and params "1|2".
        int pipePos = message.IndexOf('|');
        String eventName = null;
        String eventParams = null;

        if (pipePos == -1)  // 沒分隔符，表示只是event name
        {
            eventName = message;
        }
        else
        {
            eventName = message.Substring(0, pipePos);
            eventParams = message.Substring(pipePos + 1);
        }

        Action<String> callback = null;
        if(events.TryGetValue(eventName, out callback))
        {
            // With no pipe the callback gets null; unregistered names are silently ignored.
            callback.Invoke(eventParams);
        }
        
    }

    public void RegisterEvent(String name, Action<String> callback)
    {
        // Registering a name again replaces its earlier callback.
        events[name] = callback;
    }

    public void RemoveEvent(String name)
    {
        events.Remove(name);
    }
}
