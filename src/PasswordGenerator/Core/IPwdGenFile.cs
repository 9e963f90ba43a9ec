/*
 * Holds a pattern together with its file path and output file path.
 */
namespace PasswordGenerator.Core
{
    public interface IPwdGenFile
    {
        string FilePath { get; set; }
        string OutputFilePath { get; set; }
        string Pattern { get; set; }
    }
}
