using System.Runtime.InteropServices;

namespace OdaX
{
    /// <summary>
    /// The entity's event interface; the wrappers declare no event, so it is empty.
    /// </summary>
    [ComVisible(false)]
    public interface IAcadObjectEvents_Event
    {
    }
}
