/*
 * Copies a directory tree into a destination folder: the public entry point starts a recursive
 * walk that recreates each subdirectory and overwrites files of the same name. A separate static
 * helper copies a single file without overwriting. When the target name is taken, it picks a
 * numbered name, and it reports any failure on the console instead of throwing.
 */
using System;
using System.IO;

namespace SupportTool_GatherLogs
{
    public class FileCopier
    {
        /// <summary>
        /// Always copies recursively, so the whole tree under source ends up beneath path.
        /// </summary>
        public void filecopier(string source, string path)
        {
            DirectoryCopy(source, path, true);
        }

        private void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(Environment.ExpandEnvironmentVariables(sourceDirName));
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                // CreateDirectory also creates any missing parent folders, so a deep destination
                // needs no setup beforehand.
                Directory.CreateDirectory(destDirName);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // Passing true overwrites a file already at the destination, so running the copy
                // twice into the same folder replaces the earlier copies rather than failing.
                file.CopyTo(temppath, true);
            }

            // If copying subdirectories, copy them and their contents to new location. 
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    // Each subdirectory recurses with its full source path and the matching child
                    // of the destination, e.g. source\a\b is copied to dest\a\b; recursion depth
                    // follows the depth of the tree.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }

        }

        private static void FileCopyWithoutOverwriting(string sourceFile, string fileName, string destinationPath)
        {
            // A separator is appended because the path is later formed by plain string
            // concatenation; either slash style counts as already terminated.
            if (destinationPath.EndsWith(@"\") == false && destinationPath.EndsWith("/") == false)
            {
                destinationPath = destinationPath + "\\";
            }

            // The handlers list FileNotFoundException, DirectoryNotFoundException and
            // PathTooLongException before IOException because they derive from it; each prints a
            // message and the method returns normally, so the caller never sees an exception.
            try
            {
                if (System.IO.File.Exists(destinationPath + fileName))
                {
                    int destinationappender = 1;
                    // The extension is taken from sourceFile, not from fileName, and split off so
                    // that the counter lands before it.
                    var extension = new FileInfo(sourceFile).Extension;
                    string filenameOnly;
                    if (extension.Length > 0)
                    {
                        filenameOnly = fileName.Substring(0, fileName.Length - extension.Length);
                    }
                    else
                    {
                        filenameOnly = fileName;
                    }

                    // The counter starts at 1 and is rebuilt from the bare name each time, e.g. if
                    // report.log and report(1).log both exist, the loop tries report(1).log and
                    // then settles on report(2).log.
                    while (System.IO.File.Exists(destinationPath + fileName))
                    {
                        fileName = filenameOnly + "(" + destinationappender.ToString() + ")" + extension;
                        destinationappender++;
                    }

                    System.IO.File.Copy(sourceFile, destinationPath + fileName);
                }
                else
                {
                    System.IO.File.Copy(sourceFile, destinationPath + fileName);
                }
                Console.WriteLine("File copy done.");
            }
            catch (UnauthorizedAccessException)
            {
                Console.WriteLine("The caller does not have the required permission.");
            }
            catch (ArgumentException)
            {
                Console.WriteLine("One of the arguments is invalid.");
            }
            catch (PathTooLongException)
            {
                Console.WriteLine("The specified path, file name, or both exceed the "
                                   + "system-defined maximum length.");
            }
            catch (DirectoryNotFoundException)
            {
                Console.WriteLine("At least one of the specified paths are invalid.");
            }
            catch (FileNotFoundException)
            {
                Console.WriteLine("{0} was not found", sourceFile);
            }
            catch (IOException)
            {
                Console.WriteLine("An I/O error has occurred.");
            }
            catch (NotSupportedException)
            {
                Console.WriteLine("Source filename is in invalid format.");
            }
        }
    }
}
