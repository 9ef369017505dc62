using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// An entity's extension dictionary, as GetExtensionDictionary returns it.
    /// </summary>
    [ComImport]
    [Guid("3614E562-14DB-4F44-A9F8-7EFACD77131D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface AcadDictionary
    {
    }
}
