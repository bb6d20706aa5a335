using Varwin.Public;
using Varwin.SocketPointsLibrary;

namespace Varwin.Types.SocketPoint_fb0919fb53f9494fbd35deb998deacdc
{
    /// <summary>
    /// Socket
    /// </summary>
    
    [VarwinComponent(
        nameRu: "Розетка",
        nameEn: "Socket",
        nameZh: "連接",
        nameKo:"소켓"
    )]
    public class SocketPoint : SocketPointVarwinObject
    {
    }
}
