// Stand-in for the host platform's joint library (namespace Varwin.SocketPointsLibrary): plug
// and socket points that connect, disconnect and tell each other's wrapper in their events.
using System.Collections;
using UnityEngine;
using Varwin.Public;

namespace Varwin.SocketPointsLibrary
{
    public class JointPointVarwinObject : VarwinObject
    {
        public delegate void JointPointEventHandler(Wrapper point);

        public event JointPointEventHandler OnConnect;
        public event JointPointEventHandler OnDisconnect;

        public bool CanConnectSetter { get; set; } = true;
        public JointPointVarwinObject ConnectedPoint { get; private set; }
        public Wrapper Wrapper => GetComponent<VarwinObjectDescriptor>().Wrapper;

        public bool CanConnectState() => CanConnectSetter;

        public bool IsConnected() => ConnectedPoint != null;

        /// <summary>Refused while the plug may not be disconnected.</summary>
        public void Disconnect()
        {
            var other = ConnectedPoint;
            if (other == null)
                return;
            var plug = this as PlugPointVarwinObject ?? (PlugPointVarwinObject)other;
            if (!plug.CanDisconnectState())
            {
                PlayerLoop.Report($"refused: {plug.name} may not be disconnected");
                return;
            }
            ConnectedPoint = other.ConnectedPoint = null;
            plug.Parted(plug == this ? other : this);
        }

        /// <summary>Joins a plug (this) and a socket and raises OnConnect on both, plug first.</summary>
        protected void Join(JointPointVarwinObject socket)
        {
            ConnectedPoint = socket;
            socket.ConnectedPoint = this;
            OnConnect?.Invoke(socket.Wrapper);
            socket.OnConnect?.Invoke(Wrapper);
        }

        private void Parted(JointPointVarwinObject socket)
        {
            OnDisconnect?.Invoke(socket.Wrapper);
            socket.OnDisconnect?.Invoke(Wrapper);
        }
    }

    public class SocketPointVarwinObject : JointPointVarwinObject
    {
        public Wrapper Preview { get; private set; }

        public void ShowPreview(Wrapper plugWrapper) => Preview = plugWrapper;

        public void HidePreview() => Preview = null;
    }

    public class PlugPointVarwinObject : JointPointVarwinObject
    {
        public bool CanDisconnectWrapper { get; set; } = true;

        public bool CanDisconnectState() => CanDisconnectWrapper;

        /// <summary>Connects only when both points may connect and both are free.</summary>
        public void Connect(Wrapper socketWrapper)
        {
            var socket = socketWrapper.GameObject.GetComponent<SocketPointVarwinObject>();
            if (socket == null || IsConnected() || socket.IsConnected() || !CanConnectState() || !socket.CanConnectState())
            {
                PlayerLoop.Report($"refused: {name} can't connect to {socketWrapper.GameObject.name}");
                return;
            }
            Join(socket);
        }

        public IEnumerator ConnectWithAnimation(Wrapper socketWrapper, float time)
        {
            yield return new WaitForSecondsRealtime(time);
            Connect(socketWrapper);
        }
    }
}
