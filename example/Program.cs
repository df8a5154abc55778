// Plays the Unity player's part: builds the scenes, runs the frames, and takes a player's input as
// typed commands, one a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;

/// <summary>
/// Reads commands from standard input until the stream ends, and each command drives one step of
/// the game. Only Player and the scene's own components are touched, so the game's state carries
/// over from one command to the next.
/// </summary>
public static class Program
{
    /// <summary>
    /// Usage is printed once at start and again after any line that Command rejects, so a malformed
    /// command only prints the list and changes nothing in the game.
    /// </summary>
    const string Usage = "commands: wait SECONDS | click CLASS.METHOD [N] | slider NAME VALUE | tap X Y | key KEY | net on|off | pause | resume | quit | show [TEXT] | exit";

    // The scene's buttons that press these methods, one for each number: a press on a button that
    // is not interactable does nothing.
    static readonly Dictionary<string, string> Buttons = new Dictionary<string, string>
    {
        { "MainStatusMaster.LevelUp_1_Button", "MenuButtonSystemMaster.LevelUpMenuButton" },
        { "MainStatusMaster.SkillLevelUp_Button", "MenuButtonSystemMaster.SkillLevelUpMenuButton" },
        { "MainStatusMaster.ItemGet_Button", "MenuButtonSystemMaster.ItemMenuButton" },
        { "MainStatusMaster.DiamondBonus_Button", "MenuButtonSystemMaster.PrivilegeMenuButton" },
        { "MenuButtonSystemMaster.TrophyDiamondGet_Button", "MenuButtonSystemMaster.TrophyDiamondGetButton" },
        { "MainAttackMaster.SkillAttack_Button", "MainStatusMaster.SkillIconButton" },
    };

    public static void Main()
    {
        // Builders must be registered before the first LoadScene, because LoadScene looks the name
        // up among them and only logs an error for a name it does not know.
        Scenes.Register();
        Player.LoadScene("Start");
        Console.WriteLine(Usage);
        string line;
        // A null from ReadLine means the input has ended. That ends the loop the way exit does,
        // without sending OnApplicationQuit.
        while ((line = Console.ReadLine()) != null)
        {
            // RemoveEmptyEntries collapses runs of spaces, so "click  X" still gives two words. A
            // line of only spaces gives no words and is skipped, like a line starting with #.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            Console.WriteLine("> " + line.Trim());
            // exit leaves without telling the scripts anything. quit first goes through Command,
            // which sends OnApplicationQuit, and only then ends the loop below.
            if (words[0] == "exit")
                break;
            if (!Command(words))
                Console.WriteLine(Usage);
            // This check comes after Command so that the scripts receive OnApplicationQuit before
            // the program stops reading.
            if (words[0] == "quit")
                break;
        }
    }

