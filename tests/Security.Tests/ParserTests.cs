/*
 * Checks CLAParser with the default format. One test parses a mix of flags, an alias, a collector
 * and a newly registered type. The other checks that clashing symbols, repeated or unregistered
 * types, bad tokens and unknown flags throw. xUnit makes a new instance for each test, so each
 * test starts from a fresh parser.
 */
namespace Security.Tests {
    using System;
    using System.Collections.Generic;
    using CommandLineArgumentParser;
    using Xunit;

    public class ParserTests {
        private CLAParser parser = new CLAParser(new ArgumentCleaner(FlagSymbolFormat.Default));

        [Fact]
        public void ParsesFlagsCollectorsAndRegisteredTypes() {
            IntCollector numbers = new IntCollector();
            // Uri flags use StringMarshaler here, so their value is read back as a string.
            this.parser.RegisterFlagType(typeof(Uri), typeof(StringMarshaler));
            this.parser.AddFlag("url", "", typeof(Uri), "");
            this.parser.AddFlag("verbose", "", typeof(bool), "false");
            this.parser.AddFlag("name", "", typeof(string), "anonymous");
            this.parser.AddFlag("bits", "", typeof(List<bool>), "true");
            this.parser.AddCollector("number", "", numbers);
            this.parser.AddAlias("url", "u");
            // Bare "-u" and "-number" take the next argument, while "-bits:false" carries its own
            // token. "bits" ends as false then true, and its default is no longer used once the
            // flag is set.
            this.parser.Parse(new[] { "-verbose", "-u", "http://a", "-bits:false", "-number:1", "-bits", "true", "-number", "2" });
            Assert.True(this.parser.GetValue<bool>("verbose"));
            Assert.Equal("http://a", this.parser.GetValue<string>("url"));
            Assert.Equal(new List<bool> { false, true }, this.parser.GetValue<List<bool>>("bits"));
            Assert.Equal(new[] { 1, 2 }, numbers.Values);
            Assert.Equal("anonymous", this.parser.GetValue<string>("name"));
        }

        [Fact]
        public void RejectsClashesAndBadArguments() {
            this.parser.AddFlag("help", "", typeof(bool), "false");
            this.parser.AddFlag("version", "", typeof(bool), "false");
            this.parser.AddFlag("bits", "", typeof(List<bool>), "true");
            this.parser.AddAlias("help", "h");
            Assert.Throws<AliasAlreadyInUseException>(() => this.parser.AddAlias("version", "h"));
            // The HashSet check below shows FlagComparer counts "help" and "h" as equal, and
            // "hint" is refused for a clash of the same kind.
            Assert.Throws<AliasAlreadyInUseException>(() => this.parser.AddFlag("hint", "", typeof(bool), "false"));
            Assert.False(new HashSet<Flag>(new FlagComparer()) { new Flag("help", "") }.Add(new Flag("h", "")));
            Assert.Throws<FlagTypeAlreadyRegisteredException>(() => this.parser.RegisterFlagType(typeof(bool), typeof(BoolMarshaler)));
            Assert.Throws<NoValidMarshalerRegisteredException>(() => this.parser.AddFlag("count", "", typeof(int), "0"));
            Assert.Throws<InvalidParseException<List<bool>>>(() => this.parser.Parse(new[] { "-bits:maybe" }));
            // Assert.Throws needs the exact type, which Parse throws for an argument that starts
            // with no known symbol.
            Assert.Throws<BaseCLAParserException>(() => this.parser.Parse(new[] { "-nothing" }));
        }
    }
}
