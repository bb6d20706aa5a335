/*
 * Tests the scene logic end to end: the start-up state, the menu, the two modes, the assembly
 * steps, the counter and the grading. The helpers build the two mode set-ups from the same command
 * sequence, differing only in the mode button used. Connect(step) joins plug 201+step to socket
 * Sockets[step], so the plug ids, Sockets and Parts are matched by index. Assertions read
 * variables by name, the visibility of objects, panel state and the captured output.
 */
using UnityEngine;
using Varwin.Core.Behaviours.ConstructorLib;
using Varwin.Types;
using Xunit;

public class SceneLogicTests
{
    /// <summary>
    /// Index i gives the socket for plug 201+i, and Parts[i] is the part at that step. The training
    /// test checks that the part at index i+1 is shown once step i is done.
    /// </summary>
    private static readonly int[] Sockets = { 74, 61, 69, 102, 104, 39, 112 };
    private static readonly int[] Parts = { 48, 47, 44, 46, 45, 26, 25 };
    private const string Count = "Kolichestvo_sobrannikh_modelei";

    /// <summary>
    /// Training presses 21 and Control presses 23. The other commands are the same in both.
    /// </summary>
    private static Scene Training() => new Scene("use 12", "use 21", "wait 1", "use 59", "wait 0.5");

    private static Scene Control() => new Scene("use 12", "use 23", "wait 1", "use 59", "wait 0.5");

    private static void Connect(Scene scene, int step) => scene.Run($"call {201 + step} Connect #{Sockets[step]}");

    private static void Assemble(Scene scene)
    {
        for (var step = 0; step < Sockets.Length; step++)
            Connect(scene, step);
    }

    [Fact]
    public void StartupResetsCountersSetsThePointerAndOpensPanel7()
    {
        var scene = new Scene();

        Assert.Equal(0, scene.Variable("Taimer"));
        Assert.Equal(0, scene.Variable(Count));
        var pointer = (PointerSettingsWrapper)scene.Host.Objects[2];
        Assert.Equal(new Color(0.1f, 0.8f, 0.99f, 1f), pointer.PointerSettings_0_BeginColor);
        Assert.Equal(100f, pointer.PointerSettings_0_PointerLenght);
        Assert.Equal("0", scene.Text(123));
        // No panel is open right at start; panel 7 opens only after the half-second wait.
        Assert.False(scene.Open(7) || scene.Open(125) || scene.Open(129) || scene.Open(131));
        scene.Run("wait 0.5");
        Assert.True(scene.Open(7));
    }

    [Fact]
    public void MenuLeadsToTheModesAndToTheInfoAndBack()
    {
        var modes = new Scene("use 12");
        Assert.True(modes.Hidden(12, 14) && modes.Shown(21, 23, 121));

        var info = new Scene("use 14");
        Assert.True(info.Hidden(12, 14) && info.Shown(115, 117));
        info.Run("use 117");
        Assert.True(info.Shown(12, 14) && info.Hidden(115, 117));
    }