    /// <summary>
    /// Returns false only when no case and its guard match, e.g. "wait abc" or "net maybe", and
    /// Main then reprints Usage. A command that matches but finds nothing to act on still returns
    /// true after printing its own message.
    /// </summary>
    static bool Command(string[] words)
    {
        switch (words[0])
        {
            // The invariant culture makes "0.5" read as half a second on any locale. Run steps
            // whole frames, so at 30 frames a second "wait 0.5" runs 15 frames and "wait 0.01"
            // runs one.
            case "wait" when words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds):
                Player.Run(seconds);
                return true;
            // One frame follows the press, so that objects it created get their Start and
            // coroutines waiting a frame move on before the next command.
            case "click" when words.Length >= 2 && words.Length <= 3:
                Click(words[1], words.Length == 3 ? words[2] : null);
                Player.Frame();
                return true;
            case "slider" when words.Length == 3 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float value):
                // Takes the first object, in scene order, whose name contains the word and which
                // has a Slider. A word matching several sliders sets only that first one.
                Slider slider = Player.Objects.Where(o => o.name.Contains(words[1])).Select(o => o.GetComponent<Slider>()).FirstOrDefault(s => s != null);
                if (slider == null)
                    Console.WriteLine("no slider named " + words[1]);
                else
                    slider.value = value;
                // The frame runs even when no slider was found, so the clock still moves one
                // frame.
                Player.Frame();
                return true;
            // Tap queues a touch that is seen only during the next frame, which is why a frame
            // runs at once.
            case "tap" when words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y):
                Player.Tap(x, y);
                Player.Frame();
                return true;
            // With ignoreCase, "space" and "Space" both parse, and Enum.TryParse also takes
            // numeric strings. Two frames follow because the key goes down in the first and up in
            // the second, so it is released before the next command.
            case "key" when words.Length == 2 && Enum.TryParse(words[1], true, out KeyCode key):
                Player.PressKey(key);
                Player.Frame();
                Player.Frame();
                return true;
            case "net" when words.Length == 2 && (words[1] == "on" || words[1] == "off"):
                // Only changes what internetReachability reports. No frame runs, so scripts see
                // the change at their next Update.
                Player.Online = words[1] == "on";
                return true;
            // pause and resume send OnApplicationPause without running a frame. They take no
            // guard, so any extra words after them are ignored.
            case "pause":
                Player.Pause(true);
                return true;
            case "resume":
                Player.Pause(false);
                return true;
            case "quit":
                Player.Quit();
                return true;
            case "show":
                // With no text an empty string is passed, which every name contains, so every
                // object is listed.
                Show(words.Length > 1 ? string.Join(" ", words.Skip(1)) : string.Empty);
                return true;
        }
        return false;
    }

    /// <summary>A button press: the public method of the loaded scene's component, with N where given.</summary>
    static void Click(string target, string argument)
    {
        // The last dot splits class from method, e.g. "MainStatusMaster.LevelUp_1_Button" gives
        // type MainStatusMaster and method LevelUp_1_Button. With no dot, dot is -1 and the whole
        // target serves as both type name and method name.
        int dot = target.LastIndexOf('.');
        string typeName = dot > 0 ? target.Substring(0, dot) : target;
        string methodName = target.Substring(dot + 1);
        // Assembly.GetType needs the full name, so a type inside a namespace must be written with
        // that namespace. The game's assembly is searched first, then the one holding
        // ItemStoreCloudSystem.
        Type type = typeof(MainStatusMaster).Assembly.GetType(typeName) ?? typeof(ItemStoreCloudSystem).Assembly.GetType(typeName);
        // FindObjectOfType skips inactive GameObjects, so a script whose object is hidden counts
        // as no button.
        Component component = type == null ? null : UnityEngine.Object.FindObjectOfType(type) as Component;
        MethodInfo method = component?.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
        if (method == null)
        {
            Console.WriteLine("no button " + target + " in scene " + Player.SceneName);
            return;
        }
        // A one-parameter method gets the number when it parses as an int, and a parameterless one
        // gets nothing, with any number ignored. A missing or non-numeric number for a
        // one-parameter method gives zero arguments, which the check below rejects.
        object[] arguments = method.GetParameters().Length == 1 && int.TryParse(argument, out int number) ? new object[] { number } : new object[0];
        if (arguments.Length != method.GetParameters().Length)
        {
            Console.WriteLine(target + " takes " + method.GetParameters().Length + " number(s)");
            return;
        }
        // For a listed method, the press is refused when the matching button exists and is not
        // interactable. For example, "click MainStatusMaster.LevelUp_1_Button 3" checks
        // "MenuButtonSystemMaster.LevelUpMenuButton[3]"; a button that is not found does not block
        // the press.
        if (Buttons.TryGetValue(target, out string buttons))
        {
            Button button = Player.Objects.FirstOrDefault(o => o.name == buttons + "[" + argument + "]")?.GetComponent<Button>();
            if (button != null && !button.interactable)
            {
                Console.WriteLine(button.name + " is not interactable");
                return;
            }
        }
        // While a skill casts and cools down, its countdown image lies over the skill's icon.
        GameObject cover = target == "MainAttackMaster.SkillAttack_Button" ? Player.Objects.FirstOrDefault(o => o.name == "SkillCoolDownSystem.SkillCoolDown_Obj[" + argument + "]") : null;
        // An active countdown object blocks the press, while a missing or hidden one lets it
        // through.
        if (cover != null && cover.activeSelf)
        {
            Console.WriteLine(cover.name + " covers the skill icon");
            return;
        }
        try
        {
            // Exceptions thrown inside the invoked method arrive wrapped in
            // TargetInvocationException. The inner one is logged, and the command loop carries on.
            method.Invoke(component, arguments);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogError(e.InnerException);
        }
    }

    static void Show(string text)
    {
        Console.WriteLine("scene " + Player.SceneName);
        // Hidden copies in the scripts' pools are left out.
        foreach (GameObject gameObject in Player.Objects.Where(o => o.name.Contains(text) && (o.activeSelf || !o.name.EndsWith("(Clone)"))))
        {
            // Every component found adds its state to the same line. Newlines in a Text are
            // escaped so that each object stays on one line.
            string state = gameObject.name + ": " + (gameObject.activeSelf ? "active" : "hidden");
            Text label = gameObject.GetComponent<Text>();
            Image image = gameObject.GetComponent<Image>();
            Selectable selectable = gameObject.GetComponent<Selectable>();
            Slider slider = gameObject.GetComponent<Slider>();
            SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
            if (label != null)
                state += " text=\"" + label.text.Replace("\n", "\\n") + "\"";
            if (image != null)
                state += " fill=" + image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) + " color=" + image.color + (image.sprite != null ? " sprite=" + image.sprite.name : string.Empty);
            if (selectable != null)
                state += " interactable=" + selectable.interactable.ToString().ToLowerInvariant();
            if (slider != null)
                state += " value=" + slider.value.ToString(CultureInfo.InvariantCulture);
            if (renderer != null)
                state += " sprite=" + (renderer.sprite != null ? renderer.sprite.name : "none");
            // Position is printed only when it is not the origin.
            if (gameObject.transform.position != Vector3.zero)
                state += " at " + gameObject.transform.position;
            Console.WriteLine(state);
        }
    }
}
