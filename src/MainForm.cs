/*
 * Shows a fixed-size window with guideline text and a notice label. Clicking Get Logs runs four
 * stages: keep the configured paths whose expanded directory exists, hand each one to a
 * FileCopier, compress into a timestamped archive name, then show the final stage. Each stage
 * updates a label and the progress bar through showstage. Any exception ends the run in a message
 * box instead of the completion text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SupportTool_GatherLogs
{
    /// <summary>
    /// The main window: paints properties.appguideline, shows the privacy notice, and gathers the
    /// logs into a zip on the desktop when "Get Logs" is clicked.
    /// </summary>
    public class MainForm : Form
    {
        private readonly Rectangle guidelineArea = new Rectangle(10, 10, 460, 290);
        internal readonly Label privacy = new Label();
        internal readonly Label stage = new Label();
        internal readonly ProgressBar progress = new ProgressBar();
        internal readonly Button getLogs = new Button();
        internal readonly Button about = new Button();

        public MainForm()
        {
            Text = "Support Tool - Gather Logs";
            ClientSize = new Size(480, 430);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;

            privacy.Text = properties.privacyurl;
            privacy.SetBounds(10, 305, 460, 30);
            stage.SetBounds(10, 340, 460, 20);
            progress.SetBounds(10, 360, 460, 20);
            // getlogs uses steps 0 to 3, so progresssteps needs at least four entries or showstage
            // fails on the index; with exactly four, Value runs 1 to 4 and the last stage fills
            // the bar.
            progress.Maximum = properties.progresssteps.Length;
            getLogs.Text = "Get Logs";
            getLogs.SetBounds(290, 395, 85, 25);
            getLogs.Click += (sender, e) =>
            {
                // The completion message appears only if getlogs returns without throwing.
                try { getlogs(); MessageBox.Show(this, properties.completed, Text); }
                catch (Exception ex) { MessageBox.Show(this, ex.Message, Text); }
            };
            about.Text = "About";
            about.SetBounds(385, 395, 85, 25);
            about.Click += (sender, e) => MessageBox.Show(this,
                properties.appdescription + Environment.NewLine + Environment.NewLine + properties.zenremexurl, about.Text);
            Controls.AddRange(new Control[] { privacy, stage, progress, getLogs, about });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // guidelineArea keeps the text inside the region above the privacy label at y 305.
            e.Graphics.DrawString(properties.appguideline, Font, SystemBrushes.ControlText, guidelineArea, properties.getFormat());
        }

        /// <summary>
        /// Runs the stages of properties.progresssteps: copies each existing log folder into the
        /// temp folder, then zips it to the desktop. A failed copy or zip is thrown; the completion
        /// message is left to the caller.
        /// </summary>
        internal void getlogs()
        {
            showstage(0);
            List<string> found = new List<string>();
            foreach (string path in properties.paths)
            {
                if (Directory.Exists(Environment.ExpandEnvironmentVariables(path)))
                {
                    // The unexpanded path is stored, and it is expanded again only for the
                    // existence check here.
                    found.Add(path);
                }
            }

            showstage(1);
            foreach (string path in found)
            {
                new FileCopier().filecopier(path, Environment.ExpandEnvironmentVariables(properties.tempLogsFolder));
            }

            showstage(2);
            // The name is built by plain concatenation, so any trailing separator must come from
            // zipdestination; the seconds-resolution timestamp separates runs started in different
            // seconds.
            FileCompressor.compress(Environment.ExpandEnvironmentVariables(properties.zipdestination)
                + DateTime.Now.ToString("yyyyMMdd_HHmmss") + properties.zipfileextension, properties.tempLogsParentFolder);

            showstage(3);
        }

        private void showstage(int step)
        {
            stage.Text = properties.progresssteps[step];
            progress.Value = step + 1;
            // Pumps pending messages so the label and bar repaint while the click handler still
            // holds the UI thread.
            Application.DoEvents();
        }
    }
}
