/*
 * Tests that each scene object is wrapped by its own wrapper type, and what the Bloklya
 * centre-of-mass tweaker, the SocketPoint and the PlugPoint do through their blocks. Every test
 * builds a fresh Scene and drives it with text commands. State is read back through the wrappers,
 * through components on the game objects, or by searching the captured output. The wrappers'
 * fields are found by reflection, so these tests depend on the generated field names.
 */
using UnityEngine;
using Varwin;
using Varwin.Public;
using Varwin.Types.Bloklya_4229111d94404a108424ab1b5717a00d;
using Varwin.Types.PlugPoint_bd1dc05a3da04f718a8d0cc2735034b6;
using Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc;
using Xunit;

public class ObjectTypeTests
{
    /// <summary>
    /// Each case pairs a scene object id with its type name. The name fixes both the wrapper class
    /// name and the name of the wrapper's typed field.
    /// </summary>
    [Theory]
    [InlineData(25, "LegoGear16Teeth2")]
    [InlineData(43, "Bloklya")]
    [InlineData(26, "LegoBulldozerBucket1")]
    [InlineData(74, "SocketPoint")]
    [InlineData(47, "LegoBulldozerPart23")]
    [InlineData(59, "Bulldozer3")]
    [InlineData(44, "LegoBulldozerPart33")]
    [InlineData(45, "LegoBulldozerCaterpillar")]
    [InlineData(201, "PlugPoint")]
    [InlineData(46, "LegoBulldozerPart4")]
    [InlineData(48, "LegoBulldozerPart13")]
    public void EachObjectIsWrappedByItsOwnWrapperHoldingDescriptorAndObject(int id, string type)
    {
        var scene = new Scene();
        // The id indexes the host's wrapper table, and the same id resolves to the GameObject that
        // wrapper holds.
        var wrapper = scene.Host.Objects[id];
        var gameObject = scene.Object(id);

        Assert.Equal(type + "Wrapper", wrapper.GetType().Name);
        // The wrapper must hold the descriptor component of that same GameObject, not a copy, so
        // Assert.Same compares references.
        Assert.Same(gameObject.GetComponent<VarwinObjectDescriptor>(), wrapper.GetType().GetField("VarwinObjectDescriptor").GetValue(wrapper));
        // The typed component sits in a public field named after the type plus "_0", for example
        // "SocketPoint_0". A renamed field makes GetField return null and the next line throw.
        var typed = wrapper.GetType().GetField(type + "_0").GetValue(wrapper);
        Assert.Same(gameObject.GetComponent<VarwinObject>(), typed);
        Assert.Equal(type, typed.GetType().Name);
        // Only the Bloklya wrapper also carries a CenterOfMassTweaker field, so that check applies
        // to object 43 alone.
        if (wrapper is BloklyaWrapper bloklya)
            Assert.Same(gameObject.GetComponent<CenterOfMassTweaker>(), bloklya.CenterOfMassTweaker_0);
    }

    [Fact]
    public void CentreOfMassIsSetFromTheMarkerOnFirstActivationAndDrawnInWorldSpace()
    {
        // This is the training start-up path. The test checks that before the extra half second
        // the body is still in discrete collision mode.
        var scene = new Scene("use 12", "use 21", "wait 1", "use 59");
        var body = scene.Object(43).GetComponent<Rigidbody>();
        Assert.Equal(CollisionDetectionMode.Discrete, body.collisionDetectionMode);

        scene.Run("wait 0.5", "gizmos");
        // The centre of mass is taken from the marker as a local offset. The position asserted for
        // object 43 in the training test is (0, 0, 2), and adding the marker's (0, -0.2, 0.1)
        // gives the world point (0, -0.2, 2.1) that the gizmo line reports.
        Assert.Equal(new Vector3(0f, -0.2f, 0.1f), body.centerOfMass);
        Assert.Equal(CollisionDetectionMode.Continuous, body.collisionDetectionMode);
        Assert.Contains("wire sphere RGBA(1, 0, 1, 1), radius 0.1, at (0, -0.2, 2.1)", scene.Output);
    }

