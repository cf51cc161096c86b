/*
 * Read-only filter code strings for documents, images, music and video.
 */
namespace DorbeVex.Common
{
    public interface IGlobalFiltersSettings { 
        string DocumentsFilterCode { get; }
        string ImagesFilterCode { get; }
        string MusicFilterCode { get; }
        string VideoFilterCode { get; }

    }
}
