/*
 * Lays out the design window and sends every value edit through one shared pair of Enter/Leave
 * handlers. Bind links each box to its LFGlobals wrapper and stores a BoxRule in the control's
 * Tag; valueBox_Leave reads that rule to check, restore, reformat, read and revalidate. The chart
 * buttons share ShowChart, which flags a range of chartArrayShow slots, recomputes, and opens a
 * chart only when the calculation succeeds. The menu items pass this form's file dialogs to
 * Methods for the open, save and export work.
 */
using System;
using System.Windows.Forms;

using LoopFilterTool.Classes;


namespace LoopFilterTool.Forms
{
	/// <summary>
	/// The main window. Its constructor binds every value of LFGlobals.Instance to one of its
	/// controls, installs the Calculate and Phase Noise hooks, and then loads the start-up design
	/// into those controls.
	/// </summary>
	public class mainForm : System.Windows.Forms.Form
	{
		internal MenuStrip main_MenuStrip;
		internal ToolStripMenuItem file_MenuItem;
		internal ToolStripMenuItem open_MenuItem;
		internal ToolStripMenuItem save_MenuItem;
		internal ToolStripMenuItem saveAs_MenuItem;
		internal ToolStripMenuItem exportGraph_MenuItem;
		internal ToolStripMenuItem exit_MenuItem;
		internal ToolStripMenuItem options_MenuItem;
		internal ToolStripMenuItem graphLimits_MenuItem;
		internal ToolStripMenuItem help_MenuItem;
		internal ToolStripMenuItem about_MenuItem;
		internal GroupBox frequency_GroupBox;
		internal GroupBox loop_GroupBox;
		internal GroupBox components_GroupBox;
		/// <summary>
		/// Box names are the ones Methods.GuiValidateTextBoxes switches on.
		/// </summary>
		internal TextBox refFreq_TextBox;
		internal TextBox r_TextBox;
		internal TextBox n_TextBox;
		internal TextBox p_TextBox;
		internal TextBox m_TextBox;
		internal TextBox pFDFreq_TextBox;
		internal TextBox vCOFreq_TextBox;
		internal TextBox outFreq_TextBox;
		internal ComboBox cPCurrent_ComboBox;
		internal TextBox currentCPMargin_TextBox;
		internal TextBox kVCO_TextBox;
		internal TextBox kVCOMargin_TextBox;
		internal TextBox loopBW_TextBox;
		internal TextBox phaseMargin_TextBox;
		internal TextBox gamma_TextBox;
		internal TextBox t3T1_TextBox;
		internal TextBox thirdOrderPole_TextBox;
		internal TextBox pFDSpurAtten_TextBox;
		internal TextBox ao_TextBox;
		internal TextBox c1_TextBox;
		internal TextBox c1Tol_TextBox;
		internal TextBox r2_TextBox;
		internal TextBox r2Tol_TextBox;
		internal TextBox c2_TextBox;
		internal TextBox c2Tol_TextBox;
		internal ComboBox r3_ComboBox;
		internal TextBox r3Tol_TextBox;
		internal ComboBox c3_ComboBox;
		internal TextBox c3Tol_TextBox;
		internal CheckBox standardValues_CheckBox;
		internal CheckBox loaded3Curve_CheckBox;
		internal RadioButton passive_RadioButton;
		internal RadioButton active_RadioButton;
		internal PictureBox schematic_PictureBox;
		internal Button calculate_Button;
		internal Button suggest_Button;
		internal Button filterTransfer_Button;
		internal Button closedLoop_Button;
		internal Button phaseMarginChart_Button;
		internal Button phaseNoise_Button;
		internal Button openLoop_Button;
		internal OpenFileDialog openFileDialog;
		internal SaveFileDialog saveFileDialog;
		/// <summary>
		/// Created once in InitializeComponent and kept; the constructor binds its two boxes, and
		/// the menu item shows it modally.
		/// </summary>
		internal graphLimitsForm graphLimits;

