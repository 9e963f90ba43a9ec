/*
 * Creates new or opened IPwdGenFile objects and writes them, optionally to a supplied TextWriter.
 */
using System.IO;
namespace PasswordGenerator.Core
{
    public interface IPwdGenFileHandler
    {
        IPwdGenFile GetNewFile();
        IPwdGenFile OpenFile(string filePath);
        void WriteFile(IPwdGenFile file);
        void WriteFile(TextWriter writer, IPwdGenFile file);
    }
}
