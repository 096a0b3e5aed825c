using System;
using System.Security.Cryptography;
using System.Text;

namespace DGeoSuite.Common
{
    /// <summary>
    /// Calculates a SHA-256 checksum over named pieces of content, in the order they are added.
    /// </summary>
    public class ChecksumCalculator
    {
        private readonly IncrementalHash hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);

        /// <summary>
        /// Adds a named piece of content to the checksum.
        /// </summary>
        /// <param name="entryName">The name of the content.</param>
        /// <param name="content">The content.</param>
        public void AddData(string entryName, string content)
        {
            // The "\0" after each name and each content keeps the pieces apart: ("ab", "c") hashes
            // "ab\0c\0" and ("a", "bc") hashes "a\0bc\0", so the two sums differ.
            hash.AppendData(Encoding.UTF8.GetBytes(entryName + "\0" + content + "\0"));
        }

        /// <summary>
        /// Computes the checksum of all content added.
        /// </summary>
        /// <returns>The checksum as a hexadecimal string.</returns>
        public string ComputeChecksum()
        {
            // The state is reset here, so a second call with no new data returns the hash of empty
            // input. 32 bytes give 64 uppercase hex characters.
            return Convert.ToHexString(hash.GetHashAndReset());
        }
    }
}
