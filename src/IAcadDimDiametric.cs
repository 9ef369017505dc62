/*
 * Dual COM interface of the diametric dimension; adds nothing to IAcadEntity.
 */
using System.Runtime.InteropServices;

namespace OdaX
{
    [ComImport]
    [Guid("1F03C267-CF46-4787-8EA5-1B4928D68104")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAcadDimDiametric : IAcadEntity
    {
    }
}
