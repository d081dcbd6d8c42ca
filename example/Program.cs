// The host: does what Unity does for the GamePlay scene (builds it, fills the scripts' fields, runs the frames,
// turns button presses, taps and trigger contacts into calls) and prints what each typed command changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps one scene at a time in static state: Build fills objects, named and the loop's script
/// list, Run edits that scene by command, and Main prints what differs between the Snapshot results
/// taken around each command.
/// </summary>
static class Program
{
    /// <summary>
    /// Seconds per frame handed to PlayerLoop.RunFrame; "wait 1" runs Math.Round(1 / 0.02) = 50
    /// frames.
    /// </summary>
    const float Frame = 0.02f;
    /// <summary>
    /// Objects made through Get, in creation order, which fixes the order of Snapshot and so of the
    /// printed changes; the trigger holders made in Run are not in it.
    /// </summary>
    static readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Name to object for Get and for command lookups; one object per name, so every field naming
    /// the same thing gets the same object.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    /// <summary>
    /// Colliders made for enter and exit, one per tag; reusing it lets exit remove the same
    /// (object, collider) pair that enter added.
    /// </summary>
    static readonly Dictionary<string, Collider> triggers = new Dictionary<string, Collider>();
    /// <summary>
    /// Scene names the game asked for during the current command, printed and cleared after it.
    /// </summary>
    static readonly List<string> scenes = new List<string>();
    /// <summary>
    /// Snapshot of the freshly built scene, set by Load and used and cleared by Main once the
    /// command ends.
    /// </summary>
    static List<(string key, string value)> built;
    /// <summary>Fields that name one object of the game's scene differently from another script: the object they hold.</summary>
    static readonly Dictionary<string, string> same = new Dictionary<string, string>
    {
        ["PlayUI.PushBTN"] = "PushBtn", ["PlayUI.painclick"] = "paintbtn", ["gradge2.purchasepanel"] = "oldpurchasepanel"
    };

