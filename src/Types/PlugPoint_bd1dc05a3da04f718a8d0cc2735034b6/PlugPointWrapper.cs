/*
 * Wraps a single plug point component so that its settings, state checks, actions and events
 * appear as typed logic members of an object. The constructor finds the descriptor and the plug
 * point once, and every other member then forwards to that stored plug point. Setters and actions
 * take loosely typed object arguments: they validate and convert each one, log an error and return
 * on failure, and otherwise call the plug point inside a try-catch helper given the descriptor's
 * game object. Connect and disconnect notifications from the plug point are re-raised through this
 * wrapper's own events by way of the handlers subscribed in the constructor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Varwin;
using Varwin.Data;
using Varwin.Public;
using Varwin.SocketPointsLibrary;
using Varwin.ObjectLibrary;
using VarwinValidationAttributes;
using Object = UnityEngine.Object;namespace Varwin.Types.PlugPoint_bd1dc05a3da04f718a8d0cc2735034b6 {
    
    public class PlugPointWrapper : Wrapper
    {
        /// <summary>
        /// Read from the root game object passed to the constructor, so the descriptor must sit on
        /// that object itself, not on a child.
        /// </summary>
        public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        /// <summary>
        /// The target of every forwarded call, resolved once and never reassigned, so later changes
        /// to the child hierarchy do not affect which component is used.
        /// </summary>
        public readonly PlugPoint PlugPoint_0;

        public PlugPointWrapper(GameObject gameObject) : base(gameObject)
        {
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // GetComponentInChildren searches the descriptor's object and its descendants, and the
            // true flag includes inactive ones; the cast requires that the first VarwinObject
            // found is a PlugPoint, otherwise construction throws.
            PlugPoint_0 = (PlugPoint)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);
            
            // These subscriptions are what link the plug point's notifications to the wrapper's
            // OnConnect and OnDisconnect events; without them, wrapper subscribers would never be
            // called.
            PlugPoint_0.OnConnect += OnConnectInvoke;
PlugPoint_0.OnDisconnect += OnDisconnectInvoke;

        }
        /// <summary>
        /// Setter of the flag to indicate if is possible to disconnect while plug point is connected
        /// </summary>
        /// <param name="value">Can be disconnected</param>
        [Variable("Can be disconnected", null, null, null, null, null, null, "可以斷開連接", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "연결 해제 가능", null, null, null, null, null, null, "Можно отсоединять", null, null, null, null, null, null, null, null, null, null, null)]
        [SourceTypeContainer(typeof(bool))]
        public object CanDisconnectWrapper
        {
            set
            {
                // The incoming value must convert to bool; on failure the plug point's flag is
                // left unchanged and only an error naming this setter is logged.
                if (!Validation.ValidateAndConvert(value, typeof(bool), out var value_converted))
                {
                    Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(CanDisconnectWrapper)));
                    return;
                }

                // An exception thrown by the plug point's setter is handled by this helper instead
                // of reaching the caller, with the descriptor's game object passed as context.
                DebugUtils.ExecuteActionWithTryCatch(delegate
                {
                    PlugPoint_0.CanDisconnectWrapper = (bool)value_converted;
                }, VarwinObjectDescriptor.gameObject);
                
            }
        }
        /// <summary>
        /// Setter of the flag to indicate if is possible to connect plug point to socket
        /// </summary>
        /// <param name="value">Can be connected</param>
        [Variable("Can be connected", null, null, null, null, null, null, "可以連接", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "연결 가능", null, null, null, null, null, null, "Можно соединять", null, null, null, null, null, null, null, null, null, null, null)]
        [SourceTypeContainer(typeof(bool))]
        public object CanConnectSetter
        {
            set
            {
                // Same validation as the disconnect flag: a value that does not convert to bool is
                // logged and ignored.
                if (!Validation.ValidateAndConvert(value, typeof(bool), out var value_converted))
                {
                    Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(CanConnectSetter)));
                    return;
                }

                DebugUtils.ExecuteActionWithTryCatch(delegate
                {
                    // The converted bool is forwarded unchanged to the plug point's own setter of
                    // the same name.
                    PlugPoint_0.CanConnectSetter = (bool)value_converted;
                }, VarwinObjectDescriptor.gameObject);
                
            }
        }
        /// <summary>
        /// Gets the flag to indicate if is possible to disconnect plug point from socket
        /// </summary>
        /// <returns>Can be get / Getter</returns>
        [Checker("Can be disconnected", null, null, null, null, null, null, "可以斷開連接", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "연결 해제 가능", null, null, null, null, null, null, "Можно отсоединять", null, null, null, null, null, null, null, null, null, null, null)]
        public bool CanDisconnectState()
        {
            // The result is whatever the helper returns from the delegate; what it returns when
            // the plug point throws is left to that helper.
            return DebugUtils.ExecuteFunctionWithTryCatch(delegate
            {
                return PlugPoint_0.CanDisconnectState();
            }, VarwinObjectDescriptor.gameObject);
        }
        /// <summary>
        /// Gets the flag to indicate if is possible to connect plug point to socket
        /// </summary>
        /// <returns>Can be get / Getter</returns>
        [Checker("Can be connected", null, null, null, null, null, null, "可以連接", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "연결 가능", null, null, null, null, null, null, "Можно соединять", null, null, null, null, null, null, null, null, null, null, null)]
        public bool CanConnectState()
        {
            // Reports whether connecting is currently allowed; the wrapper does not cache this
            // value, so each call asks the plug point again.
            return DebugUtils.ExecuteFunctionWithTryCatch(delegate
            {
                return PlugPoint_0.CanConnectState();
            }, VarwinObjectDescriptor.gameObject);
        }
        /// <summary>
        /// Gets the flag to indicate if plug point is connected to socket
        /// </summary>
        /// <returns>Is connected / Getter</returns>
        [Checker("Is connected", null, null, null, null, null, null, "已連接", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "연결됨", null, null, null, null, null, null, "Соединён", null, null, null, null, null, null, null, null, null, null, null)]
        public bool IsConnected()
        {
            // Reflects the plug point's live connection state at the moment of the call.
            return DebugUtils.ExecuteFunctionWithTryCatch(delegate
            {
                return PlugPoint_0.IsConnected();
            }, VarwinObjectDescriptor.gameObject);
        }
        /// <summary>
        /// Connects plug point to a specified socket point
        /// </summary>
        /// <param name="wrapperPoint">Socket point</param>
        [Action("Connect to socket", null, null, null, null, null, null, "連接到插座", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "소켓에 연결", null, null, null, null, null, null, "Соединить с розеткой", null, null, null, null, null, null, null, null, null, null, null)]
        public void Connect([SourceTypeContainer(typeof(Wrapper))] object wrapperPoint)
        {
            // The argument must convert to a Wrapper, meaning another wrapped object; the index 0
            // passed to the error builder marks it as the first parameter.
            if (!Validation.ValidateAndConvert(wrapperPoint, typeof(Wrapper), out var wrapperPoint_converted))
            {
                Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, wrapperPoint, nameof(Connect), 0));
                return;
            }

            DebugUtils.ExecuteActionWithTryCatch(delegate
            {
                // Whether the given wrapper really is a socket point is left to the plug point's
                // Connect, since validation here only checks the Wrapper type.
                PlugPoint_0.Connect((Wrapper)wrapperPoint_converted);
            }, VarwinObjectDescriptor.gameObject);
            
        }
        /// <summary>
        /// Plays plug point's connecting animation with a specified time
        /// </summary>
        /// <param name="wrapperPoint">Socket point to connect</param>
        /// <param name="time">Animation time</param>
        [Action("Start connecting animation to socket", null, null, null, null, null, null, "開始將動畫連接到套接字", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "소켓에 애니메이션 연결 시작", null, null, null, null, null, null, "Запустить анимацию соединения с розеткой", null, null, null, null, null, null, null, null, null, null, null)]
        [ArgsFormat("{%} within {%} s.", null, null, null, null, null, null, "{%} 之內{%} s.", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "{%} 내 {%} 초", null, null, null, null, null, null, "{%} за время {%}c.", null, null, null, null, null, null, null, null, null, null, null)]
        public System.Collections.IEnumerator ConnectWithAnimation([SourceTypeContainer(typeof(Wrapper))] object wrapperPoint, [SourceTypeContainer(typeof(float))] object time)
        {
            // Arguments are checked in order, and the first failure ends the coroutine with yield
            // break before the plug point is touched, so no partial animation starts.
            if (!Validation.ValidateAndConvert(wrapperPoint, typeof(Wrapper), out var wrapperPoint_converted))
            {
                Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, wrapperPoint, nameof(ConnectWithAnimation), 0));
                yield break;
            }
            // The time, in seconds per the argument format, must convert to float; index 1 in the
            // error marks it as the second parameter.
            if (!Validation.ValidateAndConvert(time, typeof(float), out var time_converted))
            {
                Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, time, nameof(ConnectWithAnimation), 1));
                yield break;
            }

                // The plug point's animation coroutine is started through the helper rather than
                // enumerated directly, so exceptions inside it are handled the same way as in the
                // other members.
                yield return DebugUtils.StartCoroutineWithTryCatch(PlugPoint_0.ConnectWithAnimation((Wrapper)wrapperPoint_converted, (float)time_converted), VarwinObjectDescriptor.gameObject);
        }
        /// <summary>
        /// Disconnects a current socket point
        /// </summary>
        [Action("Disconnect", null, null, null, null, null, null, "斷開", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "연결 해제", null, null, null, null, null, null, "Отсоединить", null, null, null, null, null, null, null, null, null, null, null)]
        public void Disconnect()
        {
            // Takes no arguments, so there is nothing to validate; the call goes straight to the
            // plug point inside the try-catch helper.
            DebugUtils.ExecuteActionWithTryCatch(delegate
            {
                PlugPoint_0.Disconnect();
            }, VarwinObjectDescriptor.gameObject);
        }

        /// <summary>
        /// Occurs when a plug point connects with socket
        /// </summary>
        [LogicEvent("On connect", null, null, null, null, null, null, "連接時", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "연결 시", null, null, null, null, null, null, "При соединении", null, null, null, null, null, null, null, null, null, null, null)]
        public event JointPointVarwinObject.JointPointEventHandler OnConnect;
        /// <summary>
        /// Receives the plug point's connect notification and passes its Wrapper argument through
        /// unchanged; the null-conditional call does nothing when no one subscribes.
        /// </summary>
        public void OnConnectInvoke(Wrapper point)
        {
            OnConnect?.Invoke(point);
        }
        /// <summary>
        /// Occurs when a plug point is disconnected from socket
        /// </summary>
        [LogicEvent("On disconnect", null, null, null, null, null, null, "斷開連接", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "연결 해제 시", null, null, null, null, null, null, "При отсоединении", null, null, null, null, null, null, null, null, null, null, null)]
        public event JointPointVarwinObject.JointPointEventHandler OnDisconnect;
        /// <summary>
        /// Mirrors OnConnectInvoke for disconnections: the Wrapper from the plug point is re-raised
        /// as is, and nothing happens without subscribers.
        /// </summary>
        public void OnDisconnectInvoke(Wrapper point)
        {
            OnDisconnect?.Invoke(point);
        }
    }
}
