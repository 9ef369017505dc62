namespace OdaX
{
    /// <summary>
    /// Which of the two objects IntersectWith may extend.
    /// </summary>
    public enum AcExtendOption
    {
        acExtendNone = 0,
        acExtendThisEntity = 1,
        acExtendOtherEntity = 2,
        acExtendBoth = 3
    }
}
