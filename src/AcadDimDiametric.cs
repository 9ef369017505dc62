using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// Coclass interface: <c>new AcadDimDiametric()</c> creates an <see cref="AcadDimDiametricClass"/>.
    /// </summary>
    [ComImport]
    [Guid("1F03C267-CF46-4787-8EA5-1B4928D68104")]
    [CoClass(typeof(AcadDimDiametricClass))]
    public interface AcadDimDiametric : IAcadDimDiametric, IAcadObjectEvents_Event
    {
    }
}
