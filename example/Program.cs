/*
 * Runs the game from the console: it loads one scene, then reads a command from each input line
 * and prints the screen as an indented text tree, once at the start and again after every command.
 * A number runs that many seconds of frames, pause and resume send the application pause and focus
 * messages, and any other text clicks the shown button of that name. Clicking and printing both
 * search the engine's list of every object, so an object that is inactive, or under an inactive
 * parent, can be neither clicked nor printed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host: opens a scene, runs its frames and clicks as typed, and prints the screen as text.
/// </summary>
public static class Program
{
    public static void Main(string[] _Args)
    {
        Screen.width = 720;
        Screen.height = 1280;
        // Naming the file reads any values already saved there, so saved numbers carry over
        // between runs; the folder is made on the first save.
        PlayerPrefs.FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ShellGame", "PlayerPrefs.txt");
        // With no argument scene 0 opens; an argument that is not a whole number makes int.Parse
        // throw before anything loads.
        Scenes.Open(_Args.Length > 0 ? int.Parse(_Args[0]) : 0);
        Console.Write(ScreenText());
        string Line;
        while ((Line = Console.ReadLine()) != null)
        {
            Line = Line.Trim();
            float Seconds;
            // The number test comes first, so a button named like a number, such as 1, can never
            // be clicked; zero or a negative time runs no frame, since 0 gives ceil(-0.001) = 0.
            if (float.TryParse(Line, NumberStyles.Float, CultureInfo.InvariantCulture, out Seconds))
            {
                Engine.Run(Seconds);
            }
            else if (Line == "pause" || Line == "resume")
            {
                // pause sends OnApplicationPause(true) and OnApplicationFocus(false); resume sends
                // the opposite pair.
                Engine.Send("OnApplicationPause", Line == "pause");
                Engine.Send("OnApplicationFocus", Line == "resume");
            }
            else if (!Click(Line))
            {
                Console.WriteLine("No button \"" + Line + "\" is shown.");
            }
            Console.Write(ScreenText());
        }
    }

    /// <summary>
    /// Clicks the button of that name when it is on the screen.
    /// </summary>
    public static bool Click(string _Name)
    {
        GameObject Obj = GameObject.Find(_Name);
        Button Target = Obj == null ? null : Obj.GetComponent<Button>();
        if (Target != null)
        {
            // Listeners run in the order they were added; the Button's enabled flag plays no part.
            Target.onClick.Invoke();
        }
        return Target != null;
    }

    public static string ScreenText()
    {
        StringBuilder Out = new StringBuilder();
        Out.AppendLine(string.Format(CultureInfo.InvariantCulture, "-- scene {0}, {1:0.00} s, {2} fps", SceneManager.ActiveIndex, Time.time, Application.targetFrameRate));
        foreach (GameObject Obj in GameObject.All.Where(Obj => Obj.transform.parent == null))
        {
            Print(Obj, "", Out);
        }
        return Out.ToString();
    }

    private static void Print(GameObject _Obj, string _Indent, StringBuilder _Out)
    {
        // An inactive object is left out with everything under it, since children are reached only
        // through their parent.
        if (!_Obj.activeSelf)
        {
            return;
        }
        Transform At = _Obj.transform;
        string Line = string.Format(CultureInfo.InvariantCulture, "{0}{1} ({2:0.##}, {3:0.##})", _Indent, _Obj.name, At.position.x, At.position.y);
        // Scale shows only when x or y differs from 1; a menu cup made at zero scale prints as
        // "Cup0 (-2, -3) scale (0, 0)".
        if (At.localScale.x != 1 || At.localScale.y != 1)
        {
            Line += string.Format(CultureInfo.InvariantCulture, " scale ({0:0.##}, {1:0.##})", At.localScale.x, At.localScale.y);
        }
        foreach (Component Part in _Obj.Components)
        {
            Line += Show(Part);
        }
        _Out.AppendLine(Line);
        foreach (GameObject Child in GameObject.All.Where(Child => Child.transform.parent == At))
        {
            Print(Child, _Indent + "  ", _Out);
        }
    }

    private static string Show(Component _Part)
    {
        if (_Part is Text)
        {
            return " text \"" + ((Text)_Part).text + "\"";
        }
        if (_Part is Image)
        {
            Image Shown = (Image)_Part;
            return string.Format(CultureInfo.InvariantCulture, " image {0} alpha {1:0.##}", Shown.sprite == null ? "none" : Shown.sprite.name, Shown.color.a);
        }
        if (_Part is SpriteRenderer && ((SpriteRenderer)_Part).sprite != null)
        {
            Rect Area = ((SpriteRenderer)_Part).sprite.rect;
            return string.Format(" sprite rect ({0}, {1}, {2}, {3})", Area.x, Area.y, Area.width, Area.height);
        }
        if (_Part is Camera)
        {
            return string.Format(CultureInfo.InvariantCulture, " camera size {0:0.##}", ((Camera)_Part).orthographicSize);
        }
        if (_Part is Animator && ((Animator)_Part).Trigger != null)
        {
            return " trigger " + ((Animator)_Part).Trigger;
        }
        if (_Part is AudioSource && ((AudioSource)_Part).Sound != null)
        {
            return " sound " + ((AudioSource)_Part).Sound;
        }
        // The first kind that matches decides; a Transform or a game script adds nothing.
        return _Part is Button ? " [button]" : "";
    }
}
