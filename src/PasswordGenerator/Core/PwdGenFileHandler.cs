/*
 * Loads and stores PwdGenFile objects as XML through one XmlSerializer, either at the file's own
 * FilePath or to any TextWriter.
 */
namespace PasswordGenerator.Core
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads and writes pattern files as XML.
    /// </summary>
    public class PwdGenFileHandler : IPwdGenFileHandler
    {
        private XmlSerializer serializer = new XmlSerializer(typeof(PwdGenFile));

        public IPwdGenFile GetNewFile() => new PwdGenFile();

        public IPwdGenFile OpenFile(string filePath)
        {
            using (StreamReader reader = new StreamReader(filePath))
            {
                IPwdGenFile file = (IPwdGenFile)this.serializer.Deserialize(reader);
                // FilePath is not part of the XML, so it is set here from the path that was read.
                file.FilePath = filePath;
                return file;
            }
        }

        public void WriteFile(IPwdGenFile file)
        {
            // The StreamWriter replaces any earlier content at FilePath.
            using (StreamWriter writer = new StreamWriter(file.FilePath))
            {
                this.WriteFile(writer, file);
            }
        }

        public void WriteFile(TextWriter writer, IPwdGenFile file) => this.serializer.Serialize(writer, file);
    }
}
