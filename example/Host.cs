// The start: a console program that does the host platform's part. It places the scene's
// objects, starts LogicOfScene312 as the host does, then reads the player's commands, one a line,
// from standard input and prints after each what changed and what happened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Varwin;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Public;
using Varwin.SocketPointsLibrary;
using Varwin.Types;
using Varwin.Types.AdvancedVText_666c93d4d27b4f769e31f784b49afb30;
using Varwin.Types.Bloklya_4229111d94404a108424ab1b5717a00d;
using Varwin.Types.Bulldozer3_2d901859801040ecbec4cac09faac678;
using Varwin.Types.LegoBulldozerBucket1_a09595dcb6fe40a382e0addfbffd1783;
using Varwin.Types.LegoBulldozerCaterpillar_1188000f0aba49d190e0888bf5900110;
using Varwin.Types.LegoBulldozerPart13_830a4dc5cac040bfbc44d7ed71bebe1e;
using Varwin.Types.LegoBulldozerPart23_990bc2a4f14342f9bc05c49251ada38d;
using Varwin.Types.LegoBulldozerPart33_57a7d01ee5b9460ab4b626b9d7f67a19;
using Varwin.Types.LegoBulldozerPart4_a65b4fb6d85641f39b3c9d4f4bd06855;
using Varwin.Types.LegoGear16Teeth2_4c4858c170334f9e900cde0689c3c67b;
using Varwin.Types.PlugPoint_bd1dc05a3da04f718a8d0cc2735034b6;
using Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc;

public class Host
{
    /// <summary>
    /// Passed as the hand of every use, grab and release; the interaction events give it unchanged
    /// to their handlers.
    /// </summary>
    private const string Hand = "right hand";

    /// <summary>
    /// Scene objects by id; Place fills it and SceneLogic.Collection reads this same dictionary, so
    /// commands and logic share ids.
    /// </summary>
    public readonly Dictionary<int, Wrapper> Objects = new Dictionary<int, Wrapper>();
    public readonly LogicOfScene312 Logic;

    public Host(TextWriter output)
    {
        // PlayerLoop's lists and clock are static, so they are cleared first; otherwise an earlier
        // Host's objects and coroutines would keep getting frames.
        PlayerLoop.Reset();
        PlayerLoop.Out = output;
        SceneLogic.Collection.Objects = Objects;
        PlaceScene();
        // Logic is still null here, so this snapshot holds only object lines and each variable
        // Launch sets prints as new.
        var before = Snapshot();
        Logic = new GameObject("LogicOfScene312").AddComponent<LogicOfScene312>();
        Logic.Launch();
        ReportChanges(before, Snapshot());
    }

    public static void Main()
    {
        var host = new Host(Console.Out);
        string line;
        while ((line = Console.ReadLine()) != null)
            host.Execute(line);
    }

    /// <summary>Runs one command of the player or of a logic block and prints what it changed.</summary>
    public void Execute(string line)
    {
        // Empty pieces are dropped, so "use   43" gives two words; a blank line returns before the
        // echo and prints nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        PlayerLoop.Out.WriteLine("> " + line.Trim());
        var before = Snapshot();
        try
        {
            Run(words);
        }
        catch (Exception exception)
        {
            // Bad input (a missing word, an unknown id, an unparsable number) and failures inside
            // the logic land here; a reflection call wraps the logic's exception, so its inner
            // message is the one printed.
            Debug.LogError((exception.InnerException ?? exception).Message);
        }
        // Runs after an error too, so changes made before the throw still print.
        ReportChanges(before, Snapshot());
    }

