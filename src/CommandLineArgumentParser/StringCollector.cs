/*
 * Collects string arguments; Parse returns each argument unchanged.
 */
namespace CommandLineArgumentParser {

    public class StringCollector : BaseCollector<string> {
        public override string Parse(string argument) {
            return argument;
        }
    }
}
