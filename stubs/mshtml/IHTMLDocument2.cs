// Stand-in for mshtml.IHTMLDocument2 and mshtml.IHTMLWindow2 (mshtml.dll COM interfaces): only the members AddCustomerForm calls, bound by dispatch id.
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport]
    [Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLDocument2
    {
        [DispId(1034)]
        IHTMLWindow2 parentWindow { get; }
    }

    [ComImport]
    [Guid("332C4427-26CB-11D0-B483-00C04FD90119")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLWindow2
    {
        [DispId(1165)]
        object execScript(string code, string language);
    }
}
