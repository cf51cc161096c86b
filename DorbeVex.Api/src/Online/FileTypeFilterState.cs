/*
 * Selects how the backup properties' extension list filters files.
 */
namespace DorbeVex.Api.Online
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    public enum FileTypeFilterState
    {
        NoFilter,
        InclusionFilter,
        ExclusionFilter
    }
}
