namespace PasswordGenerator.Core
{
    using System.Xml.Serialization;

    /// <summary>
    /// A pattern file, kept as XML; FilePath tells where it lies and is not written into it.
    /// </summary>
    public class PwdGenFile : IPwdGenFile
    {
        [XmlIgnore]
        public string FilePath { get; set; }
        public string OutputFilePath { get; set; }
        public string Pattern { get; set; }
    }
}
