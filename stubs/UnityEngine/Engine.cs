// Stand-in for the Unity engine: the player loop that the example drives, frame by frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new List<GameObject>();
    public static List<Component> components = new List<Component>();
    // Builds the named scene; set by the host.
    public static Action<string> build;
    public static string sceneToLoad;
    static GameObject lastOver;

    public static bool Live(Component c) => c && c.gameObject && c.gameObject.activeSelf;

    // A prefab stays outside the scene: no messages, not found by any Find.
    public static void Prefab(GameObject go)
    {
        objects.Remove(go);
        foreach (Component c in go.components)
        {
            components.Remove(c);
        }
        foreach (Transform child in go.transform.children)
        {
            Prefab(child.gameObject);
        }
    }

    public static void Frame()
    {
        // The list grows with what Start makes, and that is started too.
        for (int i = 0; i < components.Count; i++)
        {
            Component c = components[i];
            if (!c.started && Live(c))
            {
                c.started = true;
                Send(c, "Awake", null);
                Send(c, "Start", null);
            }
        }
        SendAll("FixedUpdate");
        foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
        {
            body.transform.position += body.velocity * Time.deltaTime;
        }
        foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
        {
            body.transform.position += body.velocity * Time.deltaTime;
        }
        GameObject over = Input.mouseOver;
        if (over != lastOver)
        {
            if (lastOver)
            {
                lastOver.SendMessage("OnMouseExit");
            }
            lastOver = over;
            if (over)
            {
                over.SendMessage("OnMouseEnter");
            }
        }
        if (over)
        {
            over.SendMessage("OnMouseOver");
            if (Input.GetMouseButtonDown(0))
            {
                over.SendMessage("OnMouseDown");
            }
        }
        SendAll("Update");
        Collect();
        if (sceneToLoad != null)
        {
            Load(sceneToLoad);
        }
        Input.down.Clear();
        Input.up.Clear();
    }

    // Every object is destroyed, then the host builds the named scene.
    public static void Load(string scene)
    {
        sceneToLoad = null;
        foreach (GameObject go in objects)
        {
            go.destroyed = true;
        }
        Collect();
        build(scene);
    }

    // Destroyed objects go, and their started components get OnDestroy.
    static void Collect()
    {
        foreach (Component c in components.ToArray())
        {
            if (c.destroyed || c.gameObject.destroyed)
            {
                c.destroyed = true;
                if (c.started)
                {
                    Send(c, "OnDestroy", null);
                }
                components.Remove(c);
            }
        }
        objects.RemoveAll(go => go.destroyed);
    }

    static void SendAll(string method)
    {
        foreach (Component c in components.ToArray())
        {
            if (c.started && Live(c))
            {
                Send(c, method, null);
            }
        }
    }

    // Calls the method by name, private ones too; a string value is converted to its parameter's
    // type. An exception is printed and the frame goes on, as in Unity's console.
    public static void Send(Component c, string method, object value)
    {
        MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        if (m == null)
        {
            return;
        }
        try
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                Type type = ps[0].ParameterType;
                args = new object[] { value is string s && type != typeof(string) ? Convert.ChangeType(s, type, CultureInfo.InvariantCulture) : value };
            }
            m.Invoke(c, args);
        }
        catch (Exception e)
        {
            if (e is TargetInvocationException)
            {
                e = e.InnerException;
            }
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }
}
