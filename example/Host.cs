/*
 * Drives the built scene from text commands, as a player and the engine would. Load resets the
 * engine, builds the scene and runs one frame. Run splits a line into words, runs a command,
 * reports bad input, and then always runs one more frame. Commands reach objects through Find,
 * which walks slash-separated paths from the roots. Press and click are refused on inactive or
 * disabled targets. Click calls a handler by reflection, touch sends trigger messages over several
 * frames, wait runs frames, and show prints an object's state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part that the scripts don't hold: loads the scene, runs its frames and delivers a
/// player's touches, taps and contacts as NGUI and the physics would. Each command is followed by a
/// frame of 1/60 s.
/// </summary>
public static class Host
{
    public static void Load()
    {
        Engine.Clear();
        GameScene.Build();
        Engine.RunFrame();
    }

    public static void Run(string line)
    {
        // Splitting on a null separator splits on any whitespace, and blank or '#' lines do
        // nothing and run no frame.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        try
        {
            Command(words);
        }
        catch (IndexOutOfRangeException)
        {
            Console.WriteLine("error: " + words[0] + " needs " + (words[0] == "wait" ? "SECONDS" : "a PATH"));
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
        {
            Console.WriteLine("error: " + e.Message);
        }
        // Runs even after an error or an unknown command, so every non-blank line costs exactly
        // one frame.
        Engine.RunFrame();
    }

    static void Command(string[] words)
    {
        switch (words[0])
        {
            case "press":
                // Press needs exactly one path, and the target must pass Touchable.
                if (words.Length == 2 && Touchable(words[1], out GameObject target))
                    target.SendMessage("OnPress", true);
                break;
            case "release":
                // Release has no touchability check, so it reaches inactive or disabled objects
                // too.
                Find(words[1])?.SendMessage("OnPress", false);
                break;
            case "click":
                // Form: click TOUCHED HANDLER-PATH METHOD ARGS. Only the touched object is checked
                // for touchability; the handler path can be any object, and the arguments are
                // everything after the method name.
                if (words.Length >= 4 && Touchable(words[1], out _))
                    Click(words[2], words[3], words[4..]);
                break;
            case "touch":
                if (words.Length >= 3)
                    Touch(Find(words[1]), Find(words[2]), words.Length > 3 ? int.Parse(words[3]) : 1);
                break;
            case "wait":
                // Runs one frame fewer than the time asks for, because Run adds one after the
                // command. For "wait 0.5" that is 30 frames: 29 here and one in Run.
                for (int frame = (int)Math.Round(double.Parse(words[1]) * 60); frame > 1; frame--)
                    Engine.RunFrame();
                break;
            case "show":
                Show(Find(words[1]));
                break;
            default:
                Console.WriteLine("error: unknown command " + words[0]);
                break;
        }
    }

    /// <summary>
    /// An object named by its path from a root down, separated by '/', inactive ones included.
    /// </summary>
    public static GameObject Find(string path)
    {
        List<Transform> level = new List<Transform>(Engine.Roots);
        Transform found = null;
        // Each segment picks the first child with that name at its level, so with duplicate names
        // the earlier child wins.
        foreach (string name in path.Split('/'))
        {
            found = level.Find(t => t.gameObject.name == name);
            if (found == null)
            {
                Console.WriteLine("error: no object " + path);
                return null;
            }
            level = Children(found);
        }
        return found.gameObject;
    }

    static List<Transform> Children(Transform parent)
    {
        List<Transform> children = new List<Transform>();
        for (int k = 0; k < parent.childCount; k++)
            children.Add(parent.GetChild(k));
        return children;
    }

    /// <summary>
    /// As in NGUI, an inactive object, or one whose button is disabled, takes no touch.
    /// </summary>
    static bool Touchable(string path, out GameObject target)
    {
        target = Find(path);
        if (target == null)
            return false;
        if (!target.activeInHierarchy)
            Console.WriteLine(path + " is not active: it takes no touch");
        else if (target.GetComponent<UIButton>() != null && !target.GetComponent<UIButton>().isEnabled)
            Console.WriteLine(path + " is disabled: it takes no touch");
        else
            return true;
        return false;
    }

    /// <summary>
    /// The handler wired in the editor: METHOD on PATH's script, or on the object itself, with the
    /// words turned into its parameters' types.
    /// </summary>
    static void Click(string path, string methodName, string[] words)
    {
        GameObject target = Find(path);
        if (target == null)
            return;
        // Tries each component and then the object itself, and calls the first public instance
        // method with this name and argument count.
        List<object> receivers = new List<object>(target.GetComponents<Component>()) { target };
        foreach (object receiver in receivers)
        {
            MethodInfo method = receiver.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public);
            if (method == null || method.GetParameters().Length != words.Length)
                continue;
            ParameterInfo[] parameters = method.GetParameters();
            object[] arguments = new object[words.Length];
            for (int k = 0; k < words.Length; k++)
                arguments[k] = Argument(parameters[k].ParameterType, words[k]);
            try
            {
                method.Invoke(receiver, arguments);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown inside the handler is printed and not passed on.
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            return;
        }
        Console.WriteLine("error: " + path + " has no method " + methodName + " taking " + words.Length + " arguments");
    }

    static object Argument(Type type, string word)
    {
        // Object and component parameters are looked up as paths, enums are parsed by name, and
        // anything else is converted with invariant culture, so "0.5" always reads as a half.
        if (type == typeof(GameObject))
            return Find(word);
        if (typeof(Component).IsAssignableFrom(type))
            return Find(word)?.GetComponent(type);
        if (type.IsEnum)
            return Enum.Parse(type, word);
        return Convert.ChangeType(word, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// One contact of two colliders, lasting the steps while both stay active and enabled and the
    /// game isn't paused: both objects get OnTriggerEnter once, then OnTriggerStay at each step, a
    /// frame apart. As in the engine, no physics step runs while Time.timeScale is 0.
    /// </summary>
    static void Touch(GameObject first, GameObject second, int steps)
    {
        if (first == null || second == null)
            return;
        if (Time.timeScale == 0)
        {
            Console.WriteLine("the game is paused: no physics step runs, so " + first.name + " and " + second.name + " don't touch");
            return;
        }
        if (!InContact(first, second))
        {
            Console.WriteLine(first.name + " and " + second.name + " can't touch: each must be active with an enabled collider");
            return;
        }
        // Loops steps + 1 times and stops early if the game pauses or either object loses its
        // collider or activity. Each step messages both sides, then runs a frame.
        for (int step = 0; step <= steps && Time.timeScale > 0 && InContact(first, second); step++)
        {
            string message = step == 0 ? "OnTriggerEnter" : "OnTriggerStay";
            first.SendMessage(message, second.GetComponent<Collider>());
            second.SendMessage(message, first.GetComponent<Collider>());
            Engine.RunFrame();
        }
    }

    static bool InContact(GameObject first, GameObject second)
    {
        Collider a = first.GetComponent<Collider>(), b = second.GetComponent<Collider>();
        return first.activeInHierarchy && second.activeInHierarchy && a != null && b != null && a.enabled && b.enabled;
    }

    /// <summary>
    /// Prints the object, active or not, each component's public state and its children's names.
    /// </summary>
    static void Show(GameObject target)
    {
        if (target == null)
            return;
        // activeSelf false is reported as inactive; an object that is on itself but under an
        // inactive parent is reported separately.
        Console.WriteLine(target.name + (!target.activeSelf ? " (inactive)" : target.activeInHierarchy ? " (active)" : " (active, under an inactive parent)") + " tag " + target.tag);
        foreach (Component component in target.GetComponents<Component>())
        {
            List<string> state = new List<string>();
            // Walks from the component's own type up to, but not including, Component.
            // DeclaredOnly lists each member once, at the type that declares it.
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    state.Add(field.Name + "=" + Format(field.GetValue(component)));
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (property.GetIndexParameters().Length == 0)
                        state.Add(property.Name + "=" + Format(property.GetValue(component)));
            }
            Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", state));
        }
        List<string> children = new List<string>();
        foreach (Transform child in Children(target.transform))
            children.Add(child.gameObject.name + (child.gameObject.activeSelf ? "" : " (inactive)"));
        Console.WriteLine("  children: " + string.Join(", ", children));
    }

    static string Format(object value)
    {
        if (value is UnityEngine.Object obj)
            return obj ? obj.name : "null";
        // Collections other than arrays print only their count, while arrays print each element.
        if (value is ICollection items && !(value is Array))
            return items.Count + " items";
        if (value is Array array)
        {
            List<string> names = new List<string>();
            foreach (object item in array)
                names.Add(Format(item));
            return "[" + string.Join(", ", names) + "]";
        }
        if (value is float number)
            return number.ToString("0.####", System.Globalization.CultureInfo.InvariantCulture);
        return value == null ? "null" : value.ToString();
    }
}
