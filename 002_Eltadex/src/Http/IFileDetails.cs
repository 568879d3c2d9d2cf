/*
 * Holds one file as its name, its media type and its raw content bytes.
 */
namespace Eltadex.Http
{
    public interface IFileDetails
    {
        string FileName { get; set; }

        string FileMediaType { get; set; }

        byte[] FileBuffer { get; set; }
    }
}
