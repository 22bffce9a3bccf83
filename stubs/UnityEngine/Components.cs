// Stand-in for the Unity engine: the built-in components that src/ uses. No physics engine and no
// renderer: a body moves by its velocity each frame, a renderer only holds its material.
using System.Collections.Generic;

namespace UnityEngine;

public class Material
{
    public Color color = Color.white;

    public override string ToString() => color.ToString();
}

public class Renderer : Component
{
    public Material material = new Material();
}

public class Camera : Component
{
    public float orthographicSize = 5;

    public static Camera main => FindObjectOfType<Camera>();
}

public class Canvas : Component
{
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public float mass = 1;

    public void AddForce(Vector3 force)
    {
        velocity += force * (Time.deltaTime / mass);
    }
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public float mass = 1;

    public void AddForce(Vector2 force)
    {
        velocity += force * (Time.deltaTime / mass);
    }
}

public class Collision
{
    public GameObject gameObject;
}

public class Collision2D
{
    public GameObject gameObject;
}

public class Animator : Component
{
    public string trigger;
    // Trigger to the method that its clip's animation event calls; set by the scene.
    public Dictionary<string, string> events = new Dictionary<string, string>();
    string playing;

    // A trigger set again while its own event runs starts nothing new.
    public void SetTrigger(string name)
    {
        trigger = name;
        string method;
        if (name != playing && events.TryGetValue(name, out method))
        {
            playing = name;
            gameObject.SendMessage(method);
            playing = null;
        }
    }
}
