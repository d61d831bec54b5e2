/*
 * Tests MainForm against a throwaway profile folder: the constructor points userprofile, tmp,
 * appdata, programdata and allusersprofile at it, so the form's folder strings expand inside it,
 * and Dispose deletes it. Each test plants files with write, calls getlogs on a fresh form, then
 * checks the desktop folder for one zip, read back with Ionic.Zip. They cover the form's starting
 * controls and painting, nested files zipped under logs/, no zip when nothing was planted, an
 * IOException when the desktop is gone, and stale files being overwritten.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Ionic.Zip;
using Xunit;

namespace SupportTool_GatherLogs.Tests
{
    // One class, so the tests that point the Windows variables at their own profile never run at once.
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form makes the folder name unique, so concurrent test processes never
        /// share a profile.
        /// </summary>
        private readonly string profile = Path.Combine(Path.GetTempPath(), "gatherlogs-" + Guid.NewGuid().ToString("N"));
        private readonly string desktop;

        public MainFormTests()
        {
            desktop = Directory.CreateDirectory(Path.Combine(profile, "Desktop")).FullName;
            // Environment variables are process-wide, so they are set before any MainForm in the
            // test is built.
            Environment.SetEnvironmentVariable("userprofile", profile);
            Environment.SetEnvironmentVariable("tmp", Path.Combine(profile, "tmp"));
            Environment.SetEnvironmentVariable("appdata", Path.Combine(profile, "AppData", "Roaming"));
            Environment.SetEnvironmentVariable("programdata", Path.Combine(profile, "ProgramData"));
            Environment.SetEnvironmentVariable("allusersprofile", Path.Combine(profile, "ProgramData"));
        }

        public void Dispose()
        {
            // Recursive delete removes everything the test and the form wrote, including the zip.
            Directory.Delete(profile, true);
        }

        // Writes name under the expanded folder, which keeps the code's backslashes (MONO_IOMAP maps them).
        private string write(string folder, string name, string text)
        {
            // Expands any %name% tokens in folder against the variables set in the constructor.
            string file = Path.Combine(Environment.ExpandEnvironmentVariables(folder), name);
            // Creates missing parents too, which the nested "sub" file needs.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        private string readentry(ZipFile zip, string name)
        {
            // Disposing the reader also closes the entry's stream.
            using (StreamReader reader = new StreamReader(zip[name].OpenReader()))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void StartShowsGuidelinePrivacyAndButtons()
        {
            using (MainForm form = new MainForm())
            using (Bitmap shown = new Bitmap(form.Width, form.Height))
            {
                Assert.Equal(properties.privacyurl, form.privacy.Text);
                Assert.Equal("Get Logs", form.getLogs.Text);
                Assert.Equal("About", form.about.Text);
                Assert.Equal(properties.progresssteps.Length, form.progress.Maximum);

                form.DrawToBitmap(shown, new Rectangle(0, 0, form.Width, form.Height));
                // The corner pixel is taken as the background colour.
                Color back = shown.GetPixel(2, 2);
                // Scans a 300 by 200 area from (10, 10) for any pixel that differs from the
                // background.
                bool painted = Enumerable.Range(10, 200).Any(y => Enumerable.Range(10, 300).Any(x => shown.GetPixel(x, y) != back));
                Assert.True(painted, "the guideline text is painted above the controls");
            }
        }

        [Fact]
        public void GetLogsZipsEveryExistingLogFolderUnderLogs()
        {
            write(properties.paths[2], "a.log", "first");
            write(properties.paths[2], Path.Combine("sub", "b.log"), "nested");
            write(properties.paths[4], "c.log", "shared");

            using (MainForm form = new MainForm())
            {
                form.getlogs();
                Assert.Equal("Done", form.stage.Text);
            }

            // Exactly one file must be on the desktop: the zip.
            string zipfile = Assert.Single(Directory.GetFiles(desktop));
            Assert.EndsWith(properties.zipfileextension, zipfile);
            using (ZipFile zip = ZipFile.Read(zipfile))
            {
                // Entry names use forward slashes and keep the subfolder under logs/.
                Assert.Equal("first", readentry(zip, "logs/a.log"));
                Assert.Equal("nested", readentry(zip, "logs/sub/b.log"));
                Assert.Equal("shared", readentry(zip, "logs/c.log"));
            }
        }

        [Fact]
        public void GetLogsWithNoLogFolderMakesNoZip()
        {
            using (MainForm form = new MainForm())
            {
                form.getlogs();
            }

            Assert.Empty(Directory.GetFiles(desktop));
        }

        [Fact]
        public void GetLogsFailsWhenTheZipCannotBeSaved()
        {
            write(properties.paths[2], "a.log", "first");
            // Removing the desktop folder makes saving the zip fail.
            Directory.Delete(desktop);

            using (MainForm form = new MainForm())
            {
                Assert.ThrowsAny<IOException>(() => form.getlogs());
                // The stage never reaches Done when the save throws.
                Assert.NotEqual("Done", form.stage.Text);
            }
        }

        [Fact]
        public void GetLogsReplacesFilesLeftByAnEarlierRun()
        {
            // A file already in tempLogsFolder stands for one left by an earlier run.
            string left = write(properties.tempLogsFolder, "a.log", "old");
            write(properties.paths[3], "a.log", "new");

            using (MainForm form = new MainForm())
            {
                form.getlogs();
            }

            // The same path now holds the new text, so existing files are overwritten rather than
            // skipped.
            Assert.Equal("new", File.ReadAllText(left));
        }
    }
}
