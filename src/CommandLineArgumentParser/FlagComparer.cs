using System.Collections.Generic;
namespace CommandLineArgumentParser{

    /// <summary>
    /// Comparison used in HashSet and Dictionary to prevent "h" and "help" used for different flags.
    /// </summary>
    internal class FlagComparer : IEqualityComparer<Flag>{

        /// <summary>
        /// The equals method returns equality if one of both symbols is the same or 
        /// one item contais the other item.
        /// </summary>
        public bool Equals(Flag flag1, Flag flag2){
            // Prefix matching makes "h" equal to "help", so a short symbol and any longer symbol
            // it begins cannot both be registered.
            return flag1.Symbol.Equals(flag2.Symbol) || flag1.Symbol.StartsWith(flag2.Symbol) || flag2.Symbol.StartsWith(flag1.Symbol);
        }
        /// <summary>
        /// Returns the hash code of a flag object.
        /// </summary>
        public int GetHashCode(Flag flag) {
            // Symbols counted equal begin alike, so they share their first character's hash.
            return flag.Symbol[0].GetHashCode();
        }
    }
}
