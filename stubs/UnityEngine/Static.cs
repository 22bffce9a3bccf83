// Stand-in for the Unity engine: input, time, PlayerPrefs and the console.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    // Set by the host: keys held, pressed and let go this frame ("mouse 0" for buttons), axes,
    // and the object under the mouse.
    public static HashSet<string> held = new HashSet<string>();
    public static HashSet<string> down = new HashSet<string>();
    public static HashSet<string> up = new HashSet<string>();
    public static Dictionary<string, float> axes = new Dictionary<string, float>();
    public static GameObject mouseOver;

    public static bool GetKey(string name) => held.Contains(name);
    public static bool GetKeyDown(string name) => down.Contains(name);
    public static bool GetMouseButton(int button) => held.Contains("mouse " + button);
    public static bool GetMouseButtonDown(int button) => down.Contains("mouse " + button);
    public static bool GetMouseButtonUp(int button) => up.Contains("mouse " + button);

    public static float GetAxis(string axisName)
    {
        float value;
        axes.TryGetValue(axisName, out value);
        return value;
    }
}

public static class Time
{
    public static float deltaTime = 0.02f;
}

// In memory for the run.
public static class PlayerPrefs
{
    static Dictionary<string, object> prefs = new Dictionary<string, object>();

    public static void SetInt(string key, int value) => prefs[key] = value;
    public static void SetString(string key, string value) => prefs[key] = value;
    public static int GetInt(string key, int defaultValue) => prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
    public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
    public static void DeleteAll() => prefs.Clear();
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}
