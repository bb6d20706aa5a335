/*
 * Provides the shared test harness, which builds a Host that writes to an in-memory StringWriter
 * and feeds it text commands one at a time, in order. Tests read results back through helpers that
 * look up objects by id, variables by name, and panels and texts through their wrapper types.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Varwin.Types;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The example's scene, driven the way a user does: commands in, state and output out.</summary>
public class Scene
{
    private readonly StringWriter output = new StringWriter();
    public readonly Host Host;

    /// <summary>
    /// Commands passed here run right after the host is built, so each Scene starts from the same
    /// state plus those commands.
    /// </summary>
    public Scene(params string[] commands)
    {
        Host = new Host(output);
        Run(commands);
    }

    public string Output => output.ToString();

    public void Run(params string[] commands)
    {
        foreach (var command in commands)
            Host.Execute(command);
    }

    /// <summary>
    /// Single throws if no variable, or more than one variable, has this name.
    /// </summary>
    public object Variable(string name) => Host.Logic.Variables.Single(v => v.Name == name).Value;

    public GameObject Object(int id) => Host.Objects[id].GameObject;

    /// <summary>
    /// All is true for an empty id list, so Shown() and Hidden() with no ids both pass.
    /// </summary>
    public bool Shown(params int[] ids) => ids.All(id => Object(id).activeSelf);

    public bool Hidden(params int[] ids) => ids.All(id => !Object(id).activeSelf);

    public bool Open(int panel) => ((PanelWrapper)Host.Objects[panel]).IsOpen;

    public string Text(int id) => ((TextWrapper)Host.Objects[id]).Value;
}