    [Fact]
    public void SocketPointBlocksGateConnectingPreviewAndReportThePlug()
    {
        var scene = new Scene();
        var socket = (SocketPointWrapper)scene.Host.Objects[74];
        var plug = scene.Host.Objects[201];
        Wrapper connected = null, disconnected = null;
        socket.OnConnect += point => connected = point;
        socket.OnDisconnect += point => disconnected = point;

        // While CanConnect is false, a connect request from the plug is refused: nothing connects,
        // and the refusal shows up in the output.
        scene.Run("call 74 CanConnectSetter false", "call 201 Connect #74");
        Assert.False(socket.CanConnectState() || socket.IsConnected());
        Assert.Contains("refused", scene.Output);
        // A preview stores the plug's wrapper on the socket. HidePreview clears it again, and the
        // asserts after the next Run show that.
        scene.Run("call 74 ShowPreview #201");
        Assert.Same(plug, socket.SocketPoint_0.Preview);
        // The events get the other point's wrapper, so connected and disconnected must both be the
        // plug wrapper, 201.
        scene.Run("call 74 HidePreview", "call 74 CanConnectSetter true", "call 201 Connect #74");
        Assert.Null(socket.SocketPoint_0.Preview);
        Assert.True(socket.IsConnected());
        Assert.Same(plug, connected);
        scene.Run("call 74 Disconnect");
        Assert.False(socket.IsConnected());
        Assert.Same(plug, disconnected);
    }

    [Fact]
    public void PlugPointBlocksGateDisconnectingAndConnectAfterTheAnimation()
    {
        var scene = new Scene();
        var plug = (PlugPointWrapper)scene.Host.Objects[201];
        var socket = scene.Host.Objects[74];
        Wrapper connected = null, disconnected = null;
        plug.OnConnect += point => connected = point;
        plug.OnDisconnect += point => disconnected = point;

        scene.Run("call 201 CanConnectSetter false", "call 201 Connect #74");
        Assert.False(plug.CanConnectState() || plug.IsConnected());
        // Connecting works again, but disconnecting is now blocked for the steps that follow.
        scene.Run("call 201 CanConnectSetter true", "call 201 CanDisconnectWrapper false", "call 201 Connect #74");
        Assert.True(plug.IsConnected());
        Assert.Same(socket, connected);
        // A blocked disconnect leaves the plug connected, raises no event and plays no disconnect
        // sound.
        scene.Run("call 201 Disconnect");
        Assert.False(plug.CanDisconnectState());
        Assert.True(plug.IsConnected());
        Assert.Null(disconnected);
        Assert.DoesNotContain("42 sound played", scene.Output);
        scene.Run("call 201 CanDisconnectWrapper true", "call 201 Disconnect");
        Assert.Same(socket, disconnected);

        // An animated connect with a duration of 2 is not connected after 1.9 seconds and is
        // connected after 0.1 more, so the connection lands only at the end of the animation.
        scene.Run("call 201 ConnectWithAnimation #74 2", "wait 1.9");
        Assert.False(plug.IsConnected());
        scene.Run("wait 0.1");
        Assert.True(plug.IsConnected());
    }

    /// <summary>
    /// Each case is a malformed argument: a non-boolean value, a non-reference "#id" argument, or a
    /// non-number duration. The expected error names the object id, its type, the bad text and the
    /// argument position or setter.
    /// </summary>
    [Theory]
    [InlineData("call 74 CanConnectSetter maybe", "74 SocketPoint: \"maybe\" is not a valid value for CanConnectSetter")]
    [InlineData("call 74 ShowPreview 5", "74 SocketPoint: \"5\" is not a valid argument 0 of ShowPreview")]
    [InlineData("call 201 CanDisconnectWrapper 1", "201 PlugPoint: \"1\" is not a valid value for CanDisconnectWrapper")]
    [InlineData("call 201 Connect socket", "201 PlugPoint: \"socket\" is not a valid argument 0 of Connect")]
    [InlineData("call 201 ConnectWithAnimation #74 abc", "201 PlugPoint: \"abc\" is not a valid argument 1 of ConnectWithAnimation")]
    public void BadBlockArgumentsLogTheValidationErrorAndChangeNothing(string command, string error)
    {
        // After the failed command and a second of waiting, the socket must still be in its
        // default state: connectable, unconnected and with no preview.
        var scene = new Scene(command, "wait 1");
        Assert.Contains("error: " + error, scene.Output);
        var socket = (SocketPointWrapper)scene.Host.Objects[74];
        Assert.True(socket.CanConnectState());
        Assert.False(socket.IsConnected() || scene.Host.Objects[201].GameObject.GetComponent<PlugPoint>().IsConnected());
        Assert.Null(socket.SocketPoint_0.Preview);
    }
}
