/*
 * Wires the command-line parser to a PwdGenerator. Nine flags, each with a one-letter alias, are
 * declared and parsed. They are then acted on in a fixed order, so each step sees what earlier
 * steps set: open a file, override its pattern and output path, save, write, list, and finally
 * print entropy and generate.
 */
namespace PasswordGenerator
{
    using System;
    using System.IO;
    using CommandLineArgumentParser;
    using PasswordGenerator.Core;

    /// <summary>
    /// Starts the password generator on the command line.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Does what the flags ask, in the order of the help; returns 1 after a mistake, else 0.
        /// </summary>
        public static int Main(string[] args)
        {
            CLAParser parser = new CLAParser(new ArgumentCleaner(FlagSymbolFormat.Default));
            // The nine symbols all have different first letters, so every alias is free; a
            // repeated first letter would make AddAlias throw.
            foreach ((string symbol, Type type, string description) in new[]
            {
                ("help", typeof(bool), "prints this help"),
                ("file", typeof(string), "PATH: opens the pattern file PATH"),
                ("pattern", typeof(string), "TEXT: sets the pattern"),
                ("output", typeof(string), "PATH: sets the output file"),
                ("save", typeof(bool), "saves the pattern file"),
                ("write", typeof(string), "PATH: saves the pattern file as PATH"),
                ("list", typeof(bool), "prints the pattern file"),
                ("entropy", typeof(bool), "prints the pattern's entropy in bits"),
                ("generate", typeof(bool), "generates a password into the output file or the console"),
            })
            {
                // Bool flags default to false and the others to null, and the ?? below relies on
                // that null to keep the opened file's values.
                parser.AddFlag(symbol, description, type, type == typeof(bool) ? "false" : null);
                parser.AddAlias(symbol, symbol.Substring(0, 1));
            }
            IPatternSyntax syntax = new PatternSyntax();
            IPasswordGenerator generator = new PwdGenerator(new PwdGenFileHandler(), syntax, new SequenceParser(syntax));
            try
            {
                parser.Parse(args);
                // With no arguments the help is printed, just as for -help.
                if (args.Length == 0 || parser.GetValue<bool>("help"))
                {
                    Console.WriteLine(parser.Help);
                    return 0;
                }
                // The file is opened before -pattern and -output are applied, so values given on
                // the command line override the file's.
                if (parser.IsSet("file"))
                {
                    generator.OpenUserFile(parser.GetValue<string>("file"));
                }
                generator.Pattern = parser.GetValue<string>("pattern") ?? generator.Pattern;
                generator.OutputFile = parser.GetValue<string>("output") ?? generator.OutputFile;
                // Saving comes after those overrides, so "-f path -o:out.txt -s" stores out.txt in
                // the file.
                if (parser.GetValue<bool>("save"))
                {
                    if (!generator.FilePathSet())
                    {
                        throw new InvalidOperationException("-save needs a pattern file: give -file or -write.");
                    }
                    generator.SaveFile();
                }
                if (parser.IsSet("write"))
                {
                    generator.SaveAsFile(parser.GetValue<string>("write"));
                }
                if (parser.GetValue<bool>("list"))
                {
                    generator.SaveAsFile(Console.Out);
                    Console.WriteLine();
                }
                // Checked once for both actions, before anything is printed, so neither runs on a
                // null or empty pattern.
                if ((parser.GetValue<bool>("entropy") || parser.GetValue<bool>("generate")) && !generator.PatternSet())
                {
                    throw new InvalidOperationException("-entropy and -generate need a pattern: give -pattern or -file.");
                }
                if (parser.GetValue<bool>("entropy"))
                {
                    Console.WriteLine(generator.Entrophy + " bits");
                }
                // The output path may come from -output or from the opened file; without one, the
                // password goes to the console.
                if (parser.GetValue<bool>("generate") && generator.OutputFileSet())
                {
                    generator.GeneratePasswordFile();
                }
                else if (parser.GetValue<bool>("generate"))
                {
                    generator.GeneratePasswordFile(Console.Out);
                }
                return 0;
            }
            catch (Exception e) when (e is BaseCLAParserException || e is FormatException || e is IOException
                || e is InvalidOperationException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                // Only the listed types are caught, and any other exception leaves Main. Missing
                // files give IOException subclasses, malformed sequences give FormatException, and
                // flags whose needs are unmet give InvalidOperationException.
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
