/*
 * Plain data holder pairing a file extension with ProgId, description and executable path.
 */
namespace Trustpoint
{
    public class FileAssociation
    {
        public string Extension { get; set; }
        public string ProgId { get; set; }
        public string FileTypeDescription { get; set; }
        public string ExecutableFilePath { get; set; }
    }
}
