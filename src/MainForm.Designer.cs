using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;


namespace illcatGUI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void MainFormCloseOnStart(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            // Search the folders of the PATH environment variable for python.exe and py.exe

            string path = System.Environment.GetEnvironmentVariable("PATH");
            string[] paths = path.Split(';');

            bool hasPyLauncher = false;
            bool hasPython     = false;

            foreach (string individualPath in paths)
            {
                string[] filePaths;

                try
                {
                    filePaths = Directory.GetFiles(individualPath, "*.exe");
                }
                catch
                {
                    continue;
                }

                foreach (string fn in filePaths)
                {
                    if (fn == Path.Combine(individualPath, "python.exe"))
                    { hasPython     = true; }

                    if (fn == Path.Combine(individualPath, "py.exe"))
                    { hasPyLauncher = true; }
                }

                if (hasPyLauncher && hasPython) { break; }
            }

            if (hasPython)
            {
                pythonCmd = "python";
            }
            if (hasPyLauncher)
            {
                pythonCmd = "py";
            }

            // Is it Python 3?
            string pyVerStr = " ";
            if (pythonCmd != null)
            {
                using (var proc = Process.Start(new ProcessStartInfo
                {
                    FileName               = pythonCmd,
                    Arguments              = "--version",
                    RedirectStandardError  = true,
                    UseShellExecute        = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow         = true
                }))
                {
                    using (var procOut = proc.StandardOutput)
                    {
                        string errOut = proc.StandardError.ReadToEnd();
                        if (errOut != "")
                        {
                            MessageBox.Show(errOut, "Python Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.Shown += new System.EventHandler(this.MainFormCloseOnStart);
                            return;
                        }
                        pyVerStr = procOut.ReadToEnd().Trim().Split(' ')[1];
                    }
                }
            }
            else
            {
                MessageBox.Show("Python executable not found in PATH environment variable. Please add a Python 3 or later executable to the Windows path or install a Python3 launcher.");
                this.Shown += new System.EventHandler(this.MainFormCloseOnStart);
                return;
            }

            if (pyVerStr[0] != '3')
            {
                MessageBox.Show("Version 3 or later Python executable not found in PATH environment variable. Please add a Python 3 or later executable to the Windows path or install a Python3 launcher.\n\nFound version: " + pyVerStr);
                this.Shown += new System.EventHandler(this.MainFormCloseOnStart);
                syncContext = SynchronizationContext.Current;
                return;
            }

            this.groupBoxMode = new System.Windows.Forms.GroupBox();
            this.radioButtonModeFileInput = new System.Windows.Forms.RadioButton();
            this.radioButtonModeSingleInput = new System.Windows.Forms.RadioButton();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxSPInput = new System.Windows.Forms.GroupBox();
            this.labelSPEW = new System.Windows.Forms.Label();
            this.textBoxSPX = new System.Windows.Forms.TextBox();
            this.textBoxSPY = new System.Windows.Forms.TextBox();
            this.labelSPNorthing = new System.Windows.Forms.Label();
            this.labelSPX = new System.Windows.Forms.Label();
            this.labelSPY = new System.Windows.Forms.Label();
            this.labelComboCoordOut = new System.Windows.Forms.Label();
            this.groupBoxCoordSystemControl = new System.Windows.Forms.GroupBox();
            this.comboBoxUnitsOutput = new System.Windows.Forms.ComboBox();
            this.labelComboUnitsOutput = new System.Windows.Forms.Label();
            this.labelComboUnitsInput = new System.Windows.Forms.Label();
            this.comboBoxUnitsInput = new System.Windows.Forms.ComboBox();
            this.labelComboCoordIn = new System.Windows.Forms.Label();
            this.comboBoxCoordSystemOutput = new System.Windows.Forms.ComboBox();
            this.comboBoxCoordSystemInput = new System.Windows.Forms.ComboBox();
            this.groupBoxRounding = new System.Windows.Forms.GroupBox();
            this.numericUpDownRounding = new System.Windows.Forms.NumericUpDown();
            this.labelPrecision = new System.Windows.Forms.Label();
            this.labelRounding = new System.Windows.Forms.Label();
            this.numericUpDownPrecision = new System.Windows.Forms.NumericUpDown();
            this.groupBoxFInput = new System.Windows.Forms.GroupBox();
            this.buttonFBrowse = new System.Windows.Forms.Button();
            this.textBoxFPathDisplay = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonExit = new System.Windows.Forms.Button();
            this.richTextBoxOutput = new System.Windows.Forms.RichTextBox();
            this.buttonRun = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonClear = new System.Windows.Forms.Button();
            this.checkBoxAutoClear = new System.Windows.Forms.CheckBox();
            this.checkBoxVerbose = new System.Windows.Forms.CheckBox();
            this.checkBoxWesting = new System.Windows.Forms.CheckBox();
            this.checkBoxNoids   = new System.Windows.Forms.CheckBox();
            this.checkVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxMode.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.groupBoxSPInput.SuspendLayout();
            this.groupBoxCoordSystemControl.SuspendLayout();
            this.groupBoxRounding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRounding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrecision)).BeginInit();
            this.groupBoxFInput.SuspendLayout();
            this.SuspendLayout();

            // 
            // groupBoxMode
            // 
            this.groupBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)|AnchorStyles.Right)));
            this.groupBoxMode.Controls.Add(this.radioButtonModeFileInput);
            this.groupBoxMode.Controls.Add(this.radioButtonModeSingleInput);
            this.groupBoxMode.Location = new System.Drawing.Point(12, 27);
            this.groupBoxMode.Name = "groupBoxMode";
            this.groupBoxMode.Size = new System.Drawing.Size(469, 78);
            this.groupBoxMode.TabIndex = 0;
            this.groupBoxMode.TabStop = false;
            this.groupBoxMode.Text = "Mode:";
            // 
            // radioButtonModeFileInput
            // 
            this.radioButtonModeFileInput.Location = new System.Drawing.Point(6, 49);
            this.radioButtonModeFileInput.Name = "radioButtonModeFileInput";
            this.radioButtonModeFileInput.Size = new System.Drawing.Size(253, 24);
            this.radioButtonModeFileInput.TabIndex = 1;
            this.radioButtonModeFileInput.TabStop = true;
            this.radioButtonModeFileInput.Text = "Convert a Text File Containing Multiple Points";
            this.radioButtonModeFileInput.UseVisualStyleBackColor = true;
            // 
            // radioButtonModeSingleInput
            // 
            this.radioButtonModeSingleInput.Checked = true;
            this.radioButtonModeSingleInput.Location = new System.Drawing.Point(6, 19);
            this.radioButtonModeSingleInput.Name = "radioButtonModeSingleInput";
            this.radioButtonModeSingleInput.Size = new System.Drawing.Size(173, 24);
            this.radioButtonModeSingleInput.TabIndex = 0;
            this.radioButtonModeSingleInput.TabStop = true;
            this.radioButtonModeSingleInput.Text = "Convert a Single Point";
            this.radioButtonModeSingleInput.UseVisualStyleBackColor = true;
            this.radioButtonModeSingleInput.CheckedChanged += new System.EventHandler(this.radioButtonModeSingleInput_CheckedChanged);
            // 
            // menuStrip
            //
            this.menuStrip.Items.AddRange(new ToolStripItem[]{helpToolStripMenuItem});
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]{aboutToolStripMenuItem, checkVersionToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(493, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "Menu";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItemClick);
            // 
            // groupBoxSPInput
            // 
            this.groupBoxSPInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)|AnchorStyles.Right)));
            this.groupBoxSPInput.Controls.Add(this.labelSPEW);
            this.groupBoxSPInput.Controls.Add(this.textBoxSPX);
            this.groupBoxSPInput.Controls.Add(this.textBoxSPY);
            this.groupBoxSPInput.Controls.Add(this.labelSPNorthing);
            this.groupBoxSPInput.Controls.Add(this.labelSPX);
            this.groupBoxSPInput.Controls.Add(this.labelSPY);
            this.groupBoxSPInput.Location = new System.Drawing.Point(12, 299);
            this.groupBoxSPInput.Name = "groupBoxSPInput";
            this.groupBoxSPInput.Size = new System.Drawing.Size(469, 52);
            this.groupBoxSPInput.TabIndex = 3;
            this.groupBoxSPInput.TabStop = false;
            this.groupBoxSPInput.Text = "Coordinate Input:";
            // 
            // labelSPEW
            // 
            this.labelSPEW.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelSPEW.Location = new System.Drawing.Point(442, 22);
            this.labelSPEW.Name = "labelSPEW";
            this.labelSPEW.Size = new System.Drawing.Size(15, 23);
            this.labelSPEW.TabIndex = 10;
            this.labelSPEW.Text = "W";
            // 
            // textBoxSPX
            // 
            this.textBoxSPX.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.textBoxSPX.Location = new System.Drawing.Point(286, 19);
            this.textBoxSPX.Name = "textBoxSPX";
            this.textBoxSPX.Size = new System.Drawing.Size(150, 20);
            this.textBoxSPX.TabIndex = 9;
            this.textBoxSPX.TextChanged += new System.EventHandler(this.TextBoxSPXTextChanged);
            // 
            // textBoxSPY
            // 
            this.textBoxSPY.Location = new System.Drawing.Point(43, 19);
            this.textBoxSPY.Name = "textBoxSPY";
            this.textBoxSPY.Size = new System.Drawing.Size(150, 20);
            this.textBoxSPY.TabIndex = 8;
            this.textBoxSPY.TextChanged += new System.EventHandler(this.TextBoxSPYTextChanged);
            // 
            // labelSPNorthing
            // 
            this.labelSPNorthing.Location = new System.Drawing.Point(199, 22);
            this.labelSPNorthing.Name = "labelSPNorthing";
            this.labelSPNorthing.Size = new System.Drawing.Size(15, 23);
            this.labelSPNorthing.TabIndex = 6;
            this.labelSPNorthing.Text = "N";
            // 
            // labelSPX
            // 
            this.labelSPX.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelSPX.Location = new System.Drawing.Point(250, 22);
            this.labelSPX.Name = "labelSPX";
            this.labelSPX.Size = new System.Drawing.Size(30, 23);
            this.labelSPX.TabIndex = 1;
            this.labelSPX.Text = "X:";
            // 
            // labelSPY
            // 
            this.labelSPY.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)|AnchorStyles.Right)));
            this.labelSPY.Location = new System.Drawing.Point(6, 22);
            this.labelSPY.Name = "labelSPY";
            this.labelSPY.Size = new System.Drawing.Size(30, 23);
            this.labelSPY.TabIndex = 0;
            this.labelSPY.Text = "Y:";
            // 
            // labelComboCoordOut
            // 
            this.labelComboCoordOut.Location = new System.Drawing.Point(6, 76);
            this.labelComboCoordOut.Name = "labelComboCoordOut";
            this.labelComboCoordOut.Size = new System.Drawing.Size(192, 16);
            this.labelComboCoordOut.TabIndex = 3;
            this.labelComboCoordOut.Text = "Coordinate System of Output Point(s):";
            // 
            // groupBoxCoordSystemControl
            // 
            this.groupBoxCoordSystemControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)|AnchorStyles.Right)));
            this.groupBoxCoordSystemControl.Controls.Add(this.comboBoxUnitsOutput);
            this.groupBoxCoordSystemControl.Controls.Add(this.labelComboUnitsOutput);
            this.groupBoxCoordSystemControl.Controls.Add(this.labelComboUnitsInput);
            this.groupBoxCoordSystemControl.Controls.Add(this.labelComboCoordOut);
            this.groupBoxCoordSystemControl.Controls.Add(this.comboBoxUnitsInput);
            this.groupBoxCoordSystemControl.Controls.Add(this.labelComboCoordIn);
            this.groupBoxCoordSystemControl.Controls.Add(this.comboBoxCoordSystemOutput);
            this.groupBoxCoordSystemControl.Controls.Add(this.comboBoxCoordSystemInput);
            this.groupBoxCoordSystemControl.Location = new System.Drawing.Point(12, 111);
            this.groupBoxCoordSystemControl.Name = "groupBoxCoordSystemControl";
            this.groupBoxCoordSystemControl.Size = new System.Drawing.Size(469, 134);
            this.groupBoxCoordSystemControl.TabIndex = 4;
            this.groupBoxCoordSystemControl.TabStop = false;
            this.groupBoxCoordSystemControl.Text = "Coordinate System Control:";
            // 
            // comboBoxUnitsOutput
            // 
            this.comboBoxUnitsOutput.Anchor = ((AnchorStyles)(((AnchorStyles.Top|AnchorStyles.Left)|AnchorStyles.Right)));
            this.comboBoxUnitsOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitsOutput.Enabled = false;
            this.comboBoxUnitsOutput.FormattingEnabled = true;
            this.comboBoxUnitsOutput.Items.AddRange(new object[] { "Latitude/Longitude", "Meters", "International Feet", "US Survey Feet", "All"});
            this.comboBoxUnitsOutput.Location = new System.Drawing.Point(327, 100);
            this.comboBoxUnitsOutput.Name = "comboBoxUnitsOutput";
            this.comboBoxUnitsOutput.Size = new System.Drawing.Size(130, 21);
            this.comboBoxUnitsOutput.TabIndex = 7;
            // 
            // labelComboUnitsOutput
            // 
            this.labelComboUnitsOutput.Location = new System.Drawing.Point(286, 100);
            this.labelComboUnitsOutput.Name = "labelComboUnitsOutput";
            this.labelComboUnitsOutput.Size = new System.Drawing.Size(35, 16);
            this.labelComboUnitsOutput.TabIndex = 6;
            this.labelComboUnitsOutput.Text = "Units:";
            // 
            // labelComboUnitsInput
            // 
            this.labelComboUnitsInput.Location = new System.Drawing.Point(286, 49);
            this.labelComboUnitsInput.Name = "labelComboUnitsInput";
            this.labelComboUnitsInput.Size = new System.Drawing.Size(35, 16);
            this.labelComboUnitsInput.TabIndex = 4;
            this.labelComboUnitsInput.Text = "Units:";
            // 
            // comboBoxUnitsInput
            // 
            this.comboBoxUnitsInput.Anchor = ((AnchorStyles)(((AnchorStyles.Top|AnchorStyles.Left)|AnchorStyles.Right)));
            this.comboBoxUnitsInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitsInput.Enabled = false;
            this.comboBoxUnitsInput.FormattingEnabled = true;
            this.comboBoxUnitsInput.Items.AddRange(new object[] { "Latitude/Longitude", "Meters", "International Feet", "US Survey Feet"});
            this.comboBoxUnitsInput.Location = new System.Drawing.Point(327, 46);
            this.comboBoxUnitsInput.Name = "comboBoxUnitsInput";
            this.comboBoxUnitsInput.Size = new System.Drawing.Size(130, 21);
            this.comboBoxUnitsInput.TabIndex = 5;
            // 
            // labelComboCoordIn
            // 
            this.labelComboCoordIn.Location = new System.Drawing.Point(6, 22);
            this.labelComboCoordIn.Name = "labelComboCoordIn";
            this.labelComboCoordIn.Size = new System.Drawing.Size(192, 16);
            this.labelComboCoordIn.TabIndex = 2;
            this.labelComboCoordIn.Text = "Coordinate System of Input Point(s):";
            // 
            // comboBoxCoordSystemOutput
            // 
            this.comboBoxCoordSystemOutput.Anchor = ((AnchorStyles)(((AnchorStyles.Top|AnchorStyles.Left)|AnchorStyles.Right)));
            this.comboBoxCoordSystemOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCoordSystemOutput.FormattingEnabled = true;

            // Check existence of ILCAT script and ask it for the list of coordinate systems
            string[] coordSystems;

            if (File.Exists(ILCAT_PATH))
            {
                ProcessStartInfo   info      = new ProcessStartInfo();
                info.FileName              = pythonCmd;
                info.Arguments             = "-u " + ILCAT_PATH + " -l";
                info.RedirectStandardError = true;
                info.UseShellExecute       = false;
                info.RedirectStandardOutput= true;
                info.CreateNoWindow        = true;

                using (var proc = Process.Start(info))
                {
                    using (var procOut = proc.StandardOutput)
                    {
                        Task<string> listing = procOut.ReadToEndAsync();
                        string errOut = proc.StandardError.ReadToEnd();
                        if (errOut != "")
                        {
                            MessageBox.Show(errOut, "ILCAT Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.Shown += new System.EventHandler(this.MainFormCloseOnStart);
                            return;
                        }
                        coordSystems = listing.Result.Trim().Split('\n');
                        for (int i = 0; i < coordSystems.Length; i++) { coordSystems[i] = coordSystems[i].Trim(); }
                    }
                }
            }
            else
            {
                MessageBox.Show("ILCAT script not found in the folder containing this executable. To resolve this issue, please copy the 'ilcat.py' script file that should have accompanied this executable into the folder in which you saved the latter.");
                this.Shown += new System.EventHandler(this.MainFormCloseOnStart);
                return;
            }

            this.comboBoxCoordSystemOutput.Items.AddRange(coordSystems);
            this.comboBoxCoordSystemOutput.Location = new System.Drawing.Point(204, 73);
            this.comboBoxCoordSystemOutput.Name = "comboBoxCoordSystemOutput";
            this.comboBoxCoordSystemOutput.Size = new System.Drawing.Size(253, 21);
            this.comboBoxCoordSystemOutput.TabIndex = 1;
            this.comboBoxCoordSystemOutput.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCoordSystemOutputSelectedIndexChanged);
            // 
            // comboBoxCoordSystemInput
            // 
            this.comboBoxCoordSystemInput.Anchor = ((AnchorStyles)(((AnchorStyles.Top|AnchorStyles.Left)|AnchorStyles.Right)));
            this.comboBoxCoordSystemInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCoordSystemInput.FormattingEnabled = true;
            this.comboBoxCoordSystemInput.Items.AddRange(coordSystems);
            this.comboBoxCoordSystemInput.Location = new System.Drawing.Point(204, 19);
            this.comboBoxCoordSystemInput.Name = "comboBoxCoordSystemInput";
            this.comboBoxCoordSystemInput.Size = new System.Drawing.Size(253, 21);
            this.comboBoxCoordSystemInput.TabIndex = 0;
            this.comboBoxCoordSystemInput.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCoordSystemInputSelectedIndexChanged);
            // 
            // groupBoxRounding
            // 
            this.groupBoxRounding.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)|AnchorStyles.Right)));
            this.groupBoxRounding.Controls.Add(this.numericUpDownRounding);
            this.groupBoxRounding.Controls.Add(this.labelPrecision);
            this.groupBoxRounding.Controls.Add(this.labelRounding);
            this.groupBoxRounding.Controls.Add(this.numericUpDownPrecision);
            this.groupBoxRounding.Location = new System.Drawing.Point(12, 251);
            this.groupBoxRounding.Name = "groupBoxRounding";
            this.groupBoxRounding.Size = new System.Drawing.Size(469, 42);
            this.groupBoxRounding.TabIndex = 5;
            this.groupBoxRounding.TabStop = false;
            this.groupBoxRounding.Text = "Precision and Rounding:";
            // 
            // numericUpDownRounding
            // 
            this.numericUpDownRounding.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.numericUpDownRounding.Location = new System.Drawing.Point(417, 14);
            this.numericUpDownRounding.Maximum = new decimal(new int[] {50, 0, 0, 0});
            this.numericUpDownRounding.Name = "numericUpDownRounding";
            this.numericUpDownRounding.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownRounding.TabIndex = 1;
            this.numericUpDownRounding.Value = new decimal(new int[] {8, 0, 0, 0});
            // 
            // labelPrecision
            // 
            this.labelPrecision.Location = new System.Drawing.Point(6, 16);
            this.labelPrecision.Name = "labelPrecision";
            this.labelPrecision.Size = new System.Drawing.Size(172, 20);
            this.labelPrecision.TabIndex = 2;
            this.labelPrecision.Text = "Decimal Precision for Calculations:";
            // 
            // labelRounding
            // 
            this.labelRounding.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.labelRounding.Location = new System.Drawing.Point(319, 16);
            this.labelRounding.Name = "labelRounding";
            this.labelRounding.Size = new System.Drawing.Size(92, 20);
            this.labelRounding.TabIndex = 3;
            this.labelRounding.Text = "Output Rounding:";
            // 
            // numericUpDownPrecision
            // 
            this.numericUpDownPrecision.Location = new System.Drawing.Point(184, 14);
            this.numericUpDownPrecision.Maximum = new decimal(new int[] {50, 0, 0, 0});
            this.numericUpDownPrecision.Minimum = new decimal(new int[] {15, 0, 0, 0});
            this.numericUpDownPrecision.Name = "numericUpDownPrecision";
            this.numericUpDownPrecision.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownPrecision.TabIndex = 0;
            this.numericUpDownPrecision.Value = new decimal(new int[] {50, 0, 0, 0});
            // 
            // groupBoxFInput
            // 
            this.groupBoxFInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)|AnchorStyles.Right)));
            this.groupBoxFInput.Controls.Add(this.buttonFBrowse);
            this.groupBoxFInput.Controls.Add(this.textBoxFPathDisplay);
            this.groupBoxFInput.Location = new System.Drawing.Point(12, 10050);
            this.groupBoxFInput.Name = "groupBoxFInput";
            this.groupBoxFInput.Size = new System.Drawing.Size(469, 52);
            this.groupBoxFInput.TabIndex = 6;
            this.groupBoxFInput.TabStop = false;
            this.groupBoxFInput.Text = "Point File Input:";
            // 
            // buttonFBrowse
            // 
            this.buttonFBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonFBrowse.Location = new System.Drawing.Point(388, 16);
            this.buttonFBrowse.Name = "buttonFBrowse";
            this.buttonFBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonFBrowse.TabIndex = 1;
            this.buttonFBrowse.Text = "Browse";
            this.buttonFBrowse.UseVisualStyleBackColor = true;
            this.buttonFBrowse.Click += new System.EventHandler(this.ButtonFBrowseClick);
            // 
            // textBoxFPathDisplay
            // 
            this.textBoxFPathDisplay.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)|AnchorStyles.Right)));
            this.textBoxFPathDisplay.Location = new System.Drawing.Point(11, 18);
            this.textBoxFPathDisplay.Name = "textBoxFPathDisplay";
            this.textBoxFPathDisplay.Size = new System.Drawing.Size(371, 20);
            this.textBoxFPathDisplay.TabIndex = 0;
            // 
            // openFileDialog
            //
            this.openFileDialog.InitialDirectory = pathToExe;
            this.openFileDialog.Filter = "All files (*.*)|*.*";
            this.openFileDialog.Title = "Open a Points Text File";
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonExit.Location = new System.Drawing.Point(406, 564);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 7;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.ButtonExitClick);
            // 
            // richTextBoxOutput
            // 
            this.richTextBoxOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)|AnchorStyles.Right)));
            this.richTextBoxOutput.Location = new System.Drawing.Point(12, 412);
            this.richTextBoxOutput.Name = "richTextBoxOutput";
            this.richTextBoxOutput.Size = new System.Drawing.Size(469, 138);
            this.richTextBoxOutput.TabIndex = 8;
            this.richTextBoxOutput.Text = "";
            this.richTextBoxOutput.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RichTextBoxOutputMouseUp);
            // 
            // buttonRun
            // 
            this.buttonRun.Enabled = false;
            this.buttonRun.Location = new System.Drawing.Point(123, 357);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new System.Drawing.Size(75, 23);
            this.buttonRun.TabIndex = 9;
            this.buttonRun.Text = "Run ILCAT";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new System.EventHandler(this.ButtonRunClick);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Enabled = false;
            this.buttonCopy.Location = new System.Drawing.Point(12, 357);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(105, 23);
            this.buttonCopy.TabIndex = 10;
            this.buttonCopy.Text = "Copy Invocation";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.ButtonCopyClick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 396);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "ILCAT Output:";
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonClear.Enabled = false;
            this.buttonClear.Location = new System.Drawing.Point(12, 564);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 12;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.ButtonClearClick);
            // 
            // checkBoxAutoClear
            // 
            this.checkBoxAutoClear.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.checkBoxAutoClear.Checked = true;
            this.checkBoxAutoClear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoClear.Location = new System.Drawing.Point(93, 564);
            this.checkBoxAutoClear.Name = "checkBoxAutoClear";
            this.checkBoxAutoClear.Size = new System.Drawing.Size(104, 24);
            this.checkBoxAutoClear.TabIndex = 13;
            this.checkBoxAutoClear.Text = "Auto-Clear";
            this.checkBoxAutoClear.UseVisualStyleBackColor = true;
            this.checkBoxAutoClear.CheckedChanged += new System.EventHandler(this.CheckBoxAutoClearCheckedChanged);
            // 
            // checkBoxVerbose
            // 
            this.checkBoxVerbose.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.checkBoxVerbose.Location = new System.Drawing.Point(271, 382);
            this.checkBoxVerbose.Name = "checkBoxVerbose";
            this.checkBoxVerbose.Size = new System.Drawing.Size(111, 24);
            this.checkBoxVerbose.TabIndex = 14;
            this.checkBoxVerbose.Text = "Verbose Output";
            this.checkBoxVerbose.UseVisualStyleBackColor = true;
            // 
            // checkBoxWesting
            // 
            this.checkBoxWesting.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.checkBoxWesting.Checked = true;
            this.checkBoxWesting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWesting.Location = new System.Drawing.Point(271, 356);
            this.checkBoxWesting.Name = "checkBoxWesting";
            this.checkBoxWesting.Size = new System.Drawing.Size(210, 24);
            this.checkBoxWesting.TabIndex = 15;
            this.checkBoxWesting.Text = "Positive Westing Decimal Degree I/O";
            this.checkBoxWesting.UseVisualStyleBackColor = true;
            this.checkBoxWesting.CheckedChanged += new System.EventHandler(this.CheckBoxWestingCheckedChanged);
            // 
            // checkBoxNoids
            // 
            this.checkBoxNoids.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.checkBoxNoids.Location = new System.Drawing.Point(390, 382);
            this.checkBoxNoids.Name = "checkBoxNoids";
            this.checkBoxNoids.Size = new System.Drawing.Size(63, 24);
            this.checkBoxNoids.TabIndex = 16;
            this.checkBoxNoids.Text = "No IDs";
            this.checkBoxNoids.UseVisualStyleBackColor = true;
            // 
            // checkVersionToolStripMenuItem
            // 
            this.checkVersionToolStripMenuItem.Name = "checkVersionToolStripMenuItem";
            this.checkVersionToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.checkVersionToolStripMenuItem.Text = "Check ILCAT Script Version";
            this.checkVersionToolStripMenuItem.Click += new System.EventHandler(this.CheckVersionToolStripMenuItemClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 599);
            this.Controls.Add(this.checkBoxWesting);
            this.Controls.Add(this.checkBoxVerbose);
            this.Controls.Add(this.checkBoxNoids);
            this.Controls.Add(this.checkBoxAutoClear);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(this.richTextBoxOutput);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.groupBoxFInput);
            this.Controls.Add(this.groupBoxRounding);
            this.Controls.Add(this.groupBoxSPInput);
            this.Controls.Add(this.groupBoxCoordSystemControl);
            this.Controls.Add(this.groupBoxMode);
            this.Controls.Add(this.menuStrip);
            this.MinimumSize = new System.Drawing.Size(509, 638);
            this.Name = "MainForm";
            this.Text = "IlcatGUI";
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.groupBoxMode.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.groupBoxSPInput.ResumeLayout(false);
            this.groupBoxSPInput.PerformLayout();
            this.groupBoxCoordSystemControl.ResumeLayout(false);
            this.groupBoxRounding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRounding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrecision)).EndInit();
            this.groupBoxFInput.ResumeLayout(false);
            this.groupBoxFInput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            syncContext = SynchronizationContext.Current;
        }

        #endregion

        private MenuStrip menuStrip;
        private CheckBox checkBoxWesting;
        private CheckBox checkBoxVerbose;
        private CheckBox checkBoxAutoClear;
        private CheckBox checkBoxNoids;
        private ToolStripMenuItem checkVersionToolStripMenuItem;
        private Label labelSPEW;
        private Button buttonClear;
        private Label label1;
        private Button buttonCopy;
        private Button buttonRun;
        private TextBox textBoxSPY;
        private TextBox textBoxSPX;
        private RichTextBox richTextBoxOutput;
        private Button buttonExit;
        private ToolStripMenuItem helpToolStripMenuItem;
        private TextBox textBoxFPathDisplay;
        private Button buttonFBrowse;
        private OpenFileDialog openFileDialog;
        private GroupBox groupBoxFInput;
        private Label labelSPNorthing;
        private Label labelSPY;
        private Label labelSPX;
        private NumericUpDown numericUpDownPrecision;
        private Label labelRounding;
        private Label labelPrecision;
        private NumericUpDown numericUpDownRounding;
        private GroupBox groupBoxRounding;
        private Label labelComboUnitsOutput;
        private ComboBox comboBoxUnitsOutput;
        private ComboBox comboBoxUnitsInput;
        private Label labelComboCoordIn;
        private Label labelComboCoordOut;
        private Label labelComboUnitsInput;
        private ComboBox comboBoxCoordSystemInput;
        private ComboBox comboBoxCoordSystemOutput;
        private GroupBox groupBoxCoordSystemControl;
        private GroupBox groupBoxSPInput;
        private ToolStripMenuItem aboutToolStripMenuItem;

        // My declarations

        private RadioButton radioButtonModeSingleInput;
        private RadioButton radioButtonModeFileInput;
        private GroupBox groupBoxMode;

    }
}
