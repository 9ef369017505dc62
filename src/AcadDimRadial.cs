using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// Coclass interface: <c>new AcadDimRadial()</c> creates an <see cref="AcadDimRadialClass"/>.
    /// </summary>
    [ComImport]
    [Guid("A93EAFD7-40C7-4BCD-88C2-16972D54B5ED")]
    [CoClass(typeof(AcadDimRadialClass))]
    public interface AcadDimRadial : IAcadDimRadial, IAcadObjectEvents_Event
    {
    }
}
