// Stand-in for SHDocVw.IWebBrowser2 (shdocvw.dll COM interface): only Silent, bound by its dispatch id.
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport]
    [Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowser2
    {
        [DispId(551)]
        bool Silent { get; set; }
    }
}
