/*
 * Builds an ILCAT command line from the form's controls, runs it with the Python command found at
 * startup, and shows or saves what the script prints. Each handler that changes an input calls
 * ILCATCmdBuilder and enables Run and Copy only when it returns a non-empty string, so that
 * builder alone decides whether the form is complete. ButtonRunClick starts the script and sends
 * stdout either to the output box (single point) or into a list (file mode). It then waits on a
 * TaskCompletionSource that ILCATExited completes when the process ends. Output raised on process
 * threads reaches the controls through the SynchronizationContext captured when the form was
 * built. In file mode the collected lines are saved through a dialog after a run that did not
 * fail.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;

namespace illcatGUI
{
    // main
    // ====
    public partial class MainForm : Form
    {
        /// <summary>
        /// Relative path, so it is resolved against the launched process's working directory;
        /// ButtonRunClick sets that to pathToExe.
        /// </summary>
        private const string ILCAT_PATH = "ilcat.py";
        /// <summary>
        /// Captured at the end of InitializeComponent on the UI thread; output and process handlers
        /// post their text-box updates through it because they run on other threads.
        /// </summary>
        private SynchronizationContext syncContext;
        /// <summary>
        /// Set during InitializeComponent: "py" when the launcher is on PATH, else "python".
        /// </summary>
        private string pythonCmd;

        /// <summary>
        /// Folder holding the running assembly; used as the run's working directory and as the
        /// starting folder of both file dialogs.
        /// </summary>
        readonly string pathToExe = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        // Constructor
        public MainForm() { InitializeComponent(); }

        // main Event Handlers
        private void MainFormLoad(object sender, EventArgs e) { }

        /// <summary>
        /// Returns the script path plus arguments, or "" whenever a required input is missing
        /// (empty coordinate box, empty file path, or no coordinate system selected). Callers treat
        /// "" as "not ready". Example: single mode with Y "41.5", X "88.2", only Westing checked,
        /// input NAD83_2011_Lat_Long, another output system with US Survey Feet, precision 50 and
        /// rounding 8 gives: ilcat.py coord -c="41.5,88.2" -w -i NAD83_2011_Lat_Long -o followed by
        /// that system's name, then -ou ussurveyft -p 50 -r 8.
        /// </summary>
        private string ILCATCmdBuilder(object sender, EventArgs e)
        {
            string ilcmd = ILCAT_PATH;

            // Coordinate input mode
            if (radioButtonModeSingleInput.Checked)
            {
                // Check for empty textboxes
                if (textBoxSPY.Text == ""|| textBoxSPX.Text == "") { return ""; }

                ilcmd+=" coord";
                // Both values are joined with a comma inside one quoted -c argument, so double
                // quotes and backslashes are stripped to keep that quoting intact.
                string coords = (textBoxSPY.Text.Trim() + "," + textBoxSPX.Text.Trim()).Replace("\"", "").Replace("\\", "");
                ilcmd += " -c=\"" + coords + "\"";
            }
            else
            {
                ilcmd += " file";
                // Check for empty path
                if (textBoxFPathDisplay.Text == "") { return ""; }
                ilcmd += " -f \"" + textBoxFPathDisplay.Text + "\"";
            }
            // Other options
            if (checkBoxVerbose.Checked) { ilcmd += " -v"; }
            if (checkBoxWesting.Checked) { ilcmd += " -w"; }
            if (checkBoxNoids.Checked) { ilcmd += " --noids"; }

            // Input system and units
            if (comboBoxCoordSystemInput.SelectedItem == null) { return ""; }
            // The lat/long system takes no -iu flag; every other system also sends the selected
            // input units.
            if (comboBoxCoordSystemInput.SelectedItem.ToString() == "NAD83_2011_Lat_Long")
            { ilcmd+=" -i NAD83_2011_Lat_Long" ; }
            else
            {
                ilcmd += " -i " + comboBoxCoordSystemInput.SelectedItem.ToString();
                switch (comboBoxUnitsInput.SelectedItem.ToString())
                {
                    case "International Feet": ilcmd += " -iu intlft"; break;
                    case "US Survey Feet"    : ilcmd += " -iu ussurveyft"; break;
                    // Meters is the fallback for any other selection.
                    default: ilcmd += " -iu meters"; break;
                }
            }

            // Output system and units
            if (comboBoxCoordSystemOutput.SelectedItem == null) { return ""; }
            if (comboBoxCoordSystemOutput.SelectedItem.ToString() == "NAD83_2011_Lat_Long")
            { ilcmd+=" -o NAD83_2011_Lat_Long" ; }
            else
            {
                ilcmd += " -o " + comboBoxCoordSystemOutput.SelectedItem.ToString();
                switch (comboBoxUnitsOutput.SelectedItem.ToString())
                {
                    case "International Feet": ilcmd += " -ou intlft"; break;
                    case "US Survey Feet"    : ilcmd += " -ou ussurveyft"; break;
                    case "Meters"            : ilcmd += " -ou meters"; break;
                    // Any other output selection, in practice "All", sends -ou all.
                    default: ilcmd += " -ou all"; break;
                }
            }

            // Compute Precision & rounding
            ilcmd += " -p " + numericUpDownPrecision.Value.ToString();
            ilcmd += " -r " + numericUpDownRounding.Value.ToString();

            return ilcmd;
        }

        // Combo box event handlers 
        // ========================
        private void ComboBoxCoordSystemInputSelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the units box consistent with the chosen system: lat/long systems force and
            // lock "Latitude/Longitude", while projected systems unlock the box and drop that
            // entry.
            if (((string) comboBoxCoordSystemInput.SelectedItem).Equals("NAD83_2011_Lat_Long"))
            {
                // Adds the lat/long entry back where the else branch has removed it.
                if (!comboBoxUnitsInput.Items.Contains("Latitude/Longitude"))
                { comboBoxUnitsInput.Items.Add("Latitude/Longitude"); }
                comboBoxUnitsInput.SelectedItem = "Latitude/Longitude";
                comboBoxUnitsInput.Enabled = false;
                labelSPY.Text = "Lat:";
                labelSPX.Text = "Lon:";
            }
            else
            {
                comboBoxUnitsInput.Enabled = true;
                if ((string) comboBoxUnitsInput.SelectedItem == "Latitude/Longitude" ||
                    comboBoxUnitsInput.SelectedItem == null)
                {
                    // Meters is selected before the lat/long entry is removed, so the box never
                    // stays on the entry being taken out.
                    comboBoxUnitsInput.SelectedItem = "Meters";
                    comboBoxUnitsInput.Items.Remove("Latitude/Longitude");
                    labelSPY.Text = "Y:";
                    labelSPX.Text = "X:";
                }
            }
            // The same readiness check ends every input handler: Copy and Run are enabled together
            // only when a full command can be built.
            if (ILCATCmdBuilder(sender, e) != "")
            { buttonCopy.Enabled = buttonRun.Enabled = true; }
            else
            { buttonCopy.Enabled = buttonRun.Enabled = false; }
        }

        /// <summary>
        /// Mirrors the input handler for the output side; when leaving lat/long it picks "All" in
        /// single-point mode, since "All" is only offered in that mode, and "Meters" otherwise.
        /// </summary>
        private void ComboBoxCoordSystemOutputSelectedIndexChanged(object sender, EventArgs e)
        {
            if (((string) comboBoxCoordSystemOutput.SelectedItem).Equals("NAD83_2011_Lat_Long"))
            {
                if (!comboBoxUnitsOutput.Items.Contains("Latitude/Longitude"))
                { comboBoxUnitsOutput.Items.Add("Latitude/Longitude"); }
                comboBoxUnitsOutput.SelectedItem = "Latitude/Longitude";
                comboBoxUnitsOutput.Enabled = false;
            }
            else
            {
                comboBoxUnitsOutput.Enabled = true;
                if ((string) comboBoxUnitsOutput.SelectedItem == "Latitude/Longitude" ||
                    comboBoxUnitsOutput.SelectedItem == null)
                {
                    // if single mode, allow option to display 'all' units
                    if (radioButtonModeSingleInput.Checked)
                    { comboBoxUnitsOutput.SelectedItem="All"; }
                    else
                    {comboBoxUnitsOutput.SelectedItem = "Meters";}

                    comboBoxUnitsOutput.Items.Remove("Latitude/Longitude");
                }
            }
            if (ILCATCmdBuilder(sender, e) != "")
            { buttonCopy.Enabled = buttonRun.Enabled = true; }
            else            
            { buttonCopy.Enabled = buttonRun.Enabled = false; }
        }

        // Text box change event handlers for dynamic interface
        // ====================================================

        private void radioButtonModeSingleInput_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking of the single-point button, so the coordinate
            // boxes are emptied on every mode switch.
            textBoxSPX.Clear();
            textBoxSPY.Clear();

            if (radioButtonModeSingleInput.Checked)
            {
                groupBoxSPInput.Visible = true;
                // Both groups share the slot at (12, 299); the hidden one is parked at x = 400.
                groupBoxSPInput.Location= new Point(12, 299);
                groupBoxFInput.Visible = false;
                groupBoxFInput.Location = new Point(400, 299);

                // Set comboBoxUnits option to include 'all' options
                if (!comboBoxUnitsOutput.Items.Contains("All"))
                { comboBoxUnitsOutput.Items.Add("All"); }

                // Refresh component
                this.Refresh();

            }
            else
            {
                groupBoxSPInput.Visible = false;
                groupBoxSPInput.Location=new Point(400,299);
                groupBoxFInput.Visible = true;
                groupBoxFInput.Location = new Point(12,299);
                // Unset comboBoxUnits option from including 'all' options
                if ( (string)comboBoxUnitsOutput.SelectedItem == "All")
                { comboBoxUnitsOutput.SelectedItem = "Meters"; }
                // "All" is taken out in file mode, after moving any selection of it to Meters.
                comboBoxUnitsOutput.Items.Remove("All");
            }

            if (ILCATCmdBuilder(sender, e) != "")
            { buttonCopy.Enabled = buttonRun.Enabled = true; }
            else
            { buttonCopy.Enabled = buttonRun.Enabled = false; }
        }

        // Button event handlers
        // =====================

        private void ButtonFBrowseClick(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the previous path in place; the readiness check runs
            // either way.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {textBoxFPathDisplay.Text = openFileDialog.FileName;}

            if (ILCATCmdBuilder(sender, e) != "")
            { buttonCopy.Enabled = buttonRun.Enabled = true; }
            else
            { buttonCopy.Enabled = buttonRun.Enabled = false; }
        }

        private void ButtonExitClick(object sender, EventArgs e) { Close(); }

        /// <summary>
        /// Saves the collected script output beside a name derived from the input file. The name is
        /// split on '.', so "points.txt" becomes "points_ilcat_output.txt", "points" becomes
        /// "points_ilcat_output", and "a.b.c" becomes "a_ilcat_output.b".
        /// </summary>
        private void writeOutputFile(string inFilePath, List<string> content)
        {
            int numLines = content.Count;

            // Isolate the name of the input file and insert a marker
            string[] splitInFileName = Path.GetFileName(inFilePath).Split('.');
            string outFileName = splitInFileName[0] + "_ilcat_output" + (splitInFileName.Length > 1 ? "." + splitInFileName[1] : "");

            // Ask for a file path for the output file
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save ILCAT Output File";
            saveFileDialog.InitialDirectory = this.pathToExe;
            saveFileDialog.FileName = outFileName;

            if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != "")
            {
                File.WriteAllLines(saveFileDialog.FileName, content.ToArray());
                // The message reports one fewer entry than the number of collected lines; for
                // example 11 collected lines report 10 entries. It is posted because the method
                // may run after an await.
                syncContext.Post(_ => richTextBoxOutput.AppendText(
                    $"Transformation complete! Wrote {numLines - 1} entries to:\n'{saveFileDialog.FileName}'"), null);
            }
        }

        /// <summary>
        /// Set when the start, stderr output or the timeout fails a run; it blocks saving the file
        /// output.
        /// </summary>
        private bool failed;
        /// <summary>
        /// Created fresh by each run and completed exactly once per run path; TrySetResult
        /// tolerates a second completion.
        /// </summary>
        private TaskCompletionSource<bool> eventHandled;
        /// <summary>
        /// Handles the process's Exited event, which is only raised because EnableRaisingEvents is
        /// set. Any text at all on stderr is treated as failure and shown, and both paths complete
        /// eventHandled so the awaiting run can continue.
        /// </summary>
        void ILCATExited(object sender, EventArgs e)
        {
            try
            {
                // Stderr is read whole from the start of the run, while stdout is read line by line
                // through events. WaitForExit() returns once those events have all been raised, so
                // that Dispose below cuts none of them off.
                proc.WaitForExit();
                string error = errorOutput.Result;
                proc.Dispose();
                if (error != "")
                {
                    throw new Exception(error);
                }
                
                eventHandled.TrySetResult(true);
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message, "ILCAT Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                failed = true;
                eventHandled.TrySetResult(true);
            }
        }

        /// <summary>
        /// The process of the current run, shared with ILCATExited, which disposes it.
        /// </summary>
        private Process proc;
        /// <summary>
        /// The run's stderr, read while it runs so that a full pipe cannot stall the script.
        /// </summary>
        private Task<string> errorOutput;

        /// <summary>
        /// Runs ILCAT once and keeps the form disabled until the process exits or the timeout
        /// fires.
        /// </summary>
        async private void ButtonRunClick(object sender, EventArgs e)
        {
            failed = false;
            eventHandled = new TaskCompletionSource<bool>();

            // Containers for output:
            List<string> fileOutput = new List<string>();

            // Lets pending window messages be handled before the run starts.
            Application.DoEvents();

            // build command
            string ilcmd = ILCATCmdBuilder(sender, e);
            if (ilcmd == "") { return; }

            // set output option to stdout
            ilcmd = "-u " + ilcmd;

            // Construct python command
            try
            {
                ProcessStartInfo procStartInfo = new ProcessStartInfo();
                procStartInfo.FileName = pythonCmd;
                // In file mode --stdout makes the script print results instead of writing them, so
                // they can be collected and saved through writeOutputFile.
                procStartInfo.Arguments = radioButtonModeFileInput.Checked ? ilcmd + " --stdout" : ilcmd;
                procStartInfo.UseShellExecute       = false;
                procStartInfo.RedirectStandardError = true;
                procStartInfo.RedirectStandardOutput= true;
                procStartInfo.CreateNoWindow        = true;
                // Makes the relative ILCAT_PATH resolve to the script next to the executable.
                procStartInfo.WorkingDirectory      = pathToExe;

                proc = new Process() 
                {
                    StartInfo=procStartInfo,
                    EnableRaisingEvents=true
                };
                proc.Exited+=ILCATExited;
                DataReceivedEventHandler StdOutEventHandler = delegate(object sendingProcess, DataReceivedEventArgs outLine)
                {
                    // Raised on a background thread for each stdout line; in file mode lines only
                    // go into the list, which is read after the run has finished.
                    if (radioButtonModeFileInput.Checked)
                    {
                        fileOutput.Add(outLine.Data);
                    }
                    else
                    {
                        syncContext.Post(_ => richTextBoxOutput.AppendText(outLine.Data + "\n"), null);
                    }
                };
                proc.OutputDataReceived += StdOutEventHandler;
                proc.Start();
                // Line reading must begin after Start; stderr is then drained at the same time so
                // neither pipe can fill and block the script.
                proc.BeginOutputReadLine();
                errorOutput = proc.StandardError.ReadToEndAsync();
            }
            catch (Exception err)
            {
                // A start failure still completes eventHandled and marks the run failed before
                // returning.
                MessageBox.Show(err.Message, "ILCAT Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                failed = true;
                eventHandled.TrySetResult(true);
                return;
            }

            // Clear Textbox:
            if (checkBoxAutoClear.Checked)
            { syncContext.Post(_ => richTextBoxOutput.Clear(), null); }

            // Write ILCAT command in Textbox:
            if (checkBoxVerbose.Checked)
            { syncContext.Post(_ => richTextBoxOutput.AppendText(ilcmd + "\n\n"), null); }

            // Disable interactive components other than textbox
            this.Enabled = false;

            // waits until either event completes or timeout. A script still running after 300000 ms
            // (five minutes) is stopped, and the run fails once its exit has been handled.
            if (await Task.WhenAny(eventHandled.Task, Task.Delay(300000)) != eventHandled.Task)
            {
                // failed is set before Kill so that the save step below is skipped; killing raises
                // Exited, and ILCATExited completes the task being awaited.
                failed = true;
                proc.Kill();
                await eventHandled.Task;
                MessageBox.Show("The ILCAT script did not finish within five minutes and was stopped.", "ILCAT Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // The file is saved only in file mode after a run that did not fail.
            if (radioButtonModeFileInput.Checked && !failed)
            {
                writeOutputFile(textBoxFPathDisplay.Text, fileOutput);
            }

            // Enable interactive components!
            this.Enabled = true;
        }

        private void ButtonCopyClick(object sender, EventArgs e)
        {
            // Copies the command as the user would type it, without the -u and --stdout that
            // ButtonRunClick adds.
            string cmdString = pythonCmd + " " + ILCATCmdBuilder(sender, e);
            Clipboard.SetData(DataFormats.Text, cmdString);
        }

        private void ButtonClearClick(object sender, EventArgs e) { richTextBoxOutput.Text = ""; }

        private void TextBoxSPYTextChanged(object sender, EventArgs e)
        {
            if (ILCATCmdBuilder(sender, e) != "")
            { buttonCopy.Enabled = buttonRun.Enabled = true; }
            else
            { buttonCopy.Enabled = buttonRun.Enabled = false; }

            double testValue;
            // Text that does not parse leaves the label unchanged; a value strictly between 0 and
            // 360 shows "N", and any other number clears it. For example "41.5" shows N and "-10"
            // shows nothing.
            if (double.TryParse(textBoxSPY.Text, out testValue))
            {
                if (testValue > 0 && testValue < 360) { labelSPNorthing.Text = "N"; }
                else { labelSPNorthing.Text = ""; }
            }
            
        }

        private void TextBoxSPXTextChanged(object sender, EventArgs e)
        {
            // Reuses the Y handler so the readiness check and the N label are refreshed as well.
            TextBoxSPYTextChanged(sender, e);
            double testValue;
            if (double.TryParse(textBoxSPX.Text, out testValue))
            {
                // The sign maps to a side that depends on the Westing box: with it checked, 88.2
                // shows W and -88.2 shows E; unchecked, the letters swap. Values beyond ±360 clear
                // the label.
                if (testValue >= 0 && testValue <= 360)
                { labelSPEW.Text = (checkBoxWesting.Checked ? "W" : "E"); }
                else if (testValue < 0 && testValue >= -360)
                { labelSPEW.Text = (checkBoxWesting.Checked ? "E" : "W"); }
                else { labelSPEW.Text = ""; }
            }
        }

        private void AboutToolStripMenuItemClick(object sender, EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.Show();
        }

        private void CheckBoxAutoClearCheckedChanged(object sender, EventArgs e)
        {
            // The Clear button is only needed when the output is not cleared before each run.
            if (checkBoxAutoClear.Checked) { buttonClear.Enabled = false; }
            else { buttonClear.Enabled = true; }
        }

        private void RichTextBoxOutputMouseUp(object sender, MouseEventArgs e)
        {
            // The context menu is built once, on the first right-click, and then stays attached to
            // the box.
            if ((e.Button == MouseButtons.Right) && richTextBoxOutput.ContextMenuStrip == null)
            {
                ContextMenuStrip cms = new ContextMenuStrip() { ShowImageMargin = false };

                var tsmiUndo = new ToolStripMenuItem("Undo");
                tsmiUndo.Click += (senderr, ee) => { richTextBoxOutput.Undo(); };
                cms.Items.Add(tsmiUndo);

                var tsmiRedo = new ToolStripMenuItem("Redo");
                tsmiRedo.Click += (senderr, ee) => { richTextBoxOutput.Redo(); };
                cms.Items.Add(tsmiRedo);

                cms.Items.Add(new ToolStripSeparator());

                var tsmiCut = new ToolStripMenuItem("Cut");
                tsmiCut.Click += (senderr, ee) => { richTextBoxOutput.Cut(); };
                cms.Items.Add(tsmiCut);

                var tsmiCopy = new ToolStripMenuItem("Copy");
                tsmiCopy.Click += (senderr, ee) => { richTextBoxOutput.Copy(); };
                cms.Items.Add(tsmiCopy);

                var tsmiPaste = new ToolStripMenuItem("Paste");
                tsmiPaste.Click += (senderr, ee) => { richTextBoxOutput.Paste(); };
                cms.Items.Add(tsmiPaste);

                var tsmiDelete = new ToolStripMenuItem("Delete");
                tsmiDelete.Click += (senderr, ee) => { richTextBoxOutput.SelectedText=""; };
                cms.Items.Add(tsmiDelete);

                cms.Items.Add(new ToolStripSeparator());

                var tsmiSelectAll = new ToolStripMenuItem("Select All");
                tsmiSelectAll.Click += (senderr, ee) => { richTextBoxOutput.SelectAll(); };
                cms.Items.Add(tsmiSelectAll);

                // Item states are recomputed each time the menu opens, from the current selection,
                // read-only state and clipboard.
                cms.Opening += (senderr, ee) =>
                {
                    tsmiUndo.Enabled = !richTextBoxOutput.ReadOnly && richTextBoxOutput.CanUndo;
                    tsmiRedo.Enabled = !richTextBoxOutput.ReadOnly && richTextBoxOutput.CanRedo;
                    tsmiCut.Enabled = !richTextBoxOutput.ReadOnly && richTextBoxOutput.SelectionLength > 0;
                    tsmiCopy.Enabled = richTextBoxOutput.SelectionLength > 0;
                    tsmiPaste.Enabled = !richTextBoxOutput.ReadOnly && Clipboard.ContainsText();
                    tsmiDelete.Enabled = !richTextBoxOutput.ReadOnly && richTextBoxOutput.SelectionLength > 0;
                    tsmiSelectAll.Enabled = richTextBoxOutput.TextLength > 0 && richTextBoxOutput.SelectionLength < richTextBoxOutput.TextLength;
                };

                richTextBoxOutput.ContextMenuStrip = cms;
            }
        }

        private void CheckBoxWestingCheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluates the E/W label so it follows the Westing box without retyping X.
            TextBoxSPXTextChanged(sender, e);
        }

        private void CheckVersionToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Command composition
            string cmd = "-u " + ILCAT_PATH + " --version";

            // Start ILCAT commandline script
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = pythonCmd;
            info.FileName = "py";
            info.Arguments = cmd;

            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            info.RedirectStandardOutput= true;
            info.CreateNoWindow = true;

            using (var proc = Process.Start(info))
            {
                using (var procOut = proc.StandardOutput)
                {
                    // Stderr is read to the end before stdout; any stderr text is shown as an
                    // error in place of the version.
                    string errOut = proc.StandardError.ReadToEnd();
                    proc.WaitForExit();

                    if (errOut != "")
                    {
                        MessageBox.Show(errOut, "ILCAT Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    string message = procOut.ReadToEnd();
                    MessageBox.Show(message, "", MessageBoxButtons.OK);
                }
            }
        }
    }
}
