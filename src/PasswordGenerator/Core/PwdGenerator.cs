/*
 * Holds one current pattern file, taken from the file handler, and exposes its paths and pattern
 * as properties. Opening, creating and saving replace that file or write it through the handler.
 * Entropy and generation both split the pattern into literal text and bracketed parts, and each
 * bracketed part is parsed into a Sequence. Entropy then sums the parts' entropies, and generation
 * joins one fresh draw from each.
 */
namespace PasswordGenerator.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Generates passwords from the pattern of the current pattern file.
    /// </summary>
    public class PwdGenerator : IPasswordGenerator
    {
        private IPwdGenFileHandler fileHandler;
        private IPatternSyntax syntax;
        private IParser<string, Sequence> parser;
        private IPwdGenFile file;

        public PwdGenerator(IPwdGenFileHandler fileHandler, IPatternSyntax syntax, IParser<string, Sequence> parser)
        {
            this.fileHandler = fileHandler;
            this.syntax = syntax;
            this.parser = parser;
            // Starting with an empty file keeps the properties from reading a null file before one
            // is opened.
            this.CreateNewFile();
        }

        /// <summary>
        /// The sum is truncated to whole bits. For "id-[r:4/n]", "id-" adds 0, the digits add
        /// 4·log2 10 ≈ 13.29, and the empty tail adds 0, so the result is 13.
        /// </summary>
        public long Entrophy => (long)this.Sequences().Sum(sequence => sequence.Entropy);

        public string FilePath { get => this.file.FilePath; set => this.file.FilePath = value; }

        public string OutputFile { get => this.file.OutputFilePath; set => this.file.OutputFilePath = value; }

        public string Pattern { get => this.file.Pattern; set => this.file.Pattern = value; }

        public void CreateNewFile() => this.file = this.fileHandler.GetNewFile();

        public void GeneratePasswordFile()
        {
            StringWriter password = new StringWriter();
            this.GeneratePasswordFile(password);
            // Writes the whole password, line end included, over any earlier content of
            // OutputFile.
            File.WriteAllText(this.OutputFile, password.ToString());
        }

        public void GeneratePasswordFile(TextWriter writer) => writer.WriteLine(string.Concat(this.Sequences().Select(sequence => sequence.Draw())));

        public void OpenUserFile(string filePath) => this.file = this.fileHandler.OpenFile(filePath);

        public void SaveAsFile(string filePath)
        {
            // The new path stays on the file, so a later SaveFile writes there too.
            this.FilePath = filePath;
            this.SaveFile();
        }

        public void SaveAsFile(TextWriter writer) => this.fileHandler.WriteFile(writer, this.file);

        public void SaveFile() => this.fileHandler.WriteFile(this.file);

        public bool FilePathSet() => !string.IsNullOrEmpty(this.FilePath);

        public bool OutputFileSet() => !string.IsNullOrEmpty(this.OutputFile);

        public bool PatternSet() => !string.IsNullOrEmpty(this.Pattern);

        /// <summary>
        /// The pattern's sequences in order, each text outside the markers as a one-item sequence.
        /// </summary>
        private List<Sequence> Sequences()
        {
            List<Sequence> sequences = new List<Sequence>();
            // Pattern must not be null here; Program checks PatternSet before entropy or
            // generation.
            string rest = this.Pattern;
            int start;
            while ((start = rest.IndexOf(this.syntax.SequenceMarkers[0])) >= 0)
            {
                // The first ']' after a '[' ends the sequence, so a sequence's own text can hold
                // no ']'. For example, "a[r:2/n]b" gives "a", the parsed "r:2/n" and "b", and the
                // text before or after may be empty.
                int end = rest.IndexOf(this.syntax.SequenceMarkers[1], start);
                if (end < 0)
                {
                    throw new FormatException("The sequence " + rest.Substring(start) + " has no end marker.");
                }
                sequences.Add(new Sequence(new[] { rest.Substring(0, start) }, 1, 1));
                sequences.Add(this.parser.Parse(rest.Substring(start + 1, end - start - 1)));
                rest = rest.Substring(end + 1);
            }
            sequences.Add(new Sequence(new[] { rest }, 1, 1));
            return sequences;
        }
    }
}
