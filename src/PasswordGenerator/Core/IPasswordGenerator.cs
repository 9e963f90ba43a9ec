/*
 * Generator contract that holds a file path, an output file and a pattern. It creates, opens and
 * saves pattern files and writes generated passwords to a file or a TextWriter. The *Set methods
 * report whether each setting is present.
 */
namespace PasswordGenerator.Core
{
    using System.IO;

    public interface IPasswordGenerator
    {
        void CreateNewFile();
        void GeneratePasswordFile();
        void GeneratePasswordFile(TextWriter writer);
        void OpenUserFile(string filePath);
        void SaveAsFile(string filePath);
        void SaveAsFile(TextWriter writer);
        void SaveFile();
        bool FilePathSet();
        bool OutputFileSet();
        bool PatternSet();
        long Entrophy { get; }
        string FilePath { get; set; }
        string OutputFile { get; set; }
        string Pattern { get; set; }
    }
}
