// Stand-in for DDEncryption, the type library of the DDCrypt ActiveX control, which can't be had
// here. It holds only what the wrapper in AxDDEncryption needs: the control's event interface
// __DDCrypt (it has no members) and the control's class. Its GUIDs are this stand-in's own, not the
// control's. Mono has no COM, so the control itself is never created here.
using System.Runtime.InteropServices;

namespace DDEncryption
{
    /// <summary>
    /// The events of the DDCrypt control.
    /// </summary>
    [ComImport]
    [Guid("7648f2e6-8016-43df-b15b-80b6d29c6690")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __DDCrypt
    {
    }

    /// <summary>
    /// The DDCrypt control's class: its GUID is the class id that the wrapper asks COM for.
    /// </summary>
    [Guid("8d882b91-1d61-45fa-98bf-0a842a02f657")]
    public class DDCryptClass
    {
    }
}
