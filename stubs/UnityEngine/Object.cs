// Stand-in for the Unity engine: objects, components and transforms, only what src/ and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    internal bool destroyed;

    public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

    public static void Destroy(Object obj)
    {
        // The object tests false at once here; in Unity it stays alive until the frame ends.
        // Engine.Collect removes it later.
        obj.destroyed = true;
    }

    public static T FindObjectOfType<T>() where T : Component
    {
        T[] found = FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : null;
    }

    public static T[] FindObjectsOfType<T>() where T : Component
    {
        List<T> found = new List<T>();
        foreach (Component c in Engine.components)
        {
            if (c is T t && Engine.Live(c))
            {
                found.Add(t);
            }
        }
        return found.ToArray();
    }

    // A new scene object with new components whose public fields are copied: lists and arrays as new
    // copies, each material anew. Children keep their offset. References are not remapped.
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
    {
        // Only a GameObject can be copied here: a component gives null for from and fails, where
        // Unity clones its object and returns the copied component.
        return Copy(original as GameObject, original.name + "(Clone)", position, rotation, parent) as T;
    }

    static GameObject Copy(GameObject from, string name, Vector3 position, Quaternion rotation, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.tag = from.tag;
        go.activeSelf = from.activeSelf;
        go.transform.position = position;
        go.transform.rotation = rotation;
        go.transform.localScale = from.transform.localScale;
        go.transform.SetParent(parent);
        foreach (Component c in from.components)
        {
            // The new components wait for Engine.Frame to get Awake and Start, whereas Unity runs
            // Awake during Instantiate.
            Component n = go.AddComponent(c.GetType());
            // Inherited and private fields keep their defaults here; Unity copies every serialized
            // field.
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                object v = f.GetValue(c);
                if (v is Array a)
                {
                    v = a.Clone();
                }
                else if (v is IList)
                {
                    v = Activator.CreateInstance(f.FieldType, v);
                }
                else if (v is Material m)
                {
                    v = new Material { color = m.color };
                }
                f.SetValue(n, v);
            }
        }
        foreach (Transform child in from.transform.children)
        {
            Copy(child.gameObject, child.gameObject.name, position + child.position - from.transform.position, child.rotation, go.transform);
        }
        return go;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    // Like Unity's serializer, public lists and arrays start empty, not null.
    public Component AddComponent(Type type)
    {
        Component c = (Component)Activator.CreateInstance(type);
        c.name = name;
        c.gameObject = this;
        foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(c) == null && f.FieldType.IsArray)
            {
                f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            }
            else if (f.GetValue(c) == null && typeof(IList).IsAssignableFrom(f.FieldType))
            {
                f.SetValue(c, Activator.CreateInstance(f.FieldType));
            }
        }
        components.Add(c);
        Engine.components.Add(c);
        return c;
    }

    public T GetComponent<T>() where T : Component
    {
        foreach (Component c in components)
        {
            if (c is T t)
            {
                return t;
            }
        }
        return null;
    }

    // Itself first, then its children.
    public T GetComponentInChildren<T>() where T : Component
    {
        T found = GetComponent<T>();
        for (int i = 0; found == null && i < transform.children.Count; i++)
        {
            found = transform.children[i].gameObject.GetComponentInChildren<T>();
        }
        return found;
    }

    // Calls the method of that name on each component, private ones too, while the object is active.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component c in components.ToArray())
        {
            if (activeSelf)
            {
                Engine.Send(c, methodName, value);
            }
        }
    }

    public static GameObject Find(string name) => Engine.objects.Find(go => go.name == name && go.activeSelf);

    /// <summary>
    /// An undefined tag simply gives null in this stub, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindWithTag(string tag) => Engine.objects.Find(go => go.tag == tag && go.activeSelf);
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool started;

    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public GameObject gameObject;
    /// <summary>
    /// This is a plain world position, so moving a parent leaves its children in place, unlike
    /// Unity.
    /// </summary>
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 localScale = new Vector3(1, 1, 1);
    public List<Transform> children = new List<Transform>();

    public void SetParent(Transform parent)
    {
        // The transform stays in its old parent's children and null changes nothing, unlike Unity,
        // which moves it to the new parent or to the root.
        if (parent != null)
        {
            parent.children.Add(this);
        }
    }
}