		/// <summary>
		/// What leaving a value box does: the check its text must pass, the wrapper calls that put
		/// back the last good value and that read the new one, whether it is a tolerance, and the
		/// name that GuiValidateTextBoxes switches on.
		/// </summary>
		private class BoxRule
		{
			/// <summary>
			/// Runs on the raw typed text before anything is changed.
			/// </summary>
			public Func<string, bool> Check;
			/// <summary>
			/// The wrapper's CheckValue, called only when Check fails.
			/// </summary>
			public Action Restore;
			/// <summary>
			/// Reads value.Value; valueBox_Leave discards the result.
			/// </summary>
			public Func<double> Read;
			/// <summary>
			/// Passed to AdjustNumericFormat; true only for the tolerance and margin boxes.
			/// </summary>
			public bool IsTolerance;
			/// <summary>
			/// Equals box.Name except for R3 and C3, whose combo boxes validate under "r3_TextBox"
			/// and "c3_TextBox".
			/// </summary>
			public string ValidateName;
		}

		/// <summary>
		/// Text of the value box when it got the focus; leaving it unchanged does nothing.
		/// </summary>
		private string enteredText;

		public mainForm()
		{
			// Must run first: Bind reads box.Name and graphLimits' boxes, all created here, so a
			// null control would throw.
			InitializeComponent();

			LFGlobals lib = LFGlobals.Instance;
			// The two-argument overload (MetricDouble) always uses CheckNumericPrefixValue and is
			// never a tolerance; the four-argument one takes its check, and tolerance boxes use
			// the signed integer check.
			Bind(refFreq_TextBox, lib.InHertz);
			Bind(r_TextBox, lib.RValue, Methods.CheckNumericIntegerValue, false);
			Bind(n_TextBox, lib.NValue, Methods.CheckNumericIntegerValue, false);
			Bind(p_TextBox, lib.PValue, Methods.CheckNumericIntegerValue, false);
			Bind(m_TextBox, lib.MValue, Methods.CheckNumericIntegerValue, false);
			Bind(pFDFreq_TextBox, lib.PFDFrequency);
			Bind(vCOFreq_TextBox, lib.VCOFrequency);
			Bind(outFreq_TextBox, lib.OutHertz);
			Bind(cPCurrent_ComboBox, lib.CPCurrent, "cPCurrent_ComboBox");
			Bind(currentCPMargin_TextBox, lib.CPCurrentTolerance, Methods.CheckSignedNumericIntegerValue, true);
			Bind(kVCO_TextBox, lib.Kvco);
			Bind(kVCOMargin_TextBox, lib.KvcoTolerance, Methods.CheckSignedNumericIntegerValue, true);
			Bind(loopBW_TextBox, lib.LoopBandwidth);
			Bind(phaseMargin_TextBox, lib.PhaseMargin, Methods.CheckNumericValue, false);
			Bind(gamma_TextBox, lib.GammaOptimizationParam);
			Bind(t3T1_TextBox, lib.T3toT1, Methods.CheckNumericValue, false);
			Bind(thirdOrderPole_TextBox, lib.ThirdOrderPole);
			Bind(pFDSpurAtten_TextBox, lib.PFDSpurAtten);
			Bind(ao_TextBox, lib.AoValue);
			Bind(c1_TextBox, lib.C1Value);
			Bind(c1Tol_TextBox, lib.C1Tolerance, Methods.CheckSignedNumericIntegerValue, true);
			Bind(r2_TextBox, lib.R2Value);
			Bind(r2Tol_TextBox, lib.R2Tolerance, Methods.CheckSignedNumericIntegerValue, true);
			Bind(c2_TextBox, lib.C2Value);
			Bind(c2Tol_TextBox, lib.C2Tolerance, Methods.CheckSignedNumericIntegerValue, true);
			Bind(r3_ComboBox, lib.R3Value, "r3_TextBox");
			Bind(r3Tol_TextBox, lib.R3Tolerance, Methods.CheckSignedNumericIntegerValue, true);
			Bind(c3_ComboBox, lib.C3Value, "c3_TextBox");
			Bind(c3Tol_TextBox, lib.C3Tolerance, Methods.CheckSignedNumericIntegerValue, true);
			// These boxes belong to the graph limits dialog, but their Leave handlers are this
			// form's, so the same rules apply there.
			Bind(graphLimits.startFreq_TextBox, lib.FrequencyStart);
			Bind(graphLimits.stopFreq_TextBox, lib.FrequencyStop);
			// These controls are handed over directly and get no BoxRule.
			lib.StandardValuesBox = standardValues_CheckBox;
			lib.Loaded3CurveBox = loaded3Curve_CheckBox;
			lib.ExportGraphItem = exportGraph_MenuItem;
			lib.GraphLimitsItem = graphLimits_MenuItem;
			// The lambda reads active_RadioButton when Calculate is clicked, not now; -1 stands
			// where ShowChart passes a chart function number.
			lib.OnApply = () => Methods.Calculate_LoopBW_PhaseMargin(active_RadioButton.Checked, -1);
			// Phase noise draws functions 3 to 8 together, so six slots are flagged, and the chart
			// is titled after heading 3.
			lib.RunPhaseNoise = () => ShowChart(3, 8, "lin", "dB");

			// The path is StartupPath joined with a literal backslash; loading and CheckAll come
			// after all bindings and hooks are set.
			Methods.OpenSpecificFile(Application.StartupPath + @"\Resources\ini_.tps");
			lib.CheckAll();
		}

