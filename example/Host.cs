// The host's part: registers the scenes, loads the first one, runs frames and reads the player's
// typed commands (click, drag, wait, show) from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All game state lives in the static Engine and Host keeps none of its own, so calling Start again
/// begins a fresh run from an empty world.
/// </summary>
public static class Host
{
    public static void Main()
    {
        Start();
        string line;
        // The loop ends when ReadLine gives null at the end of input; a blank line is passed on
        // and Execute ignores it because Split returns no words.
        while ((line = Console.ReadLine()) != null)
            Execute(line);
    }

    /// <summary>Clears the engine and loads the given scene, Splash by default.</summary>
    public static void Start(string scene = "Splash")
    {
        // Reset comes first, so a second Start also wipes saved PlayerPrefs and the clock;
        // Register only overwrites the same scene keys, so repeating it is harmless.
        Engine.Reset();
        Scenes.Register();
        Engine.Load(scene);
    }

    public static void Execute(string line)
    {
        List<string> words = Split(line);
        if (words.Count == 0)
            return;
        string command = words[0];
        // A command with the wrong number of words, or wait with text that is not an
        // invariant-culture number such as "wait 1,5", falls through to the usage line; "wait 0.5"
        // runs Math.Round(0.5 / 0.02) = 25 frames.
        if (command == "click" && words.Count == 2)
            Click(words[1]);
        else if (command == "drag" && words.Count == 3)
            Drag(words[1], words[2]);
        else if (command == "wait" && words.Count == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
            Engine.Run(seconds);
        else if (command == "show" && words.Count <= 2)
            Console.Write(Show(words.Count == 2 ? words[1] : null));
        else
            Console.WriteLine("Commands: click NAME | drag NAME TARGET | wait SECONDS | show [NAME]");
    }

    /// <summary>
    /// Splits on whitespace outside double quotes and drops the quote marks, so `click "Level 3"`
    /// gives the words click and Level 3; an unclosed quote runs to the end of the line.
    /// </summary>
    static List<string> Split(string line)
    {
        List<string> words = new List<string>();
        StringBuilder word = null;
        bool quoted = false;
        foreach (char c in line.Trim())
        {
            if (c == '"')
            {
                quoted = !quoted;
                // The builder is created at a quote so that "" still yields one empty word instead
                // of nothing.
                word = word ?? new StringBuilder();
            }
            else if (char.IsWhiteSpace(c) && !quoted)
            {
                // A word is only added while a builder exists, so runs of spaces never produce
                // empty words.
                if (word != null)
                    words.Add(word.ToString());
                word = null;
            }
            else
                (word = word ?? new StringBuilder()).Append(c);
        }
        // Flushes the last word, which has no whitespace after it because of the Trim.
        if (word != null)
            words.Add(word.ToString());
        return words;
    }

    /// <summary>The first active object of that name that has a T, or null.</summary>
    public static T Find<T>(string name) where T : class
    {
        // Objects are searched in Engine's object order, and an active object with the right name
        // but no T is skipped in favour of a later one; T may be an interface such as
        // IBeginDragHandler, which is why the constraint is class.
        return Engine.Objects.Where(o => o.name == name && o.activeInHierarchy)
            .Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    static void Click(string name)
    {
        Button button = Find<Button>(name);
        if (button == null)
            Console.WriteLine("No active button " + name);
        else if (!button.interactable)
            Console.WriteLine(name + " is not interactable");
        else
        {
            // Listeners are invoked directly and one frame follows, so a scene load they request
            // takes effect before the next command.
            button.onClick.Invoke();
            Engine.Frame();
        }
    }

    static void Drag(string name, string targetName)
    {
        IBeginDragHandler item = Find<IBeginDragHandler>(name);
        Transform target = Find<Transform>(targetName);
        if (item == null || target == null)
        {
            // When both are missing, only the item is reported.
            Console.WriteLine(item == null ? "Nothing to drag named " + name : "No active object " + targetName);
            return;
        }
        PointerEventData pointer = new PointerEventData();
        item.OnBeginDrag(pointer);
        // The pointer is moved onto the target before OnDrag, so a handler that reads
        // Input.mousePosition puts the item there.
        Input.mousePosition = target.position;
        (item as IDragHandler)?.OnDrag(pointer);
        // This frame lets Triggers see the new overlap and send OnTriggerEnter2D before OnEndDrag
        // runs.
        Engine.Frame();
        (item as IEndDragHandler)?.OnEndDrag(pointer);
        Engine.Frame();
    }

    /// <summary>The scene's name and its active objects (under name, or all) as a tree.</summary>
    public static string Show(string name = null)
    {
        StringBuilder text = new StringBuilder("Scene " + SceneManager.GetActiveScene().name + "\n");
        // With no name, every root object is listed (inactive ones are dropped later by the other
        // Show); with a name, only that active object's subtree is listed, or nothing when Find
        // gives null.
        IEnumerable<Transform> roots = name == null
            ? Engine.Objects.Where(o => o.transform.parent == null).Select(o => o.transform)
            : new[] { Find<Transform>(name) }.Where(t => t != null);
        foreach (Transform root in roots)
            Show(root, 0, text);
        if (name != null && !roots.Any())
            text.Append("No active object " + name + "\n");
        return text.ToString();
    }

    static void Show(Transform item, int depth, StringBuilder text)
    {
        // An inactive object hides its whole subtree, even children that are themselves active.
        if (!item.gameObject.activeSelf)
            return;
        text.Append(' ', depth * 2).Append(item.name);
        Text label = item.GetComponent<Text>();
        Image image = item.GetComponent<Image>();
        Button button = item.GetComponent<Button>();
        AudioSource audio = item.GetComponent<AudioSource>();
        if (label != null)
            text.Append(" \"").Append(label.text).Append('"');
        if (image != null)
            text.Append(" fill ").Append(image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
        if (button != null)
            text.Append(button.interactable ? " [button]" : " [button, not interactable]");
        if (audio != null)
            text.Append(audio.enabled ? " [sound on]" : " [sound off]");
        text.Append('\n');
        for (int i = 0; i < item.childCount; i++)
            Show(item.GetChild(i), depth + 1, text);
    }
}
