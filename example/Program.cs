// Plays the engine's part for the app's scripts: builds the scene, then turns the commands read
// from standard input into frames, button presses, tracked markers and inspector values.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Builds one scene, then reads standard input to its end and passes each line that is not blank
// and does not start with # to Commands.Run, so every command acts on the same live objects. A
// failing command prints one line and the loop goes on; the inner exception's message is preferred
// because reflection's Invoke wraps whatever the called method threw.
Scene scene = Scene.Build();
string line;
while ((line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0 || line.StartsWith("#"))
    {
        continue;
    }
    try
    {
        Commands.Run(scene, line);
    }
    catch (Exception ex)
    {
        Console.WriteLine("cannot do \"" + line + "\": " + (ex.InnerException ?? ex).Message);
    }
}

static class Commands
{
    /// <summary>
    /// One simulated frame lasts 1/30 s, so wait converts seconds to frames at 30 per second.
    /// </summary>
    private const float FrameTime = 1f / 30;
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    public static void Run(Scene scene, string line)
    {
        // The split gives at most three parts: the verb, the target, and all the rest, so a value
        // for press or set may hold spaces. Repeated spaces between the first words are skipped,
        // but the third part can keep leading spaces, which the next line trims.
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length < 2)
        {
            throw new ArgumentException("it needs what to act on");
        }
        string value = words.Length > 2 ? words[2].Trim() : null;
        switch (words[0])
        {
            case "wait":
                // For example, wait 0.5 gives 0.5 / (1/30) = 15 frames, and wait 0 still runs one
                // frame because of Math.Max.
                int frames = Math.Max(1, (int)Math.Round(float.Parse(words[1], Invariant) / FrameTime));
                for (int i = 0; i < frames; i++)
                {
                    Engine.RunFrame(FrameTime);
                }
                break;
            case "press":
                // The target is Script.Method; with no dot, names[1] is out of range and the loop
                // reports that as the command's error.
                string[] names = words[1].Split('.');
                MonoBehaviour script = Script(scene, names[0]);
                // GetMethod by name alone sees only public methods, and an overloaded name throws
                // AmbiguousMatchException.
                MethodInfo method = script.GetType().GetMethod(names[1]) ?? throw new ArgumentException(names[0] + " has no method " + names[1]);
                // A method that takes parameters gets the rest of the line as its one argument, or
                // null when none was given, so it must take a single string.
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { value });
                break;
            case "click":
                // Only buttons on objects active in the scene are searched, and the first one
                // whose object has that name is clicked.
                Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == words[1]);
                (button ?? throw new ArgumentException("no button named " + words[1])).onClick.Invoke();
                break;
            case "track":
                if (value != "on" && value != "off")
                {
                    throw new ArgumentException("a marker is tracked on or off");
                }
                // The path must reach a GameObject, or the cast fails. Scene.Build gives every
                // GameObject field an object with a Canvas and a Renderer, and both are switched
                // together so a script that tests either one sees the marker.
                GameObject marker = (GameObject)Find(scene, words[1]);
                marker.GetComponent<Canvas>().enabled = value == "on";
                marker.GetComponent<Renderer>().enabled = value == "on";
                break;
            case "set":
                Set(scene, words[1], value ?? throw new ArgumentException("it needs a value"));
                break;
            case "look":
                Console.WriteLine(words[1] + ": " + Look(scene, words[1]));
                break;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
    }

    private static MonoBehaviour Script(Scene scene, string name)
    {
        // Scripts are keyed by class name, as Scene.Build stores them.
        return scene.Scripts.TryGetValue(name, out MonoBehaviour script) ? script : throw new ArgumentException("no script " + name);
    }

    /// <summary>
    /// Walks a dotted path: the first part names a script, and each later part is a public field or
    /// property of the object reached so far; for example, GhostController.Key2 gives that script's
    /// Key2 object.
    /// </summary>
    private static object Find(Scene scene, string path)
    {
        string[] names = path.Split('.');
        object found = Script(scene, names[0]);
        foreach (string name in names.Skip(1))
        {
            found = Member(found, name, out _);
        }
        return found;
    }

    private static object Member(object owner, string name, out Type type)
    {
        // Only public instance members are seen, and a field wins over a property of the same
        // name. The declared type is passed out so that Set can convert text to it.
        FieldInfo field = owner.GetType().GetField(name);
        PropertyInfo property = owner.GetType().GetProperty(name);
        type = field?.FieldType ?? property?.PropertyType ?? throw new ArgumentException(owner.GetType().Name + " has no " + name);
        return field != null ? field.GetValue(owner) : property.GetValue(owner);
    }

    private static void Set(Scene scene, string path, string value)
    {
        // Splits at the last dot: Foodweb.kelpSlider gives the Foodweb script as owner and
        // kelpSlider as the member.
        int last = path.LastIndexOf('.');
        object owner = Find(scene, path.Substring(0, last));
        string name = path.Substring(last + 1);
        object current = Member(owner, name, out Type type);
        // A Slider or GameObject is changed in place rather than replaced, so every script that
        // holds it sees the change. A slider takes a number, which the slider clamps to its range,
        // and an object takes true or false.
        if (current is Slider slider)
        {
            slider.value = float.Parse(value, Invariant);
        }
        else if (current is GameObject target)
        {
            target.SetActive(bool.Parse(value));
        }
        else
        {
            // Conversion uses the invariant culture, so decimals always use a dot; a type that
            // Convert cannot build from a string fails here.
            object converted = Convert.ChangeType(value, type, Invariant);
            FieldInfo field = owner.GetType().GetField(name);
            if (field != null)
            {
                field.SetValue(owner, converted);
            }
            else
            {
                owner.GetType().GetProperty(name).SetValue(owner, converted);
            }
        }
    }

    private static string Look(Scene scene, string path)
    {
        // A global shader value is shown both as a float and as a vector, since the name does not
        // say which kind was set; an unset name reads 0 and a zero vector.
        if (path.StartsWith("Shader."))
        {
            string global = path.Substring("Shader.".Length);
            return "float " + Describe(Shader.GetGlobalFloat(global)) + ", vector " + Shader.GetGlobalVector(global);
        }
        object found = Find(scene, path);
        // A bare script name lists every public field of the script, one per line; a dotted path
        // describes only the member it reaches.
        if (found is MonoBehaviour script && !path.Contains('.'))
        {
            return string.Concat(script.GetType().GetFields().Select(f => "\n  " + f.Name + ": " + Describe(f.GetValue(script))));
        }
        return Describe(found);
    }

    private static string Describe(object value)
    {
        // Order matters: Slider and Text are Components, so they are matched before the general
        // Component case. Animator is excluded so it falls to the default, whose ToString lists
        // its parameters. A string is excluded from the IEnumerable case so it is not printed char
        // by char.
        switch (value)
        {
            case null:
                return "none";
            case GameObject target:
                Text text = target.GetComponent<Text>();
                return target.name + (target.activeSelf ? " active" : " inactive") + " scale " + target.transform.localScale
                    + (text != null ? " text \"" + text.text + "\"" : "");
            case Slider slider:
                return Describe(slider.value);
            case Text label:
                return "\"" + label.text + "\"";
            case AudioSource audio:
                return audio.isPlaying ? "playing" : "stopped";
            case Component component when !(component is Animator):
                return component.name;
            case IEnumerable list when !(value is string):
                // Items are described one by one, so an array of sliders prints as [0.5; 3].
                return "[" + string.Join("; ", list.Cast<object>().Select(Describe)) + "]";
            default:
                return Convert.ToString(value, Invariant);
        }
    }
}
