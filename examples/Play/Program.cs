// The start: a console host that plays the engine's part. It registers the scene builders of
// Scenes.cs in place of scene files, opens the menu, runs frames at a fixed step and turns the typed
// commands listed in README.md into taps, keys and contacts.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>The frame step in seconds, a power of two so that waits add up exactly.</summary>
    const float Step = 1f / 32;

    public static void Main()
    {
        // Debug.Log writes to Console.Out, so engine log lines are folded by Log as well.
        Console.SetOut(new Log(Console.Out));
        Start();
        // Log holds its last line until a different one comes, so the start-up output appears only
        // after this flush.
        Console.Out.Flush();
        string line;
        // quitting is tested before reading, so the loop stops right after the command that quit,
        // without waiting for more input.
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
        Console.Out.Flush();
    }

    /// <summary>Registers the scenes and opens the menu, as the engine does at launch.</summary>
    public static void Start()
    {
        SceneManager.builders[0] = () => Scenes.Menu(false);
        SceneManager.builders[1] = () => Scenes.Menu(true);
        SceneManager.builders[2] = Scenes.Gameplay;
        Load(0);
    }

    public static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        // LoadScene only records the index. LoadPending builds the scene and runs Awake, OnEnable
        // and Start.
        SceneManager.LoadPending();
    }

    public static void Do(string line)
    {
        // A blank line gives no words, and FirstOrDefault then yields null.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "tap":
                    // A missing method name throws IndexOutOfRangeException, which is caught
                    // below. A missing argument passes null.
                    Tap(words[1], words.ElementAtOrDefault(2));
                    break;
                case "on":
                case "off":
                    // The name is the rest of the line joined with single spaces, so "on level 3"
                    // finds "level 3". Named returns null after printing, and ?. skips the call.
                    Named(string.Join(" ", words.Skip(1)))?.SetActive(words[0] == "on");
                    break;
                case "key":
                    // Input.down is cleared at the end of every frame, so the key reads as down
                    // only in this one frame's Update.
                    Input.Press(Enum.Parse<KeyCode>(words[1]));
                    SceneManager.Frame(Step);
                    break;
                case "wait":
                    // The frame count is seconds divided by the step, rounded. For example, "wait
                    // 1.5" gives 48 frames, and "wait 0.01" gives 0.32, which rounds to no frame.
                    for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Step); i > 0; i--)
                    {
                        SceneManager.Frame(Step);
                    }
                    break;
                case "trigger":
                case "collide":
                    Contact(words[0] == "trigger", words[1], words[2]);
                    break;
                case "show":
                    if (Named(string.Join(" ", words.Skip(1))) is GameObject shown)
                    {
                        Show(shown, "");
                    }
                    break;
                default:
                    throw new FormatException();
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is InvalidCastException)
        {
            // This catches unparsable numbers, missing words, unknown key names and argument
            // conversion failures in Tap. Other exceptions propagate.
            Console.WriteLine("commands: tap METHOD [ARG], on NAME, off NAME, key Escape, wait SECONDS, trigger A B, collide A B, show NAME");
        }
        // This runs even after the usage text, so a load asked for by a tapped method happens now.
        SceneManager.LoadPending();
        Console.Out.Flush();
    }

    /// <summary>The object of that name, an active one first.</summary>
    public static GameObject Find(string name) =>
        SceneManager.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? SceneManager.objects.FirstOrDefault(o => o.name == name);

    static GameObject Named(string name)
    {
        var o = Find(name);
        if (o == null)
        {
            Console.WriteLine("no object " + name);
        }
        return o;
    }

    /// <summary>What a button wired to a script does: calls that public method of the scene's script.</summary>
    static void Tap(string method, string argument)
    {
        // This takes the first active script, in object-creation order, whose type has a public
        // method of that name. SendMessage then calls it on every script of that object.
        var script = SceneManager.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>())
            .FirstOrDefault(s => s.GetType().GetMethod(method) != null);
        if (script == null)
        {
            Console.WriteLine("no script here has " + method);
            return;
        }
        var parameters = script.GetType().GetMethod(method).GetParameters();
        // The argument is converted to the first parameter's type, so "3" becomes 3 for an int. A
        // missing argument for a value type throws InvalidCastException, which Do catches.
        script.gameObject.SendMessage(method, parameters.Length == 0 ? null : Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture));
    }

    /// <summary>A contact between the first active object tagged (else named) a and the one for b.</summary>
    static void Contact(bool trigger, string a, string b)
    {
        GameObject first = Active(a), second = Active(b);
        if (first == null || second == null)
        {
            Console.WriteLine("no active object " + (first == null ? a : b));
            return;
        }
        foreach (var o in new[] { first, second })
        {
            var collider = o.GetComponent<Collider>();
            // Both colliders are checked before any message, so either one missing or disabled
            // stops the whole contact.
            if (collider == null || !collider.enabled)
            {
                Console.WriteLine("no contact: the collider of " + o.name + " is off");
                return;
            }
        }
        if (trigger)
        {
            // Each side gets the other's collider: first, then second.
            first.SendMessage("OnTriggerEnter", second.GetComponent<Collider>());
            second.SendMessage("OnTriggerEnter", first.GetComponent<Collider>());
        }
        else
        {
            first.SendMessage("OnCollisionEnter", new Collision(second));
            second.SendMessage("OnCollisionEnter", new Collision(first));
        }
    }

    /// <summary>
    /// A tag match among active objects wins over a name match.
    /// </summary>
    static GameObject Active(string tagOrName) =>
        GameObject.FindGameObjectWithTag(tagOrName) ?? SceneManager.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == tagOrName);

    /// <summary>Prints the object and its children as a player would see them.</summary>
    static void Show(GameObject o, string indent)
    {
        // This uses activeSelf, so a child switched on under an off parent still prints "on".
        var line = new StringBuilder(indent + o.name + (o.activeSelf ? " on" : " off"));
        foreach (var c in o.GetComponents<Component>())
        {
            line.Append(c switch
            {
                Text t => " text \"" + t.text + "\"",
                Button b => b.interactable ? " interactable" : " not interactable",
                Image i => " sprite " + i.sprite?.name,
                MeshRenderer r => " materials " + string.Join(", ", r.materials.Select(m => m?.name)),
                RCCCarCamera cam => " distance " + cam.distance + " height " + cam.height + (cam.enabled ? "" : " stopped"),
                RCCCarControllerV2 car => (car.steeringWheelControl ? " steering wheel" : "") + (car.useAccelerometerForSteer ? " tilt" : "") + (car.enabled ? "" : " stopped"),
                gameManager game => " camera " + game.indexForCam,
                _ => "",
            });
        }
        // The transform prints only when position or rotation differs from the all-zero default.
        if (!o.transform.position.Equals(default(Vector3)) || !o.transform.rotation.Equals(default(Quaternion)))
        {
            line.Append(" at " + o.transform.position + " facing " + o.transform.rotation);
        }
        Console.WriteLine(line.ToString());
        foreach (Transform child in o.transform)
        {
            Show(child.gameObject, indent + "  ");
        }
    }

    /// <summary>The log: a run of identical lines is printed once with its count.</summary>
    class Log : TextWriter
    {
        readonly TextWriter output;
        string last;
        int count;

        public Log(TextWriter output)
        {
            this.output = output;
        }

        public override Encoding Encoding => output.Encoding;

        /// <summary>
        /// Only WriteLine(string) is overridden. Three identical lines print once as "text (x3)".
        /// </summary>
        public override void WriteLine(string line)
        {
            if (line != last)
            {
                Flush();
            }
            last = line;
            count++;
        }

        public override void Flush()
        {
            if (count > 0)
            {
                // An empty run prints nothing, but the flush still reaches the wrapped writer.
                output.WriteLine(count > 1 ? last + " (x" + count + ")" : last);
            }
            count = 0;
            last = null;
            output.Flush();
        }
    }
}
