/*
 * Runs the game as a text console: Main starts the engine on the main menu, then hands each input
 * line to Run, which parses a command and sends it to Show, Set or Press. Set and Press reach
 * their target by reflection over the components of a named object, and Member and Value resolve
 * member names and turn text into typed values. All state is the engine's object list.
 * Scenes.Register must run before the first load so the engine has a scene builder.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using WhiteCat.Tween;

/// <summary>
/// Plays the engine's part: loads "MainMenu", then reads lines from standard input until its end.
/// "Object.Method [argument]" presses a button on the active object of that name, "set
/// Object.member[.member] value" sets a public value as the Inspector would, and "show" prints
/// what is on screen. A frame runs after each line, and another whenever a frame loads a scene.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Program.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Program.Run(line);
    }

    public static void Start()
    {
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        // The load only marks the scene as pending. The first frame builds MainMenu, and the
        // loop's second frame runs the new objects' Start methods, so GameManager shows its first
        // screen.
        Program.RunFrames();
    }

    public static void Run(string line)
    {
        // Splits into at most two parts, the command and everything after it: "set
        // DataManager.score 5" gives "set" and "DataManager.score 5", so spaces inside a value
        // survive.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            if (words.Length == 0)
                return;
            if (words[0] == "show")
                Program.Show();
            else if (words[0] == "set")
            {
                // Splits "DataManager.score 5" into the path and "5". With no value the text is
                // empty, and Value must still convert it.
                string[] assignment = (words.Length > 1 ? words[1] : string.Empty).Split(' ', 2);
                Program.Set(assignment[0].Split('.'), assignment.Length > 1 ? assignment[1] : string.Empty);
            }
            else
                Program.Press(words[0].Split('.'), words.Length > 1 ? words[1] : null);
        }
        catch (Exception exception)
        {
            // Methods called through reflection have their own exception wrapped in another, so
            // the inner message is the one that names the real failure.
            Console.WriteLine("Error: " + (exception.InnerException ?? exception).Message);
        }
        finally
        {
            // Because this is in finally, an empty line or a failed command still advances the
            // game by at least one frame.
            Program.RunFrames();
        }
    }

    private static void RunFrames()
    {
        // A frame that loads a scene returns true, so another frame follows to start the new
        // objects. The loop ends on the first frame that loads nothing.
        while (Engine.RunFrame())
            Console.WriteLine("-- scene " + Engine.Scene);
    }

    private static void Press(string[] names, string argument)
    {
        // Find sees only objects that are active in the hierarchy, so a screen that GameManager
        // has hidden cannot be pressed.
        GameObject gameObject = GameObject.Find(names[0]);
        if ((UnityEngine.Object)gameObject == (UnityEngine.Object)null)
        {
            Console.WriteLine(names[0] + " is not on screen");
            return;
        }
        foreach (Component component in gameObject.GetComponents<Component>())
        {
            // Only a two-part name such as MainMenu.OnPlayButtonClick is looked up. One or three
            // parts leave method null for every component and end in the message below. The first
            // component with a public method of that name wins.
            MethodInfo method = names.Length == 2 ? component.GetType().GetMethod(names[1], BindingFlags.Instance | BindingFlags.Public) : null;
            if (method != null)
            {
                // Every parameter is converted from the same argument text.
                method.Invoke(component, method.GetParameters().Select(parameter => Program.Value(argument, parameter.ParameterType)).ToArray());
                return;
            }
        }
        Console.WriteLine(names[0] + " has no button " + string.Join(".", names.Skip(1)));
    }

    private static void Set(string[] names, string value)
    {
        // Unlike Press, this searches all objects, hidden ones included, and takes the first with
        // that name.
        GameObject gameObject = Engine.Objects.FirstOrDefault(candidate => candidate.name == names[0]);
        // Takes the first component that has a public field or property named by the second part.
        // A one-part name leaves target null.
        object target = (UnityEngine.Object)gameObject == (UnityEngine.Object)null ? null : gameObject.GetComponents<Component>().FirstOrDefault(component => names.Length > 1 && Program.Member(component, names[1]) != null);
        if (target == null)
        {
            Console.WriteLine("Nothing to set at " + string.Join(".", names));
            return;
        }
        // Walks the middle parts. For "CharacterSelection.textTotalCoin.text", target moves from
        // the controller to its Text, and text is then set on that Text. A middle name that
        // matches nothing leaves member null, the cast throws, and Run reports it.
        for (int index = 1; index < names.Length - 1; ++index)
        {
            MemberInfo member = Program.Member(target, names[index]);
            target = member is FieldInfo field ? field.GetValue(target) : ((PropertyInfo)member).GetValue(target);
        }
        MemberInfo last = Program.Member(target, names[names.Length - 1]);
        if (last is FieldInfo lastField)
            lastField.SetValue(target, Program.Value(value, lastField.FieldType));
        else
            ((PropertyInfo)last).SetValue(target, Program.Value(value, ((PropertyInfo)last).PropertyType));
    }

    private static MemberInfo Member(object target, string memberName)
    {
        // Methods and events of that name are skipped; the first public field or property is
        // taken.
        return target.GetType().GetMember(memberName, BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(member => member is FieldInfo || member is PropertyInfo);
    }

    private static object Value(string text, Type type)
    {
        // Enums go through Enum.Parse, e.g. "SLIDER_SCREEN". Other types use the invariant
        // culture, so "0.5" parses as one half whatever the machine's locale.
        return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    private static void Show()
    {
        foreach (GameObject gameObject in Engine.Objects.Where(candidate => candidate.transform.parent == null).ToArray())
            Program.Show(gameObject.transform, 0);
    }

    private static void Show(Transform transform, int depth)
    {
        GameObject gameObject = transform.gameObject;
        // An inactive object is skipped together with its whole subtree, so hidden screens and
        // their labels do not print.
        if (!gameObject.activeSelf)
            return;
        string line = new string(' ', 2 * depth) + gameObject.name;
        Text text = gameObject.GetComponent<Text>();
        if ((UnityEngine.Object)text != (UnityEngine.Object)null)
            line += " \"" + text.text + "\"";
        Slider slider = gameObject.GetComponent<Slider>();
        if ((UnityEngine.Object)slider != (UnityEngine.Object)null)
            line += " " + slider.value.ToString(CultureInfo.InvariantCulture);
        foreach (Tweener tweener in gameObject.GetComponents<Tweener>())
            line += tweener.enabled ? " (tween playing)" : " (tween off)";
        Console.WriteLine(line);
        for (int index = 0; index < transform.childCount; ++index)
            Program.Show(transform.GetChild(index), depth + 1);
    }
}
