namespace DorbeVex.UI.ValidatorControls
{
    /// <summary>
    /// The test CompareCondition applies between the value and the value it is compared with.
    /// </summary>
    public enum CompareOperation
    {
        Equal,
        NotEqual,
        NotGreater
    }
}
