namespace DorbeVex.UI.ValidatorControls
{
    /// <summary>
    /// How CompareCondition reads both values: as text or as 32-bit integers.
    /// </summary>
    public enum CompareType
    {
        String,
        Int32
    }
}
