using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// Coclass interface: <c>new AcadDimOrdinate()</c> creates an <see cref="AcadDimOrdinateClass"/>.
    /// </summary>
    [ComImport]
    [Guid("BAD835A1-EE24-4183-9B3B-7DF69939E448")]
    [CoClass(typeof(AcadDimOrdinateClass))]
    public interface AcadDimOrdinate : IAcadDimOrdinate, IAcadObjectEvents_Event
    {
    }
}
