// The host's input: reads the start program's commands (see README) and shows what they give.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Runs one text command at a time against the built scene, reaching any field, property or method
/// through reflection. Every error is caught and printed, so a bad command never ends the read
/// loop.
/// </summary>
public class Commands
{
    /// <summary>
    /// Private and static members are included too, so commands reach fields that are serialized
    /// privately as well as static singletons.
    /// </summary>
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    readonly TextWriter output;

    public Commands(TextWriter output) { this.output = output; }

    // Runs one command line; false once the program should stop.
    public bool Execute(string line)
    {
        // Repeated spaces collapse, and a blank line yields no words and is skipped while the loop
        // goes on.
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        try
        {
            // A command given too few words throws IndexOutOfRangeException, which the catch below
            // prints.
            switch (words[0])
            {
                case "quit": return false;
                // "frames 3" runs three frames; zero or a negative count runs none.
                case "frames": for (int i = int.Parse(words[1]); i > 0; i--) EngineLoop.Frame(); break;
                // One frame runs after the press so that the game's update code can read the key,
                // e.g. "key Space".
                case "key": Input.PressKey(Enum.Parse<KeyCode>(words[1])); EngineLoop.Frame(); break;
                case "call": Call(words[1], words.Skip(2).ToArray()); break;
                case "get": output.WriteLine(words[1] + " = " + Show(Resolve(words[1], out _, out _, out _))); break;
                // The rest is joined again with single spaces, so text values may hold spaces.
                case "set": Assign(words[1], string.Join(" ", words.Skip(2))); break;
                case "pref":
                    if (words.Length > 2) StorePref(words[1], string.Join(" ", words.Skip(2)));
                    else output.WriteLine(words[1] + " = " + (PlayerPrefs.HasKey(words[1]) ? PlayerPrefs.GetString(words[1], PlayerPrefs.GetFloat(words[1], PlayerPrefs.GetInt(words[1])).ToString()) : "(none)"));
                    break;
                default: output.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            // Reflection wraps a thrown exception in TargetInvocationException; after unwrapping,
            // the game's own exception name is shown.
            output.WriteLine(e.GetType().Name + ": " + e.Message);
        }
        // A command that threw still returns true, so input keeps being read.
        return true;
    }

    /// <summary>
    /// Types match by short or full name in the game assemblies plus UnityEngine's; the first match
    /// wins.
    /// </summary>
    static Type FindType(string name) =>
        Scene.Assemblies.Concat(new[] { typeof(GameObject).Assembly }).SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name || t.FullName == name)
        ?? throw new ArgumentException("no type " + name);

    // A button's On Click, the editor's context menu or an animation event: any method of the scene's component.
    void Call(string path, string[] args)
    {
        // The split is at the last dot, so "A.B.Run" looks up type "A.B" and method "Run"; with no
        // dot, Substring(0, -1) throws.
        int dot = path.LastIndexOf('.');
        var type = FindType(path.Substring(0, dot));
        // Overloads are chosen only by name and argument count, and the first such method is used.
        var method = type.GetMethods(All).FirstOrDefault(m => m.Name == path.Substring(dot + 1) && m.GetParameters().Length == args.Length)
                     ?? throw new MissingMethodException(path + " with " + args.Length + " argument(s)");
        // An instance method runs on the first scene object of that type that FindObjectOfType
        // returns.
        var target = method.IsStatic ? null : Object.FindObjectOfType(type);
        var values = method.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
        var result = method.Invoke(target, values);
        if (method.ReturnType != typeof(void)) output.WriteLine(Show(result));
    }

    // Path: Type.member then .member or [i] steps; the last step's owner and member are handed back for set.
    static object Resolve(string path, out object owner, out MemberInfo member, out int index)
    {
        // "PlayerController.DestiPos[0].localPosition" becomes the steps PlayerController,
        // DestiPos, [0], localPosition.
        var steps = path.Replace("[", ".[").Split('.');
        var type = FindType(steps[0]);
        // Only a UnityEngine.Object type starts from a scene object; other types start from null,
        // so only their static members can be read.
        object value = typeof(Object).IsAssignableFrom(type) ? Object.FindObjectOfType(type) : null;
        owner = null; member = null; index = -1;
        Type current = type;
        foreach (var step in steps.Skip(1))
        {
            // These are reset on every step, so after the loop they describe the last step alone,
            // which is what Assign writes to.
            owner = value; member = null; index = -1;
            if (step.StartsWith("["))
            {
                index = int.Parse(step.Trim('[', ']'));
                value = ((IList)value)[index];
            }
            else
            {
                // A field wins over a property with the same name.
                member = (MemberInfo)current.GetField(step, All) ?? current.GetProperty(step, All) ?? throw new MissingMemberException(current.Name, step);
                bool isStatic = member is FieldInfo fi ? fi.IsStatic : ((PropertyInfo)member).GetGetMethod(true).IsStatic;
                if (isStatic) owner = null;
                value = member is FieldInfo f ? f.GetValue(owner) : ((PropertyInfo)member).GetValue(owner);
            }
            // Lookups follow the runtime type, so members declared on a derived class are still
            // found.
            current = value?.GetType() ?? typeof(object);
        }
        return value;
    }

    void Assign(string path, string text)
    {
        Resolve(path, out var owner, out var member, out int index);
        // An index step writes into the list that owns it, converting the text to the array's
        // element type.
        if (index >= 0) ((IList)owner)[index] = Convert(text, owner.GetType().GetElementType());
        else if (member is FieldInfo f) f.SetValue(owner, Convert(text, f.FieldType));
        else ((PropertyInfo)member).SetValue(owner, Convert(text, ((PropertyInfo)member).PropertyType));
    }

    static object Convert(string text, Type type)
    {
        if (type.IsEnum) return Enum.Parse(type, text);
        if (type == typeof(string)) return text;
        // "-2,4,0" gives Vector3(-2, 4, 0), with invariant culture so the dot is always the
        // decimal point.
        if (type == typeof(Vector3)) { var v = text.Split(',').Select(n => float.Parse(n, System.Globalization.CultureInfo.InvariantCulture)).ToArray(); return new Vector3(v[0], v[1], v[2]); }   // x,y,z
        // A Unity object argument is itself a path, resolved the same way as "get".
        if (typeof(Object).IsAssignableFrom(type)) return Resolve(text, out _, out _, out _);   // an object reference, given by its path
        return System.Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// "3" is stored as an int and "0.5" as a float; "1e5" has no dot, so it stays a string, as
    /// does any other text.
    /// </summary>
    static void StorePref(string key, string text)
    {
        if (int.TryParse(text, out int i)) PlayerPrefs.SetInt(key, i);
        else if (text.Contains('.') && float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f)) PlayerPrefs.SetFloat(key, f);
        else PlayerPrefs.SetString(key, text);
    }

    /// <summary>
    /// Case order matters: a destroyed Unity object is false and shows "null", and string comes
    /// before IEnumerable so text is not split into characters; collections join their shown items
    /// with " | ".
    /// </summary>
    static string Show(object value) => value switch
    {
        null => "null",
        Object o when !o => "null",
        UnityEngine.UI.Text t => t.text,
        TMPro.TextMeshProUGUI t => t.text,
        UnityEngine.UI.Image i => i.sprite ? i.sprite.name : "null",
        SpriteRenderer r => r.sprite ? r.sprite.name : "null",
        GameObject g => g.activeSelf ? "active" : "inactive",
        string s => s,
        IEnumerable items => string.Join(" | ", items.Cast<object>().Select(Show)),
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };
}
