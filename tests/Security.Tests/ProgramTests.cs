/*
 * Runs Program.Main with standard output and error captured, and checks generated passwords,
 * printed entropies, pattern files written and reopened, the help text, and one-line errors with
 * exit code 1. Each Run clears both buffers first, so a test sees only the output of its last run.
 */
namespace Security.Tests {
    using System;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Runs Main on a redirected console, which no other test class touches.
    /// </summary>
    public class ProgramTests {
        private StringWriter output = new StringWriter();
        private StringWriter error = new StringWriter();

        private int Run(params string[] args) {
            this.output.GetStringBuilder().Clear();
            this.error.GetStringBuilder().Clear();
            Console.SetOut(this.output);
            Console.SetError(this.error);
            return PasswordGenerator.Program.Main(args);
        }

        [Fact]
        public void GeneratesAFreshPasswordOfThePatternsShape() {
            // The expected shape is "id-", eight letters or digits, one to three of !#$%, and two
            // of the three words, then one newline.
            string shape = @"^id-[a-zA-Z0-9]{8} [!#$%]{1,3} (horse|battery|staple){2}\n\z", path = Path.GetTempFileName();
            string pattern = "id-[r:8/an] [c:1-3/!#$%] [w:2/horse,battery,staple]";
            this.Run("-pattern:" + pattern, "-generate");
            string first = this.output.ToString();
            this.Run("-p", pattern, "-o", path, "-g");
            Assert.Matches(shape, first);
            Assert.Matches(shape, File.ReadAllText(path));
            // The eight alphanumerics alone have 62^8 outcomes, so two equal draws are very
            // unlikely.
            Assert.NotEqual(first, File.ReadAllText(path));
        }

        [Theory]
        [InlineData("[r:8/n]", 26)]
        [InlineData("[w:2/a,b,c,d]", 4)]
        [InlineData("[c:1-2/ab]", 2)]
        [InlineData("id-[r:4/n]", 13)]
        public void PrintsTheEntropy(string pattern, int bits) {
            // Results are whole bits after truncation. 8·log2 10 ≈ 26.6 gives 26, and 2·log2 4 =
            // 4. "[c:1-2/ab]" has 2 + 4 = 6 texts, and log2 6 ≈ 2.58 gives 2.
            this.Run("-p:" + pattern, "-e");
            Assert.Equal(bits + " bits\n", this.output.ToString());
        }

        [Fact]
        public void WritesOpensSavesAndListsPatternFiles() {
            string path = Path.GetTempFileName();
            this.Run("-p:[r:4/n]", "-w", path);
            // Opens the file written above, sets its output path and saves it back in place; the
            // listing then shows both values.
            this.Run("-f", path, "-o:out.txt", "-s");
            this.Run("-f", path, "-l");
            Assert.Contains("<OutputFilePath>out.txt</OutputFilePath>", this.output.ToString());
            Assert.Contains("<Pattern>[r:4/n]</Pattern>", this.output.ToString());
        }

        [Fact]
        public void PrintsEveryFlagForHelpAndForNoArgument() {
            this.Run("-h");
            string help = this.output.ToString();
            this.Run();
            Assert.Equal(help, this.output.ToString());
            foreach (string symbol in new[] { "help", "file", "pattern", "output", "save", "write", "list", "entropy", "generate" }) {
                // Each line starts with the full symbol, then its one-letter alias, a tab and a
                // description.
                Assert.Matches("(?m)^-" + symbol + ", -" + symbol[0] + "\t\\w", help);
            }
        }

        /// <summary>
        /// The message names what the last argument gives.
        /// </summary>
        [Theory]
        [InlineData("-generate")]
        [InlineData("-p:x", "-save")]
        [InlineData("-file:/nonexistent/pattern.xml")]
        [InlineData("-nothing")]
        [InlineData("-e", "-p:[x:1/ab]")]
        [InlineData("-e", "-p:[r:1/q]")]
        [InlineData("-e", "-p:[r:8]")]
        [InlineData("-e", "-p:[c:two/ab]")]
        [InlineData("-e", "-p:[r:8/n")]
        public void EndsAMistakeWithOneLineOnStandardError(params string[] args) {
            Assert.Equal(1, this.Run(args));
            Assert.Matches(@"^[^\n]+\n\z", this.error.ToString());
            // Takes the text after the first ':' and trims the brackets. "-p:[r:8/n" gives
            // "r:8/n", which the no-end-marker message contains, and "-save" stays whole.
            Assert.Contains(args[args.Length - 1].Split(':', 2)[^1].Trim('[', ']'), this.error.ToString());
        }
    }
}