    private void Run(string[] words)
    {
        switch (words[0])
        {
            case "use":
                // GetBehaviour adds an InteractionBehaviour when there is none, so using an object
                // that nothing listens to does nothing.
                Objects[int.Parse(words[1])].GetBehaviour<InteractionBehaviour>().Use(Hand);
                break;
            case "grab":
                Objects[int.Parse(words[1])].GetBehaviour<InteractionBehaviour>().Grab(Hand);
                break;
            case "release":
                Objects[int.Parse(words[1])].GetBehaviour<InteractionBehaviour>().Release(Hand);
                break;
            case "call":
                // Words from the fourth on are arguments typed by Parse: "call 123 Text hello"
                // calls Text("hello") on object 123.
                Call(Objects[int.Parse(words[1])], words[2], words.Skip(3).Select(Parse).ToArray());
                break;
            case "wait":
                // Seconds to whole frames: "wait 0.26" is 2.6 frames, rounded to 3, so 0.3 s pass;
                // "wait 0.04" runs no frame.
                var frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / PlayerLoop.FrameSeconds);
                for (var frame = 0; frame < frames; frame++)
                    PlayerLoop.RunFrame();
                break;
            case "gizmos":
                // Only shown objects count; each of their components has OnDrawGizmos called by
                // name if it has one.
                foreach (var component in Objects.Values.Where(w => w.GameObject.activeSelf).SelectMany(w => w.GameObject.Components))
                    PlayerLoop.Call(component, "OnDrawGizmos");
                break;
            default:
                throw new ArgumentException($"unknown command {words[0]}");
        }
    }

    /// <summary>What a logic block does with a wrapper: calls a public method, else sets a property.</summary>
    private static void Call(Wrapper wrapper, string member, object[] args)
    {
        // Takes the first public method with this name and argument count; with none, the member
        // must be a property and there must be exactly one argument, else Single throws.
        var method = wrapper.GetType().GetMethods().FirstOrDefault(m => m.Name == member && m.GetParameters().Length == args.Length);
        if (method == null)
        {
            var property = wrapper.GetType().GetProperty(member) ?? throw new ArgumentException($"{wrapper.GameObject.name} has no {member}");
            property.SetValue(wrapper, Fit(args.Single(), property.PropertyType));
            return;
        }
        var result = method.Invoke(wrapper, method.GetParameters().Select((p, i) => Fit(args[i], p.ParameterType)).ToArray());
        // A returned IEnumerator runs as a coroutine, stepped to its first yield now; any other
        // non-void result is printed, and a void method prints nothing.
        if (result is IEnumerator routine)
            PlayerLoop.Start(routine);
        else if (method.ReturnType != typeof(void))
            PlayerLoop.Report($"{wrapper.GameObject.name} {member}: {result}");
    }

    /// <summary>
    /// A value that already fits, or isn't IConvertible like a wrapper, passes as it is; otherwise
    /// it is converted with the invariant culture: int 3 for a float parameter becomes 3f, and
    /// "abc" for a float throws.
    /// </summary>
    private static object Fit(object value, Type type) =>
        type.IsInstanceOfType(value) || !(value is IConvertible) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);

    /// <summary>
    /// The order decides the type: "#43" is object 43, "true" or "False" a bool, "7" an int, "2.5"
    /// a double, and anything else a string.
    /// </summary>
    private object Parse(string word)
    {
        if (word.StartsWith("#"))
            return Objects[int.Parse(word.Substring(1))];
        if (bool.TryParse(word, out var flag))
            return flag;
        if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out var whole))
            return whole;
        if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            return number;
        return word;
    }

    private void PlaceScene()
    {
        // Object 43 gets a Rigidbody and a child marker at local (0, -0.2, 0.1), which the
        // tweaker's private fields then reference; the descriptor also lists the tweaker as
        // CenterOfMassTweaker_0.
        Place<Bloklya>(43, false, g => new BloklyaWrapper(g), g =>
        {
            var body = g.AddComponent<Rigidbody>();
            var marker = new GameObject("43 centre of mass");
            marker.transform.parent = g.transform;
            marker.transform.localPosition = new Vector3(0f, -0.2f, 0.1f);
            var tweaker = g.AddComponent<CenterOfMassTweaker>();
            // These are set while the object is still inactive, so the fields are in place before
            // any Awake of the tweaker runs.
            SetField(tweaker, "_rigidbody", body);
            SetField(tweaker, "_centerOfMass", marker.transform);
            g.GetComponent<VarwinObjectDescriptor>().Components.Add(new ComponentReference { Name = "CenterOfMassTweaker_0", Component = tweaker });
        });
        Place<Bulldozer3>(59, false, g => new Bulldozer3Wrapper(g));
        Place<LegoBulldozerPart13>(48, false, g => new LegoBulldozerPart13Wrapper(g));
        Place<LegoBulldozerPart23>(47, false, g => new LegoBulldozerPart23Wrapper(g));
        Place<LegoBulldozerPart33>(44, false, g => new LegoBulldozerPart33Wrapper(g));
        Place<LegoBulldozerPart4>(46, false, g => new LegoBulldozerPart4Wrapper(g));
        Place<LegoBulldozerCaterpillar>(45, false, g => new LegoBulldozerCaterpillarWrapper(g));
        Place<LegoBulldozerBucket1>(26, false, g => new LegoBulldozerBucket1Wrapper(g));
        Place<LegoGear16Teeth2>(25, false, g => new LegoGear16Teeth2Wrapper(g));
        foreach (var id in new[] { 74, 61, 69, 102, 104, 39, 112 })
            Place<SocketPoint>(id, true, g => new SocketPointWrapper(g));
        for (var id = 201; id <= 207; id++)
            Place<PlugPoint>(id, true, g => new PlugPointWrapper(g));
        foreach (var id in new[] { 7, 19, 125, 129, 131 })
            Place(id, "panel", id != 19, g => new PanelWrapper(g) { IsOpen = id == 19 });
        Place(123, "text", true, g => new TextWrapper(g));
        foreach (var id in new[] { 40, 42, 119, 135 })
            Place(id, "sound", id != 135, g => new SoundWrapper(g));
        Place(2, "pointer settings", true, g => new PointerSettingsWrapper(g));
        Place(118, "AdvancedVText", true, g => new AdvancedVTextWrapper(g));
        // fill runs before activation, so these markers are already at their positions when they
        // are shown.
        Place(33, "place", true, g => new Wrapper(g), g => g.transform.position = new Vector3(0f, 0f, 2f));
        Place(35, "place", true, g => new Wrapper(g), g => g.transform.position = new Vector3(1f, 0f, 2f));
        foreach (var id in new[] { 12, 14 })
            Place(id, "object", true, g => new Wrapper(g));
        foreach (var id in new[] { 21, 23, 121, 115, 117, 51, 53, 55, 65, 76, 78, 79, 96, 108, 136, 138, 140, 142, 144, 146, 148 })
            Place(id, "object", false, g => new Wrapper(g));
    }

    /// <summary>
    /// The type's component is added before the extra fill, and the object is named after the type,
    /// as in "59 Bulldozer3".
    /// </summary>
    private void Place<T>(int id, bool active, Func<GameObject, Wrapper> wrap, Action<GameObject> fill = null) where T : VarwinObject, new() =>
        Place(id, typeof(T).Name, active, wrap, g =>
        {
            g.AddComponent<T>();
            fill?.Invoke(g);
        });

    /// <summary>A GameObject with a descriptor and what fill adds, wrapped, then shown or hidden.</summary>
    private void Place(int id, string type, bool active, Func<GameObject, Wrapper> wrap, Action<GameObject> fill = null)
    {
        var gameObject = new GameObject($"{id} {type}");
        // The object stays inactive while components are added and the wrapper is built, so no
        // Awake runs before the SetActive below, which then wakes every component in the order
        // added.
        gameObject.SetActive(false);
        var descriptor = gameObject.AddComponent<VarwinObjectDescriptor>();
        fill?.Invoke(gameObject);
        // The wrapper is stored both in Objects and on the descriptor, where joint points read it;
        // a repeated id replaces the earlier dictionary entry.
        descriptor.Wrapper = Objects[id] = wrap(gameObject);
        gameObject.SetActive(active);
    }

    /// <summary>
    /// Looks up a non-public instance field by name; an unknown name gives null and so an
    /// exception.
    /// </summary>
    private static void SetField(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    /// <summary>Each object's line and each variable that has a value, by name.</summary>
    private Dictionary<string, string> Snapshot()
    {
        // Objects are keyed by GameObject name and variables by their own name; variables holding
        // null are left out.
        var state = Objects.Values.ToDictionary(w => w.GameObject.name, w => $"{w.GameObject.name}: {Describe(w)}");
        foreach (var variable in Logic?.Variables.Where(v => v.Value != null) ?? Enumerable.Empty<SceneLogic.LogicVariable>())
            state[variable.Name] = $"{variable.Name} = {Convert.ToString((object)variable.Value, CultureInfo.InvariantCulture)}";
        return state;
    }

    private static void ReportChanges(Dictionary<string, string> before, Dictionary<string, string> after)
    {
        // Prints entries that are new or changed; a key that is gone afterwards, like a variable
        // set back to null, prints nothing.
        foreach (var line in after.Where(e => before.GetValueOrDefault(e.Key) != e.Value).Select(e => e.Value))
            PlayerLoop.Report(line);
    }

    private static string Describe(Wrapper wrapper)
    {
        var gameObject = wrapper.GameObject;
        // Always gives shown state, position and scale, then only the parts that apply; freshly
        // placed object 33 reads "active, position (0, 0, 2), scale (1, 1, 1)".
        var state = new List<string> { gameObject.activeSelf ? "active" : "hidden", $"position {gameObject.transform.position}", $"scale {gameObject.transform.localScale}" };
        var rotate = gameObject.GetComponent<RotateBehaviour>();
        // A rotation is listed only while its speed is non-zero.
        if (rotate != null && rotate.Speed != 0)
            state.Add($"turning about {rotate.RotationAxis} at {rotate.Speed.ToString(CultureInfo.InvariantCulture)} deg/s");
        if (wrapper is TextWrapper text)
            state.Add($"text \"{text.Value}\"");
        if (wrapper is PanelWrapper panel)
            state.Add($"{(panel.IsOpen ? "open" : "closed")} panel, text \"{panel.PanelText}\"");
        if (wrapper is PointerSettingsWrapper pointer)
            state.Add($"begin colour {pointer.PointerSettings_0_BeginColor}, length {pointer.PointerSettings_0_PointerLenght.ToString(CultureInfo.InvariantCulture)}");
        var interaction = gameObject.GetComponent<InteractionBehaviour>();
        if (interaction != null && interaction.UsingSetter == InteractionBehaviour.Using.NotUsable)
            state.Add("not usable");
        var physics = gameObject.GetComponent<PhysicsBehaviour>();
        if (physics != null)
            state.Add($"obstacle {physics.ObstacleSetter}");
        var joint = gameObject.GetComponent<JointPointVarwinObject>();
        // Joint points show their partner's name, or that they are free.
        if (joint != null)
            state.Add(joint.IsConnected() ? $"connected to {joint.ConnectedPoint.name}" : "not connected");
        if (joint is SocketPointVarwinObject socket && socket.Preview != null)
            state.Add($"preview of {socket.Preview.GameObject.name}");
        var body = gameObject.GetComponent<Rigidbody>();
        if (body != null)
            state.Add($"centre of mass {body.centerOfMass}, {body.collisionDetectionMode} collision detection");
        return string.Join(", ", state);
    }
}