    [Fact]
    public void TrainingRunShowsTheModelThenGuidesEachAssemblyStep()
    {
        // The model button is pressed before the wait this time, so the same state is reached in a
        // different order.
        var scene = new Scene("wait 0.5", "use 12", "use 21", "use 59", "wait 1");
        Assert.Equal("Обучение", scene.Variable("Kakoi_rezhim"));
        Assert.True(scene.Shown(59) && scene.Hidden(43));
        Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), scene.Object(59).transform.localScale);
        var rotate = scene.Object(59).GetComponent<RotateBehaviour>();
        Assert.Equal((RotateBehaviour.Axis.Y, -30f), (rotate.RotationAxis, rotate.Speed));
        Assert.Equal(InteractionBehaviour.Using.Usable, scene.Object(59).GetComponent<InteractionBehaviour>().UsingSetter);
        Assert.False(scene.Open(7));
        Assert.True(scene.Open(125));

        scene.Run("use 59", "wait 0.5");
        Assert.False(scene.Open(125));
        Assert.Equal(new Vector3(0f, 0f, 2f), scene.Object(43).transform.position);
        Assert.Equal(new Vector3(1f, 0f, 2f), scene.Object(48).transform.position);
        Assert.True(scene.Shown(43, 48, 136));

        // The counter grows as triangular numbers. Step n adds n+1, so after step 0 it is 1, after
        // step 1 it is 1+2=3, and after step 6 it is 28.
        int[] counts = { 1, 3, 6, 10, 15, 21 };
        int[] hints = { 136, 138, 140, 142, 144, 146, 148 };
        for (var step = 0; step < 6; step++)
        {
            Connect(scene, step);
            Assert.Equal(counts[step], scene.Variable(Count));
            Assert.True(scene.Hidden(hints[step]) && scene.Shown(hints[step + 1], Parts[step + 1]));
            Assert.Equal(new Vector3(1f, 0f, 2f), scene.Object(Parts[step + 1]).transform.position);
        }
        // The final step has no further hint or part to show, so it gets only the total and the
        // assembled flag.
        Connect(scene, 6);
        Assert.Equal(28, scene.Variable(Count));
        Assert.Equal(true, scene.Variable("Model_sobrana"));
        scene.Run("wait 1");
        Assert.True(scene.Open(129) && scene.Shown(121));
    }

    [Fact]
    public void ControlRunTimesTheAssemblyAndGradesIt()
    {
        var scene = Control();
        Assert.Equal("Контроль", scene.Variable("Kakoi_rezhim"));
        Assert.True(scene.Shown(Parts) && scene.Shown(43, 19) && scene.Open(19));
        // The timer reads one more than the seconds waited here, since the setup's own waits add
        // up. After "wait 3" the panel shows 4.
        scene.Run("wait 3");
        Assert.Equal("Время: 4", ((PanelWrapper)scene.Host.Objects[19]).PanelText);

        Assemble(scene);
        Assert.Equal(28, scene.Variable(Count));
        scene.Run("wait 1");
        Assert.True(scene.Open(131) && scene.Shown(121, 135));
        Assert.Contains("135 sound played", scene.Output);
        Assert.Equal("Сброс режима", scene.Variable("Kakoi_rezhim"));
        Assert.Equal("Оценка - Отлично)", scene.Text(123));
        // Once graded, the round stops changing: five more seconds leave the timer and the counter
        // as they were.
        var (time, count) = (scene.Variable("Taimer"), scene.Variable(Count));
        scene.Run("wait 5");
        Assert.Equal((time, count), (scene.Variable("Taimer"), scene.Variable(Count)));
    }

    [Fact]
    public void GrabbingAPartClearsItsObstacleFlagAndReleasingSetsItBack()
    {
        var scene = Control();
        foreach (var part in Parts)
        {
            scene.Run($"grab {part}");
            var physics = scene.Object(part).GetComponent<PhysicsBehaviour>();
            Assert.Equal(PhysicsBehaviour.Obstacle.No, physics.ObstacleSetter);
            scene.Run($"release {part}");
            Assert.Equal(PhysicsBehaviour.Obstacle.Yes, physics.ObstacleSetter);
        }
    }

    [Fact]
    public void SoundsPlayOnConnectDisconnectAndTextUseAndModesClosePanel7()
    {
        // With the plug connected to socket 74 and then disconnected, sounds 40 and 42 play; using
        // text 118 plays sound 119.
        var scene = new Scene("wait 0.5", "call 201 Connect #74");
        Assert.Contains("40 sound played", scene.Output);
        scene.Run("call 201 Disconnect", "use 118");
        Assert.Contains("42 sound played", scene.Output);
        Assert.Contains("119 sound played", scene.Output);

        Assert.True(scene.Open(7));
        scene.Run("use 12", "use 23", "wait 0.5");
        Assert.False(scene.Open(7));
    }

    [Fact]
    public void FinishingUnassembledReturnsToTheMenuAndResetsTheRound()
    {
        var scene = Control();
        Connect(scene, 0);
        scene.Run("use 121");
        Assert.True(scene.Hidden(21, 23, 121) && scene.Shown(12, 14));
        // The round reset takes effect over about two seconds. Counters return to 0, the model
        // goes back to scale 0.8 and no scene is loaded.
        scene.Run("wait 2.1");
        Assert.Equal(new Vector3(0.8f, 0.8f, 0.8f), scene.Object(59).transform.localScale);
        Assert.True(scene.Hidden(59, 19) && scene.Hidden(Parts));
        Assert.Equal(0, scene.Variable(Count));
        Assert.Equal(0, scene.Variable("Taimer"));
        Assert.DoesNotContain("loaded", scene.Output);
    }

    [Fact]
    public void FinishingAssembledLoadsTheNextSceneAndKeepsTheRound()
    {
        var scene = Training();
        Assemble(scene);
        scene.Run("wait 1", "use 121", "wait 0.1");
        // An assembled finish loads the next scene and keeps the counter, unlike the unassembled
        // finish above.
        Assert.Contains("scene dffe5058-fbf0-43b1-83a5-370be52066d6 loaded", scene.Output);
        scene.Run("wait 2");
        Assert.True(scene.Hidden(59) && scene.Shown(43, 25));
        Assert.NotEqual(0, scene.Variable(Count));
    }

    [Fact]
    public void AStepCountsOnlyWhileBothOfItsSocketsAreConnected()
    {
        var scene = Training();
        // Step 1 alone adds 1. Adding step 0 brings the total to 3, and after plug 201
        // disconnects, step 2 adds 2 more to make 5.
        Connect(scene, 1);
        Assert.Equal(1, scene.Variable(Count));
        Assert.True(scene.Hidden(76));
        Connect(scene, 0);
        Assert.Equal(3, scene.Variable(Count));
        scene.Run("call 201 Disconnect");
        Connect(scene, 2);
        Assert.Equal(5, scene.Variable(Count));
    }

    [Fact]
    public void TrainingOnlyStepsDontRunInControlMode()
    {
        var scene = Control();
        Assemble(scene);
        // In control mode, part 47 is not moved to the assembly point, no hints are shown and the
        // assembled flag is never set.
        Assert.Equal(new Vector3(0f, 0f, 0f), scene.Object(47).transform.position);
        Assert.True(scene.Hidden(136, 138, 148));
        Assert.Null(scene.Variable("Model_sobrana"));
    }

    /// <summary>
    /// Each wait is followed by a reading of seconds+1 on the timer. Waits of 59, 60, 74 and 75
    /// seconds straddle the bands, so 59 gets the top grade, 60 and 74 get the middle one and 75
    /// the lowest.
    /// </summary>
    [Theory]
    [InlineData(59, "Оценка - Отлично)")]
    [InlineData(60, "Оценка - Хорошо)")]
    [InlineData(74, "Оценка - Хорошо)")]
    [InlineData(75, "Оценка - Удовлетворительно! Ты можешь лучше)")]
    public void GradeBandsSplitAt60And75Seconds(int seconds, string grade)
    {
        var scene = Control();
        scene.Run($"wait {seconds}");
        Assert.Equal(seconds + 1, scene.Variable("Taimer"));
        Assemble(scene);
        scene.Run("wait 1");
        Assert.Equal(grade, scene.Text(123));
    }
}