		private void Bind(TextBox box, MetricDouble value)
		{
			value.FormBox = box;
			AddRule(box, Methods.CheckNumericPrefixValue, value.CheckValue, () => value.Value, false, box.Name);
		}

		private void Bind(TextBox box, TextBoxDouble value, Func<string, bool> check, bool isTolerance)
		{
			value.FormBox = box;
			AddRule(box, check, value.CheckValue, () => value.Value, isTolerance, box.Name);
		}

		private void Bind(ComboBox box, ComboBoxMetricDouble value, string validateName)
		{
			value.FormComboBox = box;
			AddRule(box, Methods.CheckNumericPrefixValue, value.CheckValue, () => value.Value, false, validateName);
		}

		/// <summary>
		/// valueBox_Leave casts Tag to BoxRule, so a bound control's Tag must not be used for
		/// anything else.
		/// </summary>
		private void AddRule(Control box, Func<string, bool> check, Action restore, Func<double> read, bool isTolerance, string validateName)
		{
			box.Tag = new BoxRule { Check = check, Restore = restore, Read = read, IsTolerance = isTolerance, ValidateName = validateName };
			box.Enter += new EventHandler(this.valueBox_Enter);
			box.Leave += new EventHandler(this.valueBox_Leave);
		}

		/// <summary>
		/// Places a caption and its box on a group box, and a tolerance box (in %) after it when
		/// one is given.
		/// </summary>
		private static void AddRow(Control parent, string caption, Control box, Control toleranceBox, int y)
		{
			Label label = new Label();
			label.AutoSize = true;
			// The label sits 3 px below the box's top edge.
			label.Location = new System.Drawing.Point(8, y + 3);
			label.Text = caption;
			parent.Controls.Add(label);
			box.Location = new System.Drawing.Point(125, y);
			box.Size = new System.Drawing.Size(90, 20);
			parent.Controls.Add(box);
			if (toleranceBox != null) {
				Label toleranceLabel = new Label();
				toleranceLabel.AutoSize = true;
				toleranceLabel.Location = new System.Drawing.Point(220, y + 3);
				toleranceLabel.Text = "Tol %";
				parent.Controls.Add(toleranceLabel);
				// The tolerance column starts at x 258, right of the 90 px value box that ends at
				// 215.
				toleranceBox.Location = new System.Drawing.Point(258, y);
				toleranceBox.Size = new System.Drawing.Size(40, 20);
				parent.Controls.Add(toleranceBox);
			}
		}

