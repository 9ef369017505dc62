/*
 * Dual COM interface of the radial dimension; adds nothing to IAcadEntity.
 */
using System.Runtime.InteropServices;

namespace OdaX
{
    [ComImport]
    [Guid("A93EAFD7-40C7-4BCD-88C2-16972D54B5ED")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAcadDimRadial : IAcadEntity
    {
    }
}
