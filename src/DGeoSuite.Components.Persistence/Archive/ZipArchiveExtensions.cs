/*
 * Reads and writes the archive checksum as the whole text of an entry named "checksum".
 * ReadChecksum returns null when the archive has no such entry. WriteChecksum adds the entry and
 * writes the given string into it.
 */
using System.IO;
using System.IO.Compression;

namespace DGeoSuite.Components.Persistence.Archive
{
    /// <summary>
    /// Extension methods for <see cref="ZipArchive"/>
    /// </summary>
    internal static class ZipArchiveExtensions
    {
        public static string? ReadChecksum(this ZipArchive archive)
        {
            const string filename = "checksum";
            ZipArchiveEntry? file = archive.GetEntry(filename);
            if (file == null)
            {
                return null;
            }

            using (var reader = new StreamReader(file.Open()))
            {
                string checksum = reader.ReadToEnd();
                reader.Close();
                return checksum;
            }
        }

        public static void WriteChecksum(this ZipArchive archive, string checksum)
        {
            const string filename = "checksum";

            // CreateEntry works only on an archive opened for creating or updating, such as the
            // one ArchiveStorage writes.
            using (var checksumEntry = new StreamWriter(archive.CreateEntry(filename).Open()))
            {
                checksumEntry.Write(checksum);
                checksumEntry.Close();
            }
        }
    }
}
