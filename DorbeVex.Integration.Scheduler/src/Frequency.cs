namespace DorbeVex.Integration.Scheduler
{
    /// <summary>
    /// How often a trigger fires; the values are the ones tbl_task keeps in taskType.
    /// </summary>
    public enum Frequency : byte
    {
        Hourly = 1,
        Daily = 2,
        Weekly = 3,
        Monthly = 4
    }
}
