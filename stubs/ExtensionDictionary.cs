namespace OdaX
{
    /// <summary>
    /// Stand-in for the engine's extension dictionary of an entity; it holds nothing.
    /// </summary>
    public class ExtensionDictionary : AcadDictionary
    {
    }
}
