/*
 * Dual COM interface of the ordinate dimension; adds nothing to IAcadEntity.
 */
using System.Runtime.InteropServices;

namespace OdaX
{
    [ComImport]
    [Guid("BAD835A1-EE24-4183-9B3B-7DF69939E448")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAcadDimOrdinate : IAcadEntity
    {
    }
}
