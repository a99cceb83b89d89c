/*
 * Runs MainForm end to end under xUnit, setting its controls by name and then reading back the
 * output box, the clipboard, saved files and the text of message boxes. Each test calls Open for a
 * fresh form and fills combos, text boxes and check boxes before clicking buttons. WaitFor pumps
 * the message loop until a condition holds, while AnswerDialogs starts a timer that closes modal
 * dialogs from inside their own loops. Launcher and environment variables change which Python the
 * form finds, and the tests that change them restore them in finally blocks before Dispose closes
 * every open form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace illcatGUI.Tests
{
    // Drives MainForm as a user does, through its controls, the `py` stand-in and stubs/ilcat.py.
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Replaced on each Open, so a test that opens twice works on the newest form.
        /// </summary>
        MainForm form;
        /// <summary>
        /// One answering timer per AnswerDialogs call; tests that need a new one dispose the old
        /// one first.
        /// </summary>
        System.Windows.Forms.Timer answering;
        // What the message boxes said, as "caption: text" lines, in order.
        string messages = "";
        /// <summary>
        /// Folder of the built MainForm assembly, where the form proposes to save file results.
        /// </summary>
        readonly string exeFolder = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);

        /// <summary>
        /// Searches all nested controls and takes the first match; a missing name throws rather
        /// than returning null.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        ToolStripItem HelpMenuItem(string name) =>
            ((ToolStripMenuItem)Find<MenuStrip>("menuStrip").Items["helpToolStripMenuItem"]).DropDownItems[name];

        /// <summary>
        /// A fresh form is built and shown each time.
        /// </summary>
        void Open()
        {
            // As in Main: no context yet, so the form's controls install the WinForms one.
            SynchronizationContext.SetSynchronizationContext(null);
            form = new MainForm();
            form.Show();
        }

        public void Dispose()
        {
            // Stopped first so no tick fires while the forms below are being disposed.
            answering?.Dispose();
            // Copied to a list because disposing a form removes it from OpenForms while the loop
            // runs.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList()) { open.Dispose(); }
        }

        static void WaitFor(Func<bool> done)
        {
            // At most 600 passes of 50 ms, about 30 seconds, each pumping pending messages so the
            // form's work and timers can run on this thread.
            for (int i = 0; i < 600 && !done(); i++) { Application.DoEvents(); Thread.Sleep(50); }
            // Checked once more, so a timeout fails the test here instead of passing silently.
            Assert.True(done());
        }

        // From now on, a timer that ticks inside their modal loops answers the dialogs: a message
        // box is noted in messages and closed with OK; a file dialog is accepted, the first one with
        // openPath typed in when that is given, the others with the name they propose.
        void AnswerDialogs(string openPath = null)
        {
            // Holds dialogs already handled: the click is only posted, so the same dialog can
            // still be open on the next tick and must not be noted twice.
            var answered = new HashSet<Form>();
            answering = new System.Windows.Forms.Timer { Interval = 100 };
            answering.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The main form and the About window are never answered, and forms without an
                    // accept button are not dialogs to close.
                    if (dialog == form || dialog is AboutForm || dialog.AcceptButton == null || !answered.Add(dialog)) { continue; }
                    // Under Mono a message box paints its text and keeps it in this field.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Only message boxes have this field; anything else with an accept button is
                    // taken as a file dialog.
                    if (text != null) { messages += dialog.Text + ": " + text.GetValue(dialog) + "\n"; }
                    else if (openPath != null)
                    {
                        // The first editable combo is the file-name box; clearing openPath
                        // afterwards leaves later dialogs with their proposed names.
                        dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = openPath;
                        openPath = null;
                    }
                    // Posted rather than called, so the click runs after this tick handler
                    // returns, inside the dialog's modal loop.
                    dialog.BeginInvoke((Action)(() => dialog.AcceptButton.PerformClick()));
                }
            };
            answering.Start();
        }

        // Puts a folder first on PATH, for the form's search and for Mono's, holding a launcher of this
        // name (with and without .exe) that runs the given shell lines.
        static void Launcher(string name, string lines)
        {
            // Reused across calls with the same name, since CreateDirectory returns an existing
            // folder.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "launcher-" + name)).FullName;
            foreach (string file in new[] { name, name + ".exe" })
            {
                File.WriteAllText(Path.Combine(folder, file), "#!/bin/sh\n" + lines + "\n");
                // Each file is made executable, and the wait ensures that is done before the form
                // searches PATH.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, file)).WaitForExit();
            }
            // Splitting on ';' gives the folder first; splitting on ':' gives "folder;" (no such
            // folder) and then the folder, so either way it comes before /usr/bin and /bin. The
            // previous PATH is dropped.
            Environment.SetEnvironmentVariable("PATH", folder + ";:" + folder + ":/usr/bin:/bin");
        }

        void ChooseSystems(string input, string output)
        {
            Find<ComboBox>("comboBoxCoordSystemInput").SelectedItem = input;
            Find<ComboBox>("comboBoxCoordSystemOutput").SelectedItem = output;
        }

        void TypePoint(string y, string x)
        {
            Find<TextBox>("textBoxSPY").Text = y;
            Find<TextBox>("textBoxSPX").Text = x;
        }

        void Run()
        {
            // Returns once the form is enabled, pumping messages meanwhile.
            Find<Button>("buttonRun").PerformClick();
            WaitFor(() => form.Enabled);
        }

        // Browses to a points file with the given lines, in file mode, and returns where the
        // form proposes to save its results.
        string ChooseFile(params string[] lines)
        {
            string points = Path.Combine(Path.GetTempPath(), "points.txt");
            File.WriteAllLines(points, lines);
            // A stale result from an earlier test is deleted, so later existence checks reflect
            // this run alone.
            string saved = Path.Combine(exeFolder, "points_ilcat_output.txt");
            File.Delete(saved);
            Find<RadioButton>("radioButtonModeFileInput").Checked = true;
            ChooseSystems("NAD83_2011_Lat_Long", "NAD83_2011_UTM_16N");
            Find<NumericUpDown>("numericUpDownRounding").Value = 3;
            // Started before Browse, because the file dialog blocks PerformClick until the timer
            // accepts it with the points path.
            AnswerDialogs(points);
            Find<Button>("buttonFBrowse").PerformClick();
            // The save dialog is later accepted with this proposed name while Run pumps messages.
            return saved;
        }

        [Fact]
        public void StartFillsBothSystemCombosFromTheScript()
        {
            Open();
            // Expected in this exact order in both combos.
            var names = new[] { "NAD83_2011_Lat_Long", "NAD83_2011_UTM_15N", "NAD83_2011_UTM_16N" };
            Assert.Equal(names, Find<ComboBox>("comboBoxCoordSystemInput").Items.Cast<string>());
            Assert.Equal(names, Find<ComboBox>("comboBoxCoordSystemOutput").Items.Cast<string>());
        }

        [Fact]
        public void StartWithoutPython3OrTheScriptSaysSoAndCloses()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            string here = Environment.CurrentDirectory;
            // One timer serves all four opens; each new message box is a new form, so the answered
            // set lets it through.
            AnswerDialogs();
            try
            {
                // With only /usr/bin on PATH the form reports the Python executable missing and
                // closes itself.
                Environment.SetEnvironmentVariable("PATH", "/usr/bin");
                Open();
                WaitFor(() => form.IsDisposed);
                Assert.Contains("Python executable not found", messages);

                Environment.SetEnvironmentVariable("PATH", path);
                // An empty folder as the current directory leaves no ilcat.py beside it.
                Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "no-ilcat")).FullName;
                Open();
                WaitFor(() => form.IsDisposed);
                Assert.Contains("ILCAT script not found", messages);
                Environment.CurrentDirectory = here;

                // Python 2 tells its version on stderr.
                Launcher("py", "echo 'Python 2.7.18' >&2");
                Open();
                WaitFor(() => form.IsDisposed);
                Assert.Contains("Python Error: Python 2.7.18", messages);

                // A Python that cannot start the script: the listing of systems fails on stderr.
                Environment.SetEnvironmentVariable("PATH", path);
                // A nonexistent PYTHONHOME makes python3 fail at startup with its
                // path-configuration error.
                Environment.SetEnvironmentVariable("PYTHONHOME", "/nonexistent");
                Open();
                WaitFor(() => form.IsDisposed);
                Assert.Contains("ILCAT Error: Python path configuration", messages);
            }
            finally
            {
                // Restored even on failure, so later tests see the real PATH, Python home and
                // folder.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("PYTHONHOME", null);
                Environment.CurrentDirectory = here;
            }
        }

        [Fact]
        public void RunConvertsASinglePointAndVerbosePrintsTheCommandFirst()
        {
            Open();
            ChooseSystems("NAD83_2011_Lat_Long", "NAD83_2011_UTM_16N");
            Find<ComboBox>("comboBoxUnitsOutput").SelectedItem = "Meters";
            Find<NumericUpDown>("numericUpDownRounding").Value = 3;
            Find<CheckBox>("checkBoxVerbose").Checked = true;
            TypePoint("41.5", "87.6");
            Run();
            var output = Find<RichTextBox>("richTextBoxOutput");
            // Rounding 3 gives three decimals, e.g. 4594437.969 northing and 449922.224 easting
            // for 41.5, 87.6.
            WaitFor(() => output.Text.Contains("4594437.969,449922.224"));
            // With verbose on, the arguments passed to Python, starting with its -u unbuffered
            // option, are the first text in the box.
            Assert.StartsWith("-u ilcat.py coord -c=\"41.5,87.6\" -v -w -i NAD83_2011_Lat_Long", output.Text);

            // With python.exe on PATH and no py launcher, runs go through python.
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // This launcher execs python3 with all arguments, and the new PATH no longer holds
                // the py folder.
                Launcher("python", "exec /usr/bin/python3 \"$@\"");
                Open();
                ChooseSystems("NAD83_2011_Lat_Long", "NAD83_2011_UTM_16N");
                TypePoint("41.5", "87.6");
                Run();
                output = Find<RichTextBox>("richTextBoxOutput");
                // A fresh form keeps the default rounding of 8, so the same point shows
                // 4594437.96894895 and a unit name.
                WaitFor(() => output.Text.Contains("4594437.96894895,449922.22441062 meters"));
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }

        [Fact]
        public void RunConvertsAFileAndSavesItUnderTheProposedName()
        {
            Open();
            string saved = ChooseFile("A,41.5,87.6", "B,41.6,87.7");
            Run();
            var output = Find<RichTextBox>("richTextBoxOutput");
            // Two points in, two entries written.
            WaitFor(() => output.Text.Contains("Transformation complete! Wrote 2 entries to:"));
            // Blank lines are ignored so only data rows are counted.
            string[] lines = File.ReadAllLines(saved).Where(l => l != "").ToArray();
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("A,4594437.969,449922.224", lines[0]);
            Assert.StartsWith("B,", lines[1]);
        }

        [Fact]
        public void ScriptErrorsShowAsIlcatErrorAndSaveNothing()
        {
            Open();
            AnswerDialogs();
            ChooseSystems("NAD83_2011_UTM_16N", "NAD83_2011_Lat_Long");
            TypePoint("abc", "1");
            Run();
            WaitFor(() => messages != "");
            Assert.Equal("ILCAT Error: ilcat.py: not a number: 'abc'\n\n", messages);
            // Stopped so the next ChooseFile starts a timer with the points path; the old one
            // would accept the file dialog without it.
            answering.Dispose();

            messages = "";
            string saved = ChooseFile("A,41.5,87.6", "B,x,87.7");
            Run();
            WaitFor(() => messages != "");
            Assert.Contains("ILCAT Error: ilcat.py: not a number: 'x'", messages);
            // A failing row leaves no output file at the proposed name.
            Assert.False(File.Exists(saved));
            answering.Dispose();

            // More on stderr than its pipe holds (Python's import trace) neither stalls the run nor saves.
            messages = "";
            saved = ChooseFile("A,41.5,87.6");
            // PYTHONVERBOSE=2 makes Python trace imports on stderr, far more than a pipe buffer
            // holds.
            Environment.SetEnvironmentVariable("PYTHONVERBOSE", "2");
            try { Run(); }
            finally { Environment.SetEnvironmentVariable("PYTHONVERBOSE", null); }
            Assert.StartsWith("ILCAT Error: ", messages);
            Assert.False(File.Exists(saved));
        }

        [Fact]
        public void CopyInvocationPutsTheCommandOnTheClipboard()
        {
            Open();
            ChooseSystems("NAD83_2011_UTM_15N", "NAD83_2011_Lat_Long");
            Find<ComboBox>("comboBoxUnitsInput").SelectedItem = "US Survey Feet";
            Find<CheckBox>("checkBoxNoids").Checked = true;
            TypePoint("15073585.2", "1476119.8");
            Find<Button>("buttonCopy").PerformClick();
            // US Survey Feet appears as -iu ussurveyft, the checked box as --noids, and the form's
            // defaults as -p 50 -r 8.
            Assert.Equal("py ilcat.py coord -c=\"15073585.2,1476119.8\" -w --noids -i NAD83_2011_UTM_15N -iu ussurveyft"
                         + " -o NAD83_2011_Lat_Long -p 50 -r 8", Clipboard.GetText());
        }

        [Fact]
        public void CheckVersionShowsWhatTheScriptPrints()
        {
            Open();
            AnswerDialogs();
            HelpMenuItem("checkVersionToolStripMenuItem").PerformClick();
            // The box has an empty caption, so the line starts with ": ", and its text ends in a
            // newline of its own, giving two.
            Assert.Equal(": ilcat.py stand-in 1.0\n\n", messages);
        }

        [Fact]
        public void AboutOpensTheAboutWindow()
        {
            Open();
            HelpMenuItem("aboutToolStripMenuItem").PerformClick();
            // Being skipped by the answering timer, the About window stays open to be counted.
            Assert.Single(Application.OpenForms.OfType<AboutForm>());
        }

        [Fact]
        public void FormRulesFollowTheSystemsModeAndTypedValues()
        {
            Open();
            var unitsIn = Find<ComboBox>("comboBoxUnitsInput");
            var unitsOut = Find<ComboBox>("comboBoxUnitsOutput");
            var run = Find<Button>("buttonRun");
            var copy = Find<Button>("buttonCopy");

            // A lat/long system locks its units and relabels Y/X; a projected one offers lengths only.
            ChooseSystems("NAD83_2011_Lat_Long", "NAD83_2011_UTM_16N");
            // A lat/long input system disables its units box and names the fields Lat and Lon.
            Assert.False(unitsIn.Enabled);
            Assert.Equal("Lat: Lon:", Find<Label>("labelSPY").Text + " " + Find<Label>("labelSPX").Text);
            Find<ComboBox>("comboBoxCoordSystemInput").SelectedItem = "NAD83_2011_UTM_15N";
            Assert.True(unitsIn.Enabled);
            // Switching to a projected system enables the units and selects Meters.
            Assert.Equal("Meters", unitsIn.SelectedItem);
            Assert.Equal("Y: X:", Find<Label>("labelSPY").Text + " " + Find<Label>("labelSPX").Text);
            Assert.DoesNotContain("Latitude/Longitude", unitsIn.Items.Cast<string>());

            // "All" output units only in single-point mode.
            Assert.Equal("All", unitsOut.SelectedItem);
            Find<RadioButton>("radioButtonModeFileInput").Checked = true;
            Assert.Equal("Meters", unitsOut.SelectedItem);
            Assert.DoesNotContain("All", unitsOut.Items.Cast<string>());
            Find<RadioButton>("radioButtonModeSingleInput").Checked = true;
            Assert.Contains("All", unitsOut.Items.Cast<string>());

            // Run and Copy wait for both fields.
            TypePoint("41.5", "");
            // With X empty, neither button is enabled.
            Assert.False(run.Enabled || copy.Enabled);
            TypePoint("41.5", "87.6");
            Assert.True(run.Enabled && copy.Enabled);

            // The N and E/W hints.
            Assert.Equal("N W", Find<Label>("labelSPNorthing").Text + " " + Find<Label>("labelSPEW").Text);
            Find<CheckBox>("checkBoxWesting").Checked = false;
            Assert.Equal("E", Find<Label>("labelSPEW").Text);
            TypePoint("-5", "-87.6");
            // -5 clears the N hint; -87.6 with westing off shows W.
            Assert.Equal(" W", Find<Label>("labelSPNorthing").Text + " " + Find<Label>("labelSPEW").Text);
            TypePoint("5", "400");
            // 5 brings N back; 400 clears the E/W hint.
            Assert.Equal("N ", Find<Label>("labelSPNorthing").Text + " " + Find<Label>("labelSPEW").Text);
        }

        [Fact]
        public void OutputBoxClearsWithAutoClearOffAndEditsFromItsMenu()
        {
            Open();
            var clear = Find<Button>("buttonClear");
            var output = Find<RichTextBox>("richTextBoxOutput");
            output.Text = "old";
            // Clear stays disabled while auto-clear is on.
            Assert.False(clear.Enabled);
            Find<CheckBox>("checkBoxAutoClear").Checked = false;
            clear.PerformClick();
            Assert.Equal("", output.Text);

            // A right click builds the menu.
            output.Text = "new";
            // OnMouseUp is protected, so it is called by reflection to simulate a right click at
            // (5, 5).
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(output, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            var items = output.ContextMenuStrip.Items.Cast<ToolStripItem>().ToList();
            // Separators have empty text, which shows up as the double spaces.
            Assert.Equal("Undo Redo  Cut Copy Paste Delete  Select All", string.Join(" ", items.Select(i => i.Text)));
            items.First(i => i.Text == "Select All").PerformClick();
            items.First(i => i.Text == "Copy").PerformClick();
            items.First(i => i.Text == "Delete").PerformClick();
            Assert.Equal("new", Clipboard.GetText());
            // Select All, Copy and Delete leave the text on the clipboard and the box empty.
            Assert.Equal("", output.Text);
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            Open();
            Find<Button>("buttonExit").PerformClick();
            // Exit closes and disposes the form at once, with no message pumping needed.
            Assert.True(form.IsDisposed);
        }
    }
}
