using System;
using System.IO;
using Ionic.Zip;

namespace SupportTool_GatherLogs
{
    public class FileCompressor
    {
        /// <summary>
        /// Expands environment variables in dirsource, so "%tmp%" style paths work; the destination
        /// is saved exactly as passed. A source folder that does not exist produces no zip and no
        /// error.
        /// </summary>
        public static void compress(string zipdestination, string dirsource)
        {
            DirectoryInfo sourceDirectory = new DirectoryInfo(Environment.ExpandEnvironmentVariables(dirsource));
            if (sourceDirectory.Exists)
            {
                try
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddDirectory(Environment.ExpandEnvironmentVariables(dirsource));
                        zip.Save(zipdestination);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while adding or saving is written to stderr and passed on, so the
                    // caller does not report an archive that was never created.
                    Console.Error.WriteLine("exception: " + ex);
                    throw;
                }
            }
        }
    }
}