		/// <summary>
		/// Every button is 150 by 25 and has its Click handler attached here.
		/// </summary>
		private static Button NewButton(string text, int x, int y, EventHandler click)
		{
			Button button = new Button();
			button.Location = new System.Drawing.Point(x, y);
			button.Size = new System.Drawing.Size(150, 25);
			button.Text = text;
			button.Click += click;
			return button;
		}

		/// <summary>
		/// The Name set on each box matters: Bind passes box.Name to GuiValidateTextBoxes as the
		/// name to switch on.
		/// </summary>
		private void InitializeComponent()
		{
			this.main_MenuStrip = new System.Windows.Forms.MenuStrip();
			this.open_MenuItem = new ToolStripMenuItem("Open...", null, new EventHandler(this.open_MenuItem_Click));
			this.save_MenuItem = new ToolStripMenuItem("Save", null, new EventHandler(this.save_MenuItem_Click));
			this.saveAs_MenuItem = new ToolStripMenuItem("Save As...", null, new EventHandler(this.saveAs_MenuItem_Click));
			this.exportGraph_MenuItem = new ToolStripMenuItem("Export Graph Data to CSV...", null, new EventHandler(this.exportGraph_MenuItem_Click));
			this.exit_MenuItem = new ToolStripMenuItem("Exit", null, new EventHandler(this.exit_MenuItem_Click));
			this.file_MenuItem = new ToolStripMenuItem("File", null, this.open_MenuItem, this.save_MenuItem, this.saveAs_MenuItem, this.exportGraph_MenuItem, this.exit_MenuItem);
			this.graphLimits_MenuItem = new ToolStripMenuItem("Graph Limits...", null, new EventHandler(this.graphLimits_MenuItem_Click));
			this.options_MenuItem = new ToolStripMenuItem("Options", null, this.graphLimits_MenuItem);
			this.about_MenuItem = new ToolStripMenuItem("About", null, new EventHandler(this.about_MenuItem_Click));
			this.help_MenuItem = new ToolStripMenuItem("Help", null, this.about_MenuItem);
			this.frequency_GroupBox = new System.Windows.Forms.GroupBox();
			this.loop_GroupBox = new System.Windows.Forms.GroupBox();
			this.components_GroupBox = new System.Windows.Forms.GroupBox();
			this.refFreq_TextBox = new System.Windows.Forms.TextBox { Name = "refFreq_TextBox" };
			this.r_TextBox = new System.Windows.Forms.TextBox { Name = "r_TextBox" };
			this.n_TextBox = new System.Windows.Forms.TextBox { Name = "n_TextBox" };
			this.p_TextBox = new System.Windows.Forms.TextBox { Name = "p_TextBox" };
			this.m_TextBox = new System.Windows.Forms.TextBox { Name = "m_TextBox" };
			this.pFDFreq_TextBox = new System.Windows.Forms.TextBox { Name = "pFDFreq_TextBox" };
			this.vCOFreq_TextBox = new System.Windows.Forms.TextBox { Name = "vCOFreq_TextBox" };
			this.outFreq_TextBox = new System.Windows.Forms.TextBox { Name = "outFreq_TextBox" };
			this.cPCurrent_ComboBox = new System.Windows.Forms.ComboBox { Name = "cPCurrent_ComboBox" };
			this.currentCPMargin_TextBox = new System.Windows.Forms.TextBox { Name = "currentCPMargin_TextBox" };
			this.kVCO_TextBox = new System.Windows.Forms.TextBox { Name = "kVCO_TextBox" };
			this.kVCOMargin_TextBox = new System.Windows.Forms.TextBox { Name = "kVCOMargin_TextBox" };
			this.loopBW_TextBox = new System.Windows.Forms.TextBox { Name = "loopBW_TextBox" };
			this.phaseMargin_TextBox = new System.Windows.Forms.TextBox { Name = "phaseMargin_TextBox" };
			this.gamma_TextBox = new System.Windows.Forms.TextBox { Name = "gamma_TextBox" };
			this.t3T1_TextBox = new System.Windows.Forms.TextBox { Name = "t3T1_TextBox" };
			this.thirdOrderPole_TextBox = new System.Windows.Forms.TextBox { Name = "thirdOrderPole_TextBox" };
			this.pFDSpurAtten_TextBox = new System.Windows.Forms.TextBox { Name = "pFDSpurAtten_TextBox" };
			this.ao_TextBox = new System.Windows.Forms.TextBox { Name = "ao_TextBox" };
			this.c1_TextBox = new System.Windows.Forms.TextBox { Name = "c1_TextBox" };
			this.c1Tol_TextBox = new System.Windows.Forms.TextBox { Name = "c1Tol_TextBox" };
			this.r2_TextBox = new System.Windows.Forms.TextBox { Name = "r2_TextBox" };
			this.r2Tol_TextBox = new System.Windows.Forms.TextBox { Name = "r2Tol_TextBox" };
			this.c2_TextBox = new System.Windows.Forms.TextBox { Name = "c2_TextBox" };
			this.c2Tol_TextBox = new System.Windows.Forms.TextBox { Name = "c2Tol_TextBox" };
			this.r3_ComboBox = new System.Windows.Forms.ComboBox { Name = "r3_ComboBox" };
			this.r3Tol_TextBox = new System.Windows.Forms.TextBox { Name = "r3Tol_TextBox" };
			this.c3_ComboBox = new System.Windows.Forms.ComboBox { Name = "c3_ComboBox" };
			this.c3Tol_TextBox = new System.Windows.Forms.TextBox { Name = "c3Tol_TextBox" };
			this.standardValues_CheckBox = new System.Windows.Forms.CheckBox { Name = "standardValues_CheckBox" };
			this.loaded3Curve_CheckBox = new System.Windows.Forms.CheckBox { Name = "loaded3Curve_CheckBox" };
			this.passive_RadioButton = new System.Windows.Forms.RadioButton();
			this.active_RadioButton = new System.Windows.Forms.RadioButton();
			this.schematic_PictureBox = new System.Windows.Forms.PictureBox();
			this.calculate_Button = NewButton("Calculate", 320, 345, new EventHandler(this.calculate_Button_Click));
			this.suggest_Button = NewButton("Suggest Values", 320, 375, new EventHandler(this.suggest_Button_Click));
			this.filterTransfer_Button = NewButton("Filter Transfer", 490, 345, new EventHandler(this.filterTransfer_Button_Click));
			this.closedLoop_Button = NewButton("Closed Loop Response", 490, 375, new EventHandler(this.closedLoop_Button_Click));
			this.phaseMarginChart_Button = NewButton("Phase Margin", 490, 405, new EventHandler(this.phaseMarginChart_Button_Click));
			this.phaseNoise_Button = NewButton("Phase Noise", 490, 435, new EventHandler(this.phaseNoise_Button_Click));
			this.openLoop_Button = NewButton("Open Loop Response", 490, 465, new EventHandler(this.openLoop_Button_Click));
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.graphLimits = new graphLimitsForm();
			this.SuspendLayout();
			//
			//main_MenuStrip
			//
			this.main_MenuStrip.Items.AddRange(new ToolStripItem[] { this.file_MenuItem, this.options_MenuItem, this.help_MenuItem });
			this.main_MenuStrip.Name = "main_MenuStrip";
			this.exportGraph_MenuItem.Enabled = false;
			//
			//frequency_GroupBox
			//
			this.frequency_GroupBox.Location = new System.Drawing.Point(12, 30);
			this.frequency_GroupBox.Size = new System.Drawing.Size(230, 300);
			this.frequency_GroupBox.Text = "Frequency Plan";
			AddRow(this.frequency_GroupBox, "Reference (Hz)", this.refFreq_TextBox, null, 20);
			AddRow(this.frequency_GroupBox, "R Divider", this.r_TextBox, null, 50);
			AddRow(this.frequency_GroupBox, "N Divider", this.n_TextBox, null, 80);
			AddRow(this.frequency_GroupBox, "P Divider", this.p_TextBox, null, 110);
			AddRow(this.frequency_GroupBox, "M Divider", this.m_TextBox, null, 140);
			AddRow(this.frequency_GroupBox, "PFD (Hz)", this.pFDFreq_TextBox, null, 170);
			AddRow(this.frequency_GroupBox, "VCO (Hz)", this.vCOFreq_TextBox, null, 200);
			AddRow(this.frequency_GroupBox, "Output (Hz)", this.outFreq_TextBox, null, 230);
			//
			//loop_GroupBox
			//
			this.loop_GroupBox.Location = new System.Drawing.Point(250, 30);
			this.loop_GroupBox.Size = new System.Drawing.Size(310, 300);
			this.loop_GroupBox.Text = "Loop";
			AddRow(this.loop_GroupBox, "CP Current (A)", this.cPCurrent_ComboBox, this.currentCPMargin_TextBox, 20);
			AddRow(this.loop_GroupBox, "Kvco (Hz/V)", this.kVCO_TextBox, this.kVCOMargin_TextBox, 50);
			AddRow(this.loop_GroupBox, "Loop Bandwidth (Hz)", this.loopBW_TextBox, null, 80);
			AddRow(this.loop_GroupBox, "Phase Margin (deg)", this.phaseMargin_TextBox, null, 110);
			AddRow(this.loop_GroupBox, "Gamma", this.gamma_TextBox, null, 140);
			AddRow(this.loop_GroupBox, "T3/T1 (%)", this.t3T1_TextBox, null, 170);
			AddRow(this.loop_GroupBox, "3rd Order Pole (Hz)", this.thirdOrderPole_TextBox, null, 200);
			AddRow(this.loop_GroupBox, "PFD Spur Atten (dB)", this.pFDSpurAtten_TextBox, null, 230);
			AddRow(this.loop_GroupBox, "Ao", this.ao_TextBox, null, 260);
			//
			//components_GroupBox
			//
			this.components_GroupBox.Location = new System.Drawing.Point(568, 30);
			this.components_GroupBox.Size = new System.Drawing.Size(310, 300);
			this.components_GroupBox.Text = "Components";
			AddRow(this.components_GroupBox, "C1 (F)", this.c1_TextBox, this.c1Tol_TextBox, 20);
			AddRow(this.components_GroupBox, "R2 (Ohm)", this.r2_TextBox, this.r2Tol_TextBox, 50);
			AddRow(this.components_GroupBox, "C2 (F)", this.c2_TextBox, this.c2Tol_TextBox, 80);
			AddRow(this.components_GroupBox, "R3 (Ohm)", this.r3_ComboBox, this.r3Tol_TextBox, 110);
			AddRow(this.components_GroupBox, "C3 (F)", this.c3_ComboBox, this.c3Tol_TextBox, 140);
			this.r3_ComboBox.Items.AddRange(new object[] { "10", "30", "60", "100", "530", "1.05k", "2.08k", "4.01k" });
			this.c3_ComboBox.Items.AddRange(new object[] { "35p", "112.5p", "177.5p", "242.5p", "310p", "377.5p", "445p", "562.5p" });
			this.standardValues_CheckBox.AutoSize = true;
			this.standardValues_CheckBox.Location = new System.Drawing.Point(8, 175);
			this.standardValues_CheckBox.Text = "Use standard values";
			this.components_GroupBox.Controls.Add(this.standardValues_CheckBox);
			this.loaded3Curve_CheckBox.AutoSize = true;
			this.loaded3Curve_CheckBox.Location = new System.Drawing.Point(8, 200);
			this.loaded3Curve_CheckBox.Text = "Show imported 3rd curve";
			this.components_GroupBox.Controls.Add(this.loaded3Curve_CheckBox);
			//
			//passive_RadioButton
			//
			this.passive_RadioButton.AutoSize = true;
			this.passive_RadioButton.Checked = true;
			this.passive_RadioButton.Location = new System.Drawing.Point(320, 410);
			this.passive_RadioButton.Name = "passive_RadioButton";
			this.passive_RadioButton.Text = "Passive";
			this.passive_RadioButton.CheckedChanged += new EventHandler(this.filterType_RadioButton_CheckedChanged);
			//
			//active_RadioButton
			//
			this.active_RadioButton.AutoSize = true;
			this.active_RadioButton.Location = new System.Drawing.Point(320, 435);
			this.active_RadioButton.Name = "active_RadioButton";
			this.active_RadioButton.Text = "Active";
			//
			//schematic_PictureBox
			//
			this.schematic_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.schematic_PictureBox.Image = Properties.Resources.Schematic_Passive;
			this.schematic_PictureBox.Location = new System.Drawing.Point(12, 340);
			this.schematic_PictureBox.Name = "schematic_PictureBox";
			this.schematic_PictureBox.Size = new System.Drawing.Size(290, 150);
			this.schematic_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			//
			//mainForm
			//
			this.ClientSize = new System.Drawing.Size(890, 500);
			this.Controls.Add(this.frequency_GroupBox);
			this.Controls.Add(this.loop_GroupBox);
			this.Controls.Add(this.components_GroupBox);
			this.Controls.Add(this.passive_RadioButton);
			this.Controls.Add(this.active_RadioButton);
			this.Controls.Add(this.schematic_PictureBox);
			this.Controls.Add(this.calculate_Button);
			this.Controls.Add(this.suggest_Button);
			this.Controls.Add(this.filterTransfer_Button);
			this.Controls.Add(this.closedLoop_Button);
			this.Controls.Add(this.phaseMarginChart_Button);
			this.Controls.Add(this.phaseNoise_Button);
			this.Controls.Add(this.openLoop_Button);
			this.Controls.Add(this.main_MenuStrip);
			this.MainMenuStrip = this.main_MenuStrip;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Icon = Properties.Resources.Icon;
			this.Name = "mainForm";
			this.Text = Constants.mainTitle;
			this.FormClosing += new FormClosingEventHandler(this.mainForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// One field serves all boxes, because only the focused box can be left next.
		/// </summary>
		private void valueBox_Enter(object sender, EventArgs e)
		{
			enteredText = ((Control)sender).Text;
		}

		/// <summary>
		/// Text that fails the box's check goes back to the last good value. Good text is tidied and
		/// read, the values that depend on it are recomputed, and the design is marked modified
		/// last, because some GuiValidateTextBoxes branches clear that flag.
		/// </summary>
		private void valueBox_Leave(object sender, EventArgs e)
		{
			try {
			Control box = (Control)sender;
			BoxRule rule = (BoxRule)box.Tag;
			// Tabbing through a box without editing it skips reformatting, revalidation and the
			// modified flag.
			if (box.Text == enteredText)
				return;
			if (!rule.Check(box.Text)) {
				rule.Restore();
				return;
			}
			// The text is tidied before it is read, so the wrapper sees the adjusted form.
			box.Text = Methods.AdjustNumericFormat(box.Text, rule.IsTolerance);
			// Reading the value brings the wrapper's cached number, which TextValue and the
			// design file give, in step with the typed text.
			rule.Read();
			Methods.GuiValidateTextBoxes(rule.ValidateName);
			LFGlobals.Instance.Variables.guiModified = true;
			} catch (Exception ex){
				// Any exception is reported and swallowed, so focus still moves on.
				Methods.UnHandleError("valueBox_Leave", ex.ToString());
			}
		}

		private void filterType_RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Only passive_RadioButton has this handler; both buttons sit in the same container
			// and toggle together, so it fires on every switch.
			if (passive_RadioButton.Checked)
				schematic_PictureBox.Image = Properties.Resources.Schematic_Passive;
			else
				schematic_PictureBox.Image = Properties.Resources.Schematic_Active;
		}

		private void calculate_Button_Click(object sender, EventArgs e)
		{
			// The hooks are set in the constructor; the null test guards calls made before that.
			if (LFGlobals.Instance.OnApply != null)
				LFGlobals.Instance.OnApply();
			// The design is marked modified whatever OnApply returns.
			LFGlobals.Instance.Variables.guiModified = true;
		}

		private void suggest_Button_Click(object sender, EventArgs e)
		{
			// The suggestion routine follows the chosen filter type.
			if (active_RadioButton.Checked)
				Methods.SuggestRCs_Active();
			else
				Methods.SuggestRCs_Passive();
			LFGlobals.Instance.Variables.guiModified = true;
		}

		/// <summary>
		/// Gathers the points of functions first to last and opens a chart window of them, titled
		/// after the first. The X axis (frequency) is logarithmic.
		/// </summary>
		private void ShowChart(int first, int last, string scaleTypeY, string units)
		{
			Methods.UnShowAllGraphs();
			// Sets chartArrayShow for every index from first to last inclusive; for example, 3..8
			// sets six slots.
			for (int i = first; i <= last; i++)
				LFGlobals.Instance.Variables.chartArrayShow[i] = true;
			// The chart opens only when the calculation returns true; the X axis is always "log".
			if (Methods.Calculate_LoopBW_PhaseMargin(active_RadioButton.Checked, first))
				Methods.mSChart("log", scaleTypeY, units, Constants.chartArrayY_Heading[first]);
		}

		private void filterTransfer_Button_Click(object sender, EventArgs e)
		{
			// Only the filter transfer chart uses a logarithmic Y axis.
			ShowChart(0, 0, "log", "Magnitude");
		}

		private void closedLoop_Button_Click(object sender, EventArgs e)
		{
			ShowChart(1, 1, "lin", "dB");
		}

		private void phaseMarginChart_Button_Click(object sender, EventArgs e)
		{
			ShowChart(2, 2, "lin", "Degrees");
		}

		private void phaseNoise_Button_Click(object sender, EventArgs e)
		{
			if (LFGlobals.Instance.RunPhaseNoise != null)
				LFGlobals.Instance.RunPhaseNoise();
		}

		private void openLoop_Button_Click(object sender, EventArgs e)
		{
			// Open loop response is function 9, the last index the buttons use.
			ShowChart(9, 9, "lin", "dB");
		}

		private void open_MenuItem_Click(object sender, EventArgs e)
		{
			Methods.OpenFile(openFileDialog, saveFileDialog);
			// CheckAll runs after opening, as it does after the start-up load.
			LFGlobals.Instance.CheckAll();
		}

		private void save_MenuItem_Click(object sender, EventArgs e)
		{
			// Passes false for plain Save; Save As and the curve dialog pass true.
			Methods.SaveFile(openFileDialog, saveFileDialog, false);
		}

		private void saveAs_MenuItem_Click(object sender, EventArgs e)
		{
			Methods.SaveFile(openFileDialog, saveFileDialog, true);
		}

		private void exportGraph_MenuItem_Click(object sender, EventArgs e)
		{
			Methods.ExportChartArray(saveFileDialog);
		}

		private void exit_MenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void graphLimits_MenuItem_Click(object sender, EventArgs e)
		{
			// The kept dialog is shown modally, so closing it leaves its boxes and their values in
			// place.
			graphLimits.ShowDialog(this);
		}

		private void about_MenuItem_Click(object sender, EventArgs e)
		{
			LFGlobals.Instance.AboutBox.ShowDialog(this);
		}

		private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The closing event is never cancelled here.
			Methods.GuiFileModifiedUpdate();
		}
	}
}
