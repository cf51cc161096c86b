/*
 * Read-only format strings for times, short dates and long dates.
 */
namespace DorbeVex.Common
{
    public interface IFormattingSettings { 
        string TimeFormat{ get; }
        string ShortDateFormat { get; }
        string LongDateFormat { get; }
    }
} 
