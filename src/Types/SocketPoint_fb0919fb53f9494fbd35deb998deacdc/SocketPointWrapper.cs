/*
 * Exposes a socket object to the visual logic layer. The constructor finds the descriptor on the
 * given game object and the first VarwinObject beneath it, casts that object to SocketPoint, and
 * subscribes to its connect and disconnect events. The setter and the preview action check their
 * input with Validation.ValidateAndConvert; on failure they log an error and return, and otherwise
 * they forward to the socket through a try/catch helper that is given the descriptor's game
 * object. Checkers forward in the same way and return the socket's result. Connect and disconnect
 * notifications from the socket are raised again to the wrapper's own subscribers.
 */
using UnityEngine;
using Varwin.Public;
using Varwin.SocketPointsLibrary;
using Varwin.WWW;
using Wrapper = Varwin.Wrapper;

namespace Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc
{
    public class SocketPointWrapper : Wrapper
    {
        public readonly VarwinObjectDescriptor VarwinObjectDescriptor;
        /// <summary>
        /// The socket component that every setter, checker and action forwards to; it is assigned
        /// once, in the constructor.
        /// </summary>
        public readonly SocketPoint SocketPoint_0;

        public SocketPointWrapper(GameObject gameObject) : base(gameObject)
        {
            VarwinObjectDescriptor = gameObject.GetComponent<VarwinObjectDescriptor>();
            // Passing true lets the search include inactive children. The direct cast throws if
            // the first VarwinObject found is not a SocketPoint, so construction fails in that
            // case.
            SocketPoint_0 = (SocketPoint)VarwinObjectDescriptor.GetComponentInChildren<VarwinObject>(true);

            // These subscriptions are how socket events reach OnConnect and OnDisconnect, so those
            // wrapper events fire only for the socket found above.
            SocketPoint_0.OnConnect += OnConnectInvoke;
            SocketPoint_0.OnDisconnect += OnDisconnectInvoke;
        }

        #region Variables

        /// <summary>
        /// Can be connected
        /// </summary>
        [Variable(
            nameRu: "Можно соединять",
            nameEn: "Can be connected",
            nameZh: "可以連接",
            nameKo:"연결 가능"    
        )]
        [SourceTypeContainer(typeof(bool))]
        public object CanConnectSetter
        {
            set
            {
                // A value that cannot be converted to bool is logged and ignored, so the socket's
                // current setting stays as it was.
                if (!Validation.ValidateAndConvert(value, typeof(bool), out dynamic canConnectSetter))
                {
                    UnityEngine.Debug.LogError(TypeValidationUtils.GetSetterValidateError(this, value, nameof(CanConnectSetter)));
                    return;
                }

                // If the socket's setter throws, the helper catches the exception and is given the
                // descriptor's game object.
                DebugUtils.ExecuteActionWithTryCatch(() =>
                {
                    SocketPoint_0.CanConnectSetter = canConnectSetter;
                }, VarwinObjectDescriptor.gameObject);
            }
        }

        #endregion

        #region Checkers

        /// <summary>
        /// Can be connected
        /// </summary>
        [Checker(
            nameRu: "Можно соединять",
            nameEn: "Can be connected",
            nameZh: "可以連接",
            nameKo:"연결 가능"
        )]
        public bool CanConnectState() => DebugUtils.ExecuteFunctionWithTryCatch(() => SocketPoint_0.CanConnectState(),
            VarwinObjectDescriptor.gameObject);

        /// <summary>
        /// Is connected
        /// </summary>
        [Checker(
            nameRu: "Соединён",
            nameEn: "Is connected",
            nameZh: "已連接",
            nameKo:"연결됨"
        )]
        public bool IsConnected() => DebugUtils.ExecuteFunctionWithTryCatch(() => SocketPoint_0.IsConnected(),
            VarwinObjectDescriptor.gameObject);

        #endregion        

        #region Actions

        /// <summary>
        /// Show plug point preview
        /// </summary>
        [Action(
            nameRu: "Отобразить превью вилки",
            nameEn: "Show plug point preview",
            nameZh: "顯示插頭點預覽",
            nameKo:"플러그인 미리보기 보이기"
        )]
        public void ShowPreview([SourceTypeContainer(typeof(Wrapper))] object wrapperPoint)
        {
            // A value that is not a Wrapper is rejected here, and the logged error names argument
            // index 0 of ShowPreview.
            if (!Validation.ValidateAndConvert(wrapperPoint, typeof(Wrapper), out dynamic convertedWrapperPoint))
            {
                UnityEngine.Debug.LogError(TypeValidationUtils.GetMethodValidateError(this, wrapperPoint, nameof(ShowPreview), 0));
                return;
            }

            DebugUtils.ExecuteActionWithTryCatch(() =>
            {
                // The converted value is typed as dynamic, so it is cast back to Wrapper to match
                // the socket's method.
                SocketPoint_0.ShowPreview((Wrapper)convertedWrapperPoint);
            }, VarwinObjectDescriptor.gameObject);
        }
        
        /// <summary>
        /// Hide plug point preview
        /// </summary>
        [Action(
            nameRu: "Скрыть превью вилки",
            nameEn: "Hide plug point preview",
            nameZh: "隱藏插頭點預覽",
            nameKo:"플러그인 미리보기 숨기기"
        )]
        public void HidePreview()
        {
            DebugUtils.ExecuteActionWithTryCatch(() =>
            {
                SocketPoint_0.HidePreview();
            }, VarwinObjectDescriptor.gameObject);
        }
        
        /// <summary>
        /// Disconnect
        /// </summary>
        [Action(
            nameRu: "Отсоединить",
            nameEn:"Disconnect" ,
            nameZh: "斷開",
            nameKo: "연결 해제"
        )]
        public void Disconnect() => DebugUtils.ExecuteActionWithTryCatch(() => SocketPoint_0.Disconnect(),
            VarwinObjectDescriptor.gameObject);

        #endregion

        #region Events
        
        /// <summary>
        /// On connect
        /// </summary>
        [LogicEvent(
            nameEn: "On connect", 
            nameRu: "При соединении",
            nameKo:"연결 시", 
            nameZh: "連接時")]
        public event JointPointVarwinObject.JointPointEventHandler OnConnect;

        /// <summary>
        /// Re-raises a socket connect with the same point argument. The null-conditional call makes
        /// it do nothing when no one has subscribed.
        /// </summary>
        public void OnConnectInvoke(Wrapper point)
        {
            OnConnect?.Invoke(point);
        }

        /// <summary>
        /// On disconnect
        /// </summary>
        [LogicEvent(
            nameEn: "On disconnect", 
            nameRu: "При отсоединении",
            nameKo:"연결 해제 시", 
            nameZh: "斷開連接")]
        public event JointPointVarwinObject.JointPointEventHandler OnDisconnect;

        /// <summary>
        /// Mirrors OnConnectInvoke for disconnects and also does nothing when there are no
        /// subscribers.
        /// </summary>
        public void OnDisconnectInvoke(Wrapper point)
        {
            OnDisconnect?.Invoke(point);
        }

        #endregion
    }
}