    /// <summary>
    /// For each command it echoes the line, runs it, then prints any error, the requested scenes
    /// and every snapshot key that is new or whose value changed, in snapshot order; keys that
    /// vanished are not printed.
    /// </summary>
    static void Main()
    {
        // Makes float.Parse read "0.5" and makes numbers print with a dot, whatever the machine's
        // locale is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            List<(string key, string value)> before = Snapshot();
            // The trimmed line is not empty, so words[0] always exists; runs of spaces give no
            // empty words.
            string error = Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            if (error != null)
            {
                Console.WriteLine("! " + error);
            }
            scenes.ForEach(s => Console.WriteLine("scene " + s));
            scenes.Clear();
            if (built != null)
            {
                // A new scene is compared with itself as it was built, before its first frame.
                before = before.Where(e => Global(e.key)).Concat(built.Where(e => !Global(e.key))).ToList();
                built = null;
            }
            Dictionary<string, string> old = new Dictionary<string, string>();
            before.ForEach(e => old[e.key] = e.value);
            foreach ((string key, string value) in Snapshot())
            {
                if (!old.TryGetValue(key, out string was) || was != value)
                {
                    // "shown X" keys print as "+ X" or "- X", all others as "key = value".
                    Console.WriteLine(key.StartsWith("shown ") ? value + " " + key.Substring(6) : key + " = " + value);
                }
            }
        }
    }

    /// <summary>
    /// Returns null on success or the error text; the forms are pref key value, load, wait seconds,
    /// press object.Method [int], enter or exit object tag, touch object, and set object.member
    /// value.
    /// </summary>
    static string Run(string[] words)
    {
        string command = words[0];
        if (command == "pref" && words.Length == 3)
        {
            // A dot makes the value a float: "pref speed 2.0" stores 2f and "pref color 3" stores
            // int 3, and GetInt on a float-stored key gives 0.
            if (words[2].Contains('.'))
            {
                PlayerPrefs.SetFloat(words[1], float.Parse(words[2]));
            }
            else
            {
                PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
            }
            return null;
        }
        if (command == "load")
        {
            Load();
            return null;
        }
        if (command == "wait" && words.Length == 2)
        {
            for (int frames = (int)Math.Round(float.Parse(words[1]) / Frame); frames > 0; frames--)
            {
                Step();
            }
            return null;
        }
        if (words.Length < 2)
        {
            return "unknown command";
        }
        int dot = words[1].LastIndexOf('.');
        // For enter, exit and touch the whole word names the object; for press and set the object
        // is what precedes the last dot, so "press PlayUI.Pause" gives object PlayUI and member
        // Pause; with no dot, object and member are both the whole word.
        string objectName = command == "enter" || command == "exit" || command == "touch" || dot < 0 ? words[1] : words[1].Substring(0, dot);
        if (!named.TryGetValue(objectName, out GameObject obj))
        {
            return "no object " + objectName;
        }
        string member = words[1].Substring(dot + 1);
        if (command == "press")
        {
            // An optional third word is passed as one int; methods are matched by name and
            // parameter count only.
            object[] args = words.Length > 2 ? new object[] { int.Parse(words[2]) } : new object[0];
            // Scripts are tried in the object's component order and only public methods are seen;
            // the first match is invoked and no other.
            foreach (MonoBehaviour script in obj.Components.OfType<MonoBehaviour>())
            {
                MethodInfo method = script.GetType().GetMethods().FirstOrDefault(m => m.Name == member && m.GetParameters().Length == args.Length);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(script, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        // An exception thrown by the game's method goes to standard error and the
                        // press still counts as done.
                        Console.Error.WriteLine(e.InnerException);
                    }
                    // A scene the method asked for is handled at once, before any frame runs.
                    LoadAsked();
                    return null;
                }
            }
            return "no method " + words[1];
        }
        if ((command == "enter" || command == "exit") && words.Length == 3)
        {
            if (!triggers.TryGetValue(words[2], out Collider trigger))
            {
                // The holder is inactive and kept out of objects and named, so it never shows in
                // Snapshot, GameObject.Find or Physics.Raycast; its name and tag are both the
                // given word.
                GameObject holder = new GameObject(words[2]) { tag = words[2] };
                holder.SetActive(false);
                trigger = triggers[words[2]] = holder.AddComponent<Collider>();
            }
            // Enter sends OnTriggerEnter and then opens the contact, so following frames send
            // OnTriggerStay; exit closes it first, so no Stay follows, then sends OnTriggerExit;
            // neither runs a frame.
            if (command == "enter")
            {
                obj.SendMessage("OnTriggerEnter", trigger);
                PlayerLoop.contacts.Add((obj, trigger));
            }
            else
            {
                PlayerLoop.contacts.Remove((obj, trigger));
                obj.SendMessage("OnTriggerExit", trigger);
            }
            LoadAsked();
            return null;
        }
        if (command == "touch")
        {
            // The touch's screen point is the object's world x and y; the stub camera turns it
            // into a ray at that x and y, so Raycast hits a collider within half a unit of the
            // object.
            Vector3 p = obj.transform.position;
            Input.touches.Add(new Touch { position = new Vector2(p.x, p.y), phase = TouchPhase.Began });
            // Exactly one frame sees the touch; it is removed right after.
            Step();
            Input.touches.Clear();
            return null;
        }
        if (command == "set" && words.Length == 3)
        {
            // The first component with a public field of that name, instance or static, takes the
            // value through Convert.ChangeType, so "3" sets an int and "true" a bool; a static
            // field is reachable through any object holding its script.
            foreach (Component c in obj.Components)
            {
                FieldInfo field = c.GetType().GetField(member);
                if (field != null)
                {
                    field.SetValue(c, Convert.ChangeType(words[2], field.FieldType));
                    return null;
                }
            }
            // With no such field the member is an Animator parameter: "true" or "false" sets a
            // bool, anything else must parse as a float, so "set player.Speed 1.5" sets Speed to
            // 1.5.
            Animator animator = obj.GetComponent<Animator>();
            if (animator == null)
            {
                return "no member " + words[1];
            }
            if (bool.TryParse(words[2], out bool flag))
            {
                animator.SetBool(member, flag);
            }
            else
            {
                animator.SetFloat(member, float.Parse(words[2]));
            }
            return null;
        }
        return "unknown command";
    }

    static void Step()
    {
        PlayerLoop.RunFrame(Frame);
        LoadAsked();
    }

    /// <summary>A scene that the game asked for: GamePlay is built anew, any other is only reported.</summary>
    static void LoadAsked()
    {
        string scene = PlayerLoop.requestedScene;
        // The request is cleared before Load, whose own frame may ask for another, so each request
        // is handled once.
        PlayerLoop.requestedScene = null;
        if (scene != null)
        {
            scenes.Add(scene);
            if (scene == "GamePlay")
            {
                // Other names only appear as "scene X" lines.
                Load();
            }
        }
    }

    /// <summary>
    /// Records the as-built state for Main's diff before the first frame, so what Awake and Start
    /// change shows as changes against the built scene.
    /// </summary>
    static void Load()
    {
        Build();
        built = Snapshot();
        Step();
    }

    /// <summary>
    /// A new object starts inactive, so objects that only fields name stay hidden until the game or
    /// a command shows them.
    /// </summary>
    static GameObject Get(string name)
    {
        if (!named.TryGetValue(name, out GameObject obj))
        {
            obj = named[name] = new GameObject(name);
            obj.SetActive(false);
            objects.Add(obj);
        }
        return obj;
    }

    static GameObject Child(GameObject parent, int index)
    {
        // Children are named parent[index], the same form Fill gives array elements.
        GameObject child = Get(parent.name + "[" + index + "]");
        child.SetActive(true);
        child.transform.parent = parent.transform;
        return child;
    }

    static Component Need(GameObject obj, Type type)
    {
        // Reuses a component of exactly that type or adds one, so fields of one type naming one
        // object share a component.
        return obj.Components.FirstOrDefault(c => c.GetType() == type) ?? obj.AddComponent(type);
    }

    /// <summary>The GamePlay scene: an object a script, named after it, and an object for each name a field holds.</summary>
    static void Build()
    {
        // The loop, the engine's scene list and the host's maps are emptied; PlayerPrefs and
        // static fields keep their values.
        PlayerLoop.Clear();
        objects.Clear();
        named.Clear();
        triggers.Clear();
        // An active camera at z = -10 tagged MainCamera, so Camera.main finds it and touch rays
        // start in front of objects at z = 0.
        GameObject camera = Get("Main Camera");
        camera.SetActive(true);
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        // Made early, inactive, so newTimmer and the engine parts can be parented under it.
        GameObject garage = Get("gradge2");
        // Each MonoBehaviour type of the game's assembly except the three placed below, in ordinal
        // name order with AdsScript appended; this order becomes PlayerLoop's order of Awake,
        // Start and Update.
        Type[] scripts = typeof(PlayUI).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)))
            .Where(t => t != typeof(doWork) && t != typeof(Race) && t != typeof(carcollissionTrigger))
            .OrderBy(t => t.Name, StringComparer.Ordinal).Append(typeof(AdsScript)).ToArray();
        foreach (Type type in scripts)
        {
            GameObject obj = Get(type.Name);
            obj.SetActive(type != typeof(gradge2));
            obj.AddComponent(type);
        }
        // Under gradge2, newTimmer's scripts run only while gradge2 is active, since
        // activeInHierarchy needs each parent active.
        Get("newTimmer").transform.parent = garage.transform;
        foreach (string name in new[] { "hoodcolor", "tailtightchange", "ColorSelection" })
        {
            Get(name).AddComponent<Renderer>();
        }
        // These objects come from Get, so each is inactive unless the script loop above already
        // made and activated it under that name.
        GameObject walker = Get("PedestrianController");
        walker.AddComponent<Rigidbody>();
        walker.AddComponent<Animator>();
        walker.AddComponent<TSTrafficAI>();
        Get("player").AddComponent<Animator>();
        Get("MainCars[0]").AddComponent<Race>();
        Get("MainCars[0]").AddComponent<carcollissionTrigger>();
        Get("camera21").AddComponent<Orbit>();
        Get("camera21").AddComponent<RCC_CameraOrbit>();
        Get("cam").AddComponent<RCC_CameraOrbit>();
        Child(Get("Instructionpanel2"), 0);
        Child(Get("Instructionpanel2"), 1).AddComponent<Text>();
        GameObject accident = Get("AccidentPanel");
        accident.SetActive(true);
        Child(accident, 0).AddComponent<Image>().enabled = false;
        Child(accident, 1).AddComponent<Text>().enabled = false;
        GameObject engine = Get("Engineparts");
        GameObject[] parts = new GameObject[3];
        for (int i = 0; i < parts.Length; i++)
        {
            parts[i] = Child(engine, i);
            // Parented to gradge2 rather than Engineparts, so the parts hide and show with the
            // garage; x = 0, 2 and 4 keeps them over a unit apart, so a touch at one part hits
            // only that part.
            parts[i].transform.parent = garage.transform;
            parts[i].transform.position = new Vector3(2 * i, 0, 0);
            parts[i].AddComponent<doWork>().enabled = i == 0;
            parts[i].AddComponent<Renderer>();
            parts[i].AddComponent<Collider>();
        }
        // Scripts are listed before filling, as Fill may add objects and components; a script
        // added during filling gets no fields filled.
        foreach (MonoBehaviour script in objects.ToList().SelectMany(o => o.Components).OfType<MonoBehaviour>().ToList())
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // A field's name is the object it gets, unless same maps it elsewhere, e.g.
                // PlayUI.PushBTN gets PushBtn.
                string name = same.GetValueOrDefault(script.GetType().Name + "." + field.Name, field.Name);
                object value = field.Name == "Engineparts" ? parts : Fill(field.FieldType, name);
                // Null means Fill has nothing for that type, and the field keeps its own value.
                if (value != null)
                {
                    field.SetValue(script, value);
                }
            }
        }
    }

    /// <summary>
    /// Builds a value by type, naming objects after the field: GameObject and Transform come from
    /// Get, a Material is new, other Component types come from Need, arrays hold 40 such elements,
    /// and any other type gives null.
    /// </summary>
    static object Fill(Type type, string name)
    {
        if (type.IsArray)
        {
            Type element = type.GetElementType();
            if (element == typeof(string))
            {
                return new[] { "Welcome to the garage" };
            }
            // The first element is tried alone, so an array of a type Fill can't make, such as
            // float[], gives null rather than 40 nulls.
            if (Fill(element, name + "[0]") == null)
            {
                return null;
            }
            // Elements are named name[0] to name[39]; BodyColorMat thus gets 40 materials,
            // covering colour indexes 0 to 39.
            Array array = Array.CreateInstance(element, 40);
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(Fill(element, name + "[" + i + "]"), i);
            }
            return array;
        }
        if (type == typeof(GameObject))
        {
            return Get(name);
        }
        if (type == typeof(Transform))
        {
            return Get(name).transform;
        }
        if (type == typeof(Material))
        {
            // Each call makes a new material, so two fields naming one material hold different
            // objects with the same name.
            return new Material { name = name };
        }
        return typeof(Component).IsAssignableFrom(type) ? Need(Get(name), type) : null;
    }

    /// <summary>What a person sees of the scene, and the values the scripts keep, in a stable order.</summary>
    static List<(string key, string value)> Snapshot()
    {
        List<(string, string)> state = new List<(string, string)>();
        foreach (GameObject obj in objects)
        {
            // Uses activeSelf, so a child under a hidden parent still shows "+".
            state.Add(("shown " + obj.name, obj.activeSelf ? "+" : "-"));
            foreach (Component c in obj.Components)
            {
                string prefix = obj.name + "." + c.GetType().Name + ".";
                if (c is Behaviour behaviour)
                {
                    state.Add((prefix + "enabled", Format(behaviour.enabled)));
                }
                if (c is Animator animator)
                {
                    state.AddRange(animator.parameters.Select(p => (prefix + p.Key, Format(p.Value))));
                }
                // Public writable properties declared on the component's own type, minus
                // Transform-typed ones such as parent, e.g. Transform.position and
                // Renderer.material; inherited ones like name and tag are left out.
                foreach (PropertyInfo property in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(p => p.CanWrite && p.PropertyType != typeof(Transform)))
                {
                    state.Add((prefix + property.Name, Format(property.GetValue(c))));
                }
                // Static fields are read with no instance, so a static flag is listed under every
                // object holding that script, and one change prints once per such object.
                foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                    .Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string)))
                {
                    state.Add((prefix + field.Name, Format(field.GetValue(field.IsStatic ? null : c))));
                }
            }
        }
        state.AddRange(PlayerPrefs.values.Select(p => ("pref " + p.Key, Format(p.Value))));
        state.Add(("Time.timeScale", Format(Time.timeScale)));
        state.Add(("AudioListener.volume", Format(AudioListener.volume)));
        return state;
    }

    /// <summary>
    /// Keys that outlive a scene load; Main compares them with their value before the command,
    /// while a new scene's keys compare with its as-built state.
    /// </summary>
    static bool Global(string key)
    {
        return key.StartsWith("pref ") || key == "Time.timeScale" || key == "AudioListener.volume";
    }

    static string Format(object value)
    {
        switch (value)
        {
            case null:
                return "null";
            case bool b:
                return b ? "true" : "false";
            case float f:
                // Zero prints as 0, so negative zero never shows as "-0"; at most three decimals,
                // e.g. 1.23456 gives "1.235" and 2 gives "2".
                return (f == 0 ? 0 : f).ToString("0.###", CultureInfo.InvariantCulture);
            case string s:
                return "\"" + s + "\"";
            case Vector3 v:
                return "(" + Format(v.x) + ", " + Format(v.y) + ", " + Format(v.z) + ")";
            case Quaternion q:
                return Format(q.eulerAngles);
            case Color c:
                return "RGBA(" + Format(c.r) + ", " + Format(c.g) + ", " + Format(c.b) + ", " + Format(c.a) + ")";
            case UnityEngine.Object o:
                // Unity objects print by name, e.g. a material field shows "BodyColorMat[3]".
                return o.name;
            default:
                return value.ToString();
        }
    }
}
