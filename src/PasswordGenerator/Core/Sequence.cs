namespace PasswordGenerator.Core
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;

    /// <summary>
    /// A sequence of a pattern: min to max items, each drawn from a list.
    /// </summary>
    public class Sequence
    {
        private string[] items;
        private int min;
        private int max;

        public Sequence(string[] items, int min, int max)
        {
            this.items = items;
            this.min = min;
            this.max = max;
        }

        /// <summary>
        /// Bits of entropy: log2 of the number of texts the sequence can give.
        /// </summary>
        public double Entropy
        {
            get
            {
                // log2(L^min + ... + L^max), with L^max taken out so that no power overflows.
                return this.max * Math.Log2(this.items.Length)
                    + Math.Log2(Enumerable.Range(this.min, this.max - this.min + 1).Sum(count => Math.Pow(this.items.Length, count - this.max)));
            }
        }

        /// <summary>
        /// Draws a count, then as many items, with a cryptographic random number generator.
        /// </summary>
        public string Draw()
        {
            return string.Concat(Enumerable.Range(0, RandomNumberGenerator.GetInt32(this.min, this.max + 1))
                .Select(i => this.items[RandomNumberGenerator.GetInt32(this.items.Length)]));
        }
    }
}
