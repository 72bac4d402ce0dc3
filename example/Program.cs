/*
 * Drives the game without a screen. After booting and letting the first scene settle, it reads
 * standard input a line at a time and echoes each command. Each command becomes one of four
 * things: a message sent to a named scene object, a tap, a timed run, or a dump of what is
 * visible. The scene settles again after each command that was carried out. Blank lines, lines
 * starting with #, usage errors, unknown commands and screen dumps skip that settle.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads the first scene through the game's start, runs frames, and reads
/// one command a line from standard input (send, tap, wait, screen, quit).
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameStart.Boot();
        Headless.Settle();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The split makes at most four words, so everything after the method name stays in the
            // fourth, spaces included: "send Panel SetTitle Hello there" passes "Hello there".
            string[] words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            Console.WriteLine("> " + line.Trim());
            switch (words[0])
            {
                case "send":
                    if (words.Length < 3) { Console.WriteLine("usage: send <object> <method> [argument]"); continue; }
                    GameObject target = GameObject.Find(words[1]);
                    if (target == null) { Console.WriteLine("no active object named " + words[1]); continue; }
                    if (words.Length == 3)
                        target.SendMessage(words[2], SendMessageOptions.RequireReceiver);
                    else
                    {
                        int number;
                        bool flag;
                        // The argument takes the first type that parses: "3" becomes the int 3,
                        // "true" becomes a bool, and anything else stays the raw string.
                        object argument = int.TryParse(words[3], out number) ? (object)number : bool.TryParse(words[3], out flag) ? (object)flag : words[3];
                        // RequireReceiver makes Unity log an error when no component on the object
                        // has a method of that name.
                        target.SendMessage(words[2], argument, SendMessageOptions.RequireReceiver);
                    }
                    break;
                case "tap":
                    if (words.Length < 2) { Console.WriteLine("usage: tap <object>"); continue; }
                    if (!Headless.Tap(words[1])) { Console.WriteLine("nothing to tap at " + words[1]); continue; }
                    break;
                case "wait":
                    float seconds;
                    if (words.Length < 2 || !float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) { Console.WriteLine("usage: wait <seconds>"); continue; }
                    Headless.Run(seconds);
                    break;
                case "screen":
                    // Lists active texts that are not empty, renderers whose material has a
                    // texture (shown by the texture's name), and enabled buttons that cannot be
                    // pressed.
                    foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.isActiveAndEnabled && !string.IsNullOrEmpty(t.text)))
                        Console.WriteLine(Path(text.transform) + ": " + text.text);
                    foreach (Renderer renderer in UnityEngine.Object.FindObjectsOfType<Renderer>().Where(r => r.material.mainTexture != null))
                        Console.WriteLine(Path(renderer.transform) + ": [" + renderer.material.mainTexture.name + "]");
                    foreach (Button locked in UnityEngine.Object.FindObjectsOfType<Button>().Where(b => b.isActiveAndEnabled && !b.interactable))
                        Console.WriteLine(Path(locked.transform) + ": (not interactable)");
                    // This uses continue rather than break, because a dump changes nothing in the
                    // scene, so no settle follows.
                    continue;
                case "quit":
                    Headless.Quit();
                    return;
                default:
                    Console.WriteLine("commands: send <object> <method> [argument] | tap <object> | wait <seconds> | screen | quit");
                    continue;
            }
            Headless.Settle();
        }
        // Reached when standard input ends without a quit command.
        Headless.Quit();
    }

    /// <summary>
    /// Builds the object's path from the root down, one name per level joined by slashes, as in
    /// "Canvas/Shop/Title".
    /// </summary>
    private static string Path(Transform t)
    {
        return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
    }
}
