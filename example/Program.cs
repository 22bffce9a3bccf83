// The example: the host's part. It builds the scene that the scripts expect, reads typed input lines,
// runs frames and prints what the screen would show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // The invariant culture makes float.Parse read "0.5" with a dot whatever the machine's
        // locale, and makes the printed vectors and colours use dots too.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // With no argument the run opens the "Menu" scene.
        Open(args.Length > 0 ? args[0] : "Menu");
        string line;
        // Commands are read one per line until standard input ends, when ReadLine gives null and
        // the program returns.
        while ((line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    public static void Open(string scene)
    {
        // The builder has to be set before Load, because Load destroys every object and then calls
        // it to make the new scene.
        Engine.build = Build;
        Engine.Load(scene);
    }

    // One typed line; it takes effect at the next frame, and only frames runs frames.
    public static void Do(string line)
    {
        // RemoveEmptyEntries keeps repeated spaces from making empty words. An empty line gives no
        // words, so the switch gets "" and prints it as unknown.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.Length > 0 ? w[0] : "")
        {
            case "frames":
                // "frames 3" calls Engine.Frame three times; the count is parsed again at each
                // pass.
                for (int i = 0; i < int.Parse(w[1]); i++)
                {
                    Engine.Frame();
                }
                break;
            case "key":
            case "release":
                // "key space" presses space and "release space" lets it go.
                Press(w[1], w[0] == "key");
                break;
            case "mouse":
                // "mouse 0 down" presses the button key "mouse 0", which Input.GetMouseButton
                // looks up; any last word other than "down" releases it.
                Press("mouse " + w[1], w[2] == "down");
                break;
            case "axis":
                // An axis name may hold spaces: every word between the first and the last is the
                // name and the last is the value, so "axis Mouse X 0.5" sets "Mouse X" to 0.5.
                Input.axes[string.Join(" ", w, 1, w.Length - 2)] = float.Parse(w[w.Length - 1]);
                break;
            case "point":
                // A bare "point" clears the hovered object. Engine.Frame compares this with the
                // last hovered object to send OnMouseExit and OnMouseEnter.
                Input.mouseOver = w.Length < 3 ? null : Nearest(float.Parse(w[1]), float.Parse(w[2]));
                break;
            case "touch":
            case "part":
                // Find returns the first active scene object with that name, so prefabs and
                // inactive objects cannot be named here.
                GameObject a = GameObject.Find(w[1]);
                GameObject b = GameObject.Find(w[2]);
                // "touch" sends Enter and then Stay in the same step, and "part" sends Exit. Only
                // a receives them, with b as the other object.
                string[] messages = w[0] == "touch" ? new[] { "OnCollisionEnter", "OnCollisionStay" } : new[] { "OnCollisionExit" };
                foreach (string m in messages)
                {
                    a.SendMessage(m, new Collision { gameObject = b });
                    // Each message also goes out in its 2D form, so a script with either kind of
                    // handler reacts.
                    a.SendMessage(m + "2D", new Collision2D { gameObject = b });
                }
                break;
            case "ui":
                // The optional fourth word goes as a string, which Engine.Send converts to the
                // method's parameter type; for example "5" reaches an int parameter as 5. With no
                // fourth word an empty string is passed.
                GameObject.Find(w[1]).SendMessage(w[2], w.Length > 3 ? w[3] : "");
                break;
            case "type":
                // The index counts from 1 over the live input fields in the order they were added.
                // Setting text fires onValueChanged, and "type 1 Ana Maria" sets "Ana Maria".
                UnityEngine.Object.FindObjectsOfType<InputField>()[int.Parse(w[1]) - 1].text = string.Join(" ", w, 2, w.Length - 2);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown line: " + line);
                break;
        }
    }

    /// <summary>
    /// Input.down and Input.up are cleared at the end of each Frame, so a press shows in GetKeyDown
    /// for exactly the next frame run. held keeps the key until it is released.
    /// </summary>
    static void Press(string key, bool down)
    {
        if (down)
        {
            Input.held.Add(key);
            Input.down.Add(key);
        }
        else
        {
            Input.held.Remove(key);
            Input.up.Add(key);
        }
    }

    // The scene object with a renderer nearest to the world point.
    static GameObject Nearest(float x, float y)
    {
        GameObject nearest = null;
        float best = float.MaxValue;
        foreach (Renderer r in UnityEngine.Object.FindObjectsOfType<Renderer>())
        {
            Vector3 p = r.transform.position;
            // This is the squared distance in x and y only, with z ignored. The strict test below
            // lets the first renderer found win a tie, and null comes back when no live renderer
            // exists.
            float d = (p.x - x) * (p.x - x) + (p.y - y) * (p.y - y);
            if (d < best)
            {
                best = d;
                nearest = r.gameObject;
            }
        }
        return nearest;
    }

    // One line an active object: name, position, rotation and each component's public fields.
    static void Show()
    {
        // Objects print in creation order. Prefabs are out of Engine.objects and so never appear.
        foreach (GameObject go in Engine.objects)
        {
            if (!go.activeSelf)
            {
                continue;
            }
            string s = go.name + " " + go.transform.position + " " + go.transform.rotation;
            foreach (Component c in go.components)
            {
                s += " | " + c.GetType().Name;
                // DeclaredOnly leaves out inherited fields, so Component's own gameObject field is
                // not printed.
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    s += " " + f.Name + "=" + Format(f.GetValue(c));
                }
            }
            Console.WriteLine(s);
        }
    }

    static string Format(object v)
    {
        if (v is UnityEngine.Object o)
        {
            // Engine objects print by name; a destroyed one tests false and prints "null".
            return o ? o.name : "null";
        }
        // A string is IEnumerable of chars, so it is kept out here to print whole, while lists and
        // arrays print recursively as "[a, b]".
        if (v is IEnumerable items && !(v is string))
        {
            List<string> shown = new List<string>();
            foreach (object item in items)
            {
                shown.Add(Format(item));
            }
            return "[" + string.Join(", ", shown) + "]";
        }
        return v == null ? "null" : v.ToString();
    }

    // The scenes: the objects that the scripts expect, their components and inspector values.
    public static void Build(string scene)
    {
        // By the time Build runs, Load has already destroyed the old scene, so an unknown name
        // leaves the scene empty.
        switch (scene)
        {
            case "Menu":
                Make("Canvas", 0, 0).AddComponent<Canvas>();
                GameObject field = Make("NameField", 0, 0);
                field.AddComponent<InputField>();
                field.AddComponent<InputfieldS>();
                Make("Label", 0, 0).AddComponent<Text>().transform.SetParent(field.transform);
                // Prefab takes the field and its Label child out of the scene lists, so they never
                // start and Find cannot see them; the field reaches Menurallita only through
                // pleyaname.
                Engine.Prefab(field);
                Menurallita menu = Make("Menu", 0, 0).AddComponent<Menurallita>();
                menu.pleyaname = field; menu.xpo = -2; menu.py = 3; menu.spacebtwlines = 1;
                break;
            case "Cuadraditou":
                Make("Main Camera", 4, -3, -10).AddComponent<Camera>();
                GameObject controller = Make("Gamecontroller", -4, 3);
                Gamecontroller gc = controller.AddComponent<Gamecontroller>();
                controller.AddComponent<Renderer>();
                gc.txtturn = Make("Turn", -4, 4).AddComponent<Text>(); gc.spd = 10; gc.movements = 1;
                // The square comes first, so that it is started before the lines that read it.
                GameObject lineas = Make("lineas", 0, 0);
                // Each piece sits within the square's side: top at (1, 0) is 1 from the square at
                // (1, -1), which is below its scale of 2, so the square's Start counts it.
                Part<CounterS>(lineas, "square", 1, -1, 2);
                Part<Rallita>(lineas, "top", 1, 0, 1);
                Part<Rallita>(lineas, "left", 0, -1, 1);
                // With the board piece out of the scene, its CounterS and Rallita scripts run only
                // in copies made from it; Genarator receives it as lineas.
                Engine.Prefab(lineas);
                Make("Genarator", 0, 0).AddComponent<Genarator>().lineas = lineas;
                break;
            case "Encuestas":
                Encuestas survey = Make("Encuestas", 0, 0).AddComponent<Encuestas>();
                survey.atxt = Make("A", 0, 3).AddComponent<Text>(); survey.btxt = Make("B", 0, 2).AddComponent<Text>();
                survey.ctxt = Make("C", 0, 1).AddComponent<Text>(); survey.dtxt = Make("D", 0, 0).AddComponent<Text>();
                survey.cuestiontxt = Make("Pregunta", 0, 4).AddComponent<Text>(); survey.encuestaTXT = Make("Encuesta", 0, 5).AddComponent<Text>();
                break;
            case "Caminar":
                GameObject player = Make("Player", 2, 1);
                // The tag lets FindWithTag("Player") find this object.
                player.tag = "Player";
                player.AddComponent<Rigidbody>();
                Caminar walker = player.AddComponent<Caminar>();
                walker.spd = 100; walker.spdjump = 200; walker.maxspd = 10;
                GameObject cam = Make("Main Camera", 2, 4, -10);
                cam.AddComponent<Camera>();
                Playerfollower follower = cam.AddComponent<Playerfollower>();
                follower.sigueme = player; follower.ypot = 3; follower.zpot = -10;
                Linfront arrow = Make("Flecha", 0, -2).AddComponent<Linfront>();
                arrow.look = true; arrow.follower = player;
                GameObject pies = Make("Pies", 0, 0, 4);
                Piesgenerator generator = pies.AddComponent<Piesgenerator>();
                generator.spd = 2; generator.zpopiesdie = 3;
                pies.AddComponent<Linfront>().movetolook = true;
                // Like "Player", these tags are what FindWithTag searches for.
                Make("Izquierda", -4, 3, 30).tag = "Izquierda";
                Make("Derecha", 4, 3, 30).tag = "Derecha";
                break;
            case "PlayerS":
                GameObject person = Make("Person", 0, 0);
                PlayerS ps = person.AddComponent<PlayerS>();
                ps.spd = 1; ps.upforce = 100; ps.piso = Make("Piso", 0, -1);
                person.AddComponent<Rigidbody2D>();
                Animator animator = person.AddComponent<Animator>();
                // With these entries, SetTrigger("caminar") sends the message "Caminar" to the
                // person's components.
                animator.events["caminar"] = "Caminar"; animator.events["saltar"] = "Jump";
                break;
            case "Bombillo":
                GameObject lamp = Make("Bombillo", 0, 0);
                Bombillo bombillo = lamp.AddComponent<Bombillo>();
                lamp.AddComponent<Rigidbody2D>();
                bombillo.spd = 10; bombillo.escritorio = Make("Escritorio", 5, 0); bombillo.botonescritorio = Make("Boton", 5, 1);
                // While inactive, Boton is skipped by Find, FindObjectsOfType and SendMessage
                // until SetActive(true).
                bombillo.botonescritorio.SetActive(false);
                break;
            default:
                Console.WriteLine("no scene " + scene);
                break;
        }
    }

    static GameObject Make(string name, float x, float y, float z = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    // A piece of the board prefab: its script, then a renderer, at a square scale.
    static void Part<T>(GameObject prefab, string name, float x, float y, float scale) where T : Component
    {
        // The script and the renderer are added before the piece is parented, and localScale.x is
        // the side length that CounterS measures against.
        GameObject go = Make(name, x, y);
        go.AddComponent<T>();
        go.AddComponent<Renderer>();
        go.transform.localScale = new Vector3(scale, scale, 1);
        go.transform.SetParent(prefab.transform);
    }
}
