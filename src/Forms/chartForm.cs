/*
 * Displays one chart window of curves kept in the shared LFGlobals arrays, with a legend for the
 * actual curves, a legend for a stored background copy, a cursor readout, and buttons to store,
 * toggle, print or export curves. A legend label's text picks a function number 0-9, which is at
 * once the array column, the actual series position and, plus 10, the background series position;
 * series 20 is a separate dashed curve. Cursor moves run from the chart's CursorPositionChanged
 * through SetPosition into getCursorLatch, which stores a sample row, and MouseUp then snaps the
 * cursor onto that sample and fills the X and Y boxes. Storing a background copies array columns
 * into the _Prev arrays, redraws every open window whose first curve matches, and sets
 * per-function flags that Load reads when a later window opens.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

using LoopFilterTool.Classes;


namespace LoopFilterTool.Forms
{
	/// <summary>
	/// A chart window built by InitializeComponent and driven by the handlers below.
	/// saveButton_Click also reaches into other instances of this class through
	/// LFGlobals.Instance.Charts, using their mSChart, legend controls, releaseButton and
	/// memoryCheckBox, so those members must stay reachable from other instances.
	/// </summary>
	public class chartForm : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on a disposing call; the base Form then releases the
			// window itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components ;


		// NOTE: The following procedure is required by the Windows Form Designer.
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.

		internal GroupBox previousGroupBox;
		/// <summary>
		/// Each legend has six rows. Row N holds RadioButtonN, which picks the curve the cursor
		/// follows, CheckBoxN, which shows or hides the curve, PanelN and LabelN, whose text names
		/// the curve. The handlers read N from the character after the fixed prefix of the
		/// control's Name, so these names must keep exactly this form.
		/// </summary>
		internal RadioButton previous_RadioButton6;
		internal RadioButton previous_RadioButton1;
		internal RadioButton previous_RadioButton2;
		internal RadioButton previous_RadioButton3;
		internal RadioButton previous_RadioButton4;
		internal RadioButton previous_RadioButton5;
		internal CheckBox previous_CheckBox2;
		internal CheckBox previous_CheckBox3;
		internal CheckBox previous_CheckBox4;
		internal CheckBox previous_CheckBox5;
		internal CheckBox previous_CheckBox1;
		internal CheckBox previous_CheckBox6;
		internal Panel previous_Panel1;
		internal Panel previous_Panel2;
		internal Panel previous_Panel3;
		internal Panel previous_Panel4;
		internal Panel previous_Panel5;
		internal Panel previous_Panel6;
		internal PictureBox PictureBox2;
		internal PictureBox PictureBox3;
		internal Label previous_Label1;
		internal Label previous_Label2;
		internal Label previous_Label3;
		internal Label previous_Label4;
		internal Label previous_Label5;
		internal Label previous_Label6;
		internal GroupBox actualGroupBox;
		internal RadioButton actual_RadioButton1;
		internal RadioButton actual_RadioButton2;
		internal RadioButton actual_RadioButton3;
		internal RadioButton actual_RadioButton4;
		internal RadioButton actual_RadioButton5;
		internal RadioButton actual_RadioButton6;
		internal CheckBox actual_CheckBox1;
		internal CheckBox actual_CheckBox2;
		internal CheckBox actual_CheckBox3;
		internal CheckBox actual_CheckBox4;
		internal CheckBox actual_CheckBox5;
		internal CheckBox actual_CheckBox6;
		internal Panel actual_Panel1;
		internal Panel actual_Panel2;
		internal Panel actual_Panel3;
		internal Panel actual_Panel4;
		internal Panel actual_Panel5;
		internal Panel actual_Panel6;
		internal PictureBox actual_PictureBox1;
		internal PictureBox PictureBox1;
		internal Label actual_Label1;
		internal Label actual_Label2;
		internal Label actual_Label3;
		internal Label actual_Label4;
		internal Label actual_Label5;
		internal Label actual_Label6;
        internal Button saveButton;
        internal Button releaseButton;
        internal Button ini_Button;
        internal Button print_Button;
        internal GroupBox statistics_GroupBox;
        /// <summary>
        /// Turns series 20, the dashed "ChartSerie_3rd" line, on and off through
        /// curve3_CheckBox_CheckedChanged.
        /// </summary>
        internal CheckBox curve3_CheckBox;
        /// <summary>
        /// Disabled, so it only reports state: it is checked when a background curve has been
        /// stored for this function, by Load or by saveButton_Click.
        /// </summary>
        internal CheckBox memoryCheckBox;
        internal TextBox max_TextBox;
        internal TextBox min_TextBox;
        /// <summary>
        /// x_TextBox and y_TextBox are filled by mSChart_MouseUp with the raw, non-log values of
        /// the sample under the cursor.
        /// </summary>
        internal TextBox y_TextBox;
        internal TextBox x_TextBox;
        internal Label statistics_Label5;
        internal Label statistics_Label4;
        internal Label statistics_Label2;
        internal Label statistics_Label1;
        public Button oK_Button;
        public System.Windows.Forms.DataVisualization.Charting.Chart mSChart;

        internal TableLayoutPanel TableLayoutPanel2;
        internal TableLayoutPanel TableLayoutPanel3;
        internal TableLayoutPanel TableLayoutPanel5;
        internal TableLayoutPanel TableLayoutPanel4;
        internal TableLayoutPanel TableLayoutPanel6;
        internal TableLayoutPanel TableLayoutPanel1;
        /// <summary>
        /// Builds the layout: a two-by-two table with the chart top left, both legends top right in
        /// a fixed 260-pixel column, statistics bottom left and the buttons bottom right in a fixed
        /// 95-pixel row. Every legend row starts hidden and the previous legend is hidden. The
        /// chart gets 21 series in a fixed order: actual curves 0-9, background curves 10-19, the
        /// dashed third curve at 20. The handlers address series only by these positions, so the
        /// add order must not change.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(chartForm));
			System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie4 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie5 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie6 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie7 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie8 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie9 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie10 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP1 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP2 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP3 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP4 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP5 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP6 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP7 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP8 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP9 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerieP10 = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Series chartSerie3rd = new System.Windows.Forms.DataVisualization.Charting.Series();
			System.Windows.Forms.DataVisualization.Charting.Title chartTitle1 = new System.Windows.Forms.DataVisualization.Charting.Title();
			this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.TableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.previousGroupBox = new System.Windows.Forms.GroupBox();
			this.TableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.previous_RadioButton6 = new System.Windows.Forms.RadioButton();
			this.previous_RadioButton1 = new System.Windows.Forms.RadioButton();
			this.previous_RadioButton2 = new System.Windows.Forms.RadioButton();
			this.previous_RadioButton3 = new System.Windows.Forms.RadioButton();
			this.previous_RadioButton4 = new System.Windows.Forms.RadioButton();
			this.previous_RadioButton5 = new System.Windows.Forms.RadioButton();
			this.previous_CheckBox2 = new System.Windows.Forms.CheckBox();
			this.previous_CheckBox3 = new System.Windows.Forms.CheckBox();
			this.previous_CheckBox4 = new System.Windows.Forms.CheckBox();
			this.previous_CheckBox5 = new System.Windows.Forms.CheckBox();
			this.previous_CheckBox1 = new System.Windows.Forms.CheckBox();
			this.previous_CheckBox6 = new System.Windows.Forms.CheckBox();
			this.previous_Panel1 = new System.Windows.Forms.Panel();
			this.previous_Panel2 = new System.Windows.Forms.Panel();
			this.previous_Panel3 = new System.Windows.Forms.Panel();
			this.previous_Panel4 = new System.Windows.Forms.Panel();
			this.previous_Panel5 = new System.Windows.Forms.Panel();
			this.previous_Panel6 = new System.Windows.Forms.Panel();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.PictureBox3 = new System.Windows.Forms.PictureBox();
			this.previous_Label1 = new System.Windows.Forms.Label();
			this.previous_Label2 = new System.Windows.Forms.Label();
			this.previous_Label3 = new System.Windows.Forms.Label();
			this.previous_Label4 = new System.Windows.Forms.Label();
			this.previous_Label5 = new System.Windows.Forms.Label();
			this.previous_Label6 = new System.Windows.Forms.Label();
			this.actualGroupBox = new System.Windows.Forms.GroupBox();
			this.TableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.actual_RadioButton1 = new System.Windows.Forms.RadioButton();
			this.actual_RadioButton2 = new System.Windows.Forms.RadioButton();
			this.actual_RadioButton3 = new System.Windows.Forms.RadioButton();
			this.actual_RadioButton4 = new System.Windows.Forms.RadioButton();
			this.actual_RadioButton5 = new System.Windows.Forms.RadioButton();
			this.actual_RadioButton6 = new System.Windows.Forms.RadioButton();
			this.actual_CheckBox1 = new System.Windows.Forms.CheckBox();
			this.actual_CheckBox2 = new System.Windows.Forms.CheckBox();
			this.actual_CheckBox3 = new System.Windows.Forms.CheckBox();
			this.actual_CheckBox4 = new System.Windows.Forms.CheckBox();
			this.actual_CheckBox5 = new System.Windows.Forms.CheckBox();
			this.actual_CheckBox6 = new System.Windows.Forms.CheckBox();
			this.actual_Panel1 = new System.Windows.Forms.Panel();
			this.actual_Panel2 = new System.Windows.Forms.Panel();
			this.actual_Panel3 = new System.Windows.Forms.Panel();
			this.actual_Panel4 = new System.Windows.Forms.Panel();
			this.actual_Panel5 = new System.Windows.Forms.Panel();
			this.actual_Panel6 = new System.Windows.Forms.Panel();
			this.actual_PictureBox1 = new System.Windows.Forms.PictureBox();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.actual_Label1 = new System.Windows.Forms.Label();
			this.actual_Label2 = new System.Windows.Forms.Label();
			this.actual_Label3 = new System.Windows.Forms.Label();
			this.actual_Label4 = new System.Windows.Forms.Label();
			this.actual_Label5 = new System.Windows.Forms.Label();
			this.actual_Label6 = new System.Windows.Forms.Label();
			this.TableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.saveButton = new System.Windows.Forms.Button();
			this.releaseButton = new System.Windows.Forms.Button();
			this.ini_Button = new System.Windows.Forms.Button();
			this.print_Button = new System.Windows.Forms.Button();
            this.oK_Button = new System.Windows.Forms.Button();
            this.statistics_GroupBox = new System.Windows.Forms.GroupBox();
            this.curve3_CheckBox = new System.Windows.Forms.CheckBox();
			this.memoryCheckBox = new System.Windows.Forms.CheckBox();
            this.max_TextBox = new System.Windows.Forms.TextBox();
            this.min_TextBox = new System.Windows.Forms.TextBox();
            this.y_TextBox = new System.Windows.Forms.TextBox();
            this.x_TextBox = new System.Windows.Forms.TextBox();
			this.statistics_Label5 = new System.Windows.Forms.Label();
			this.statistics_Label4 = new System.Windows.Forms.Label();
			this.statistics_Label2 = new System.Windows.Forms.Label();
			this.statistics_Label1 = new System.Windows.Forms.Label();
			this.mSChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
			this.TableLayoutPanel2.SuspendLayout();
			this.TableLayoutPanel3.SuspendLayout();
			this.previousGroupBox.SuspendLayout();
			this.TableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
			this.actualGroupBox.SuspendLayout();
			this.TableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.actual_PictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.TableLayoutPanel6.SuspendLayout();
			this.TableLayoutPanel1.SuspendLayout();
			this.statistics_GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mSChart)).BeginInit();
			this.SuspendLayout();
			//
			//TableLayoutPanel2
			//
			this.TableLayoutPanel2.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right))));
			this.TableLayoutPanel2.ColumnCount = 2;
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260f));
			this.TableLayoutPanel2.Controls.Add(this.TableLayoutPanel3, 1, 0);
			this.TableLayoutPanel2.Controls.Add(this.TableLayoutPanel6, 1, 1);
			this.TableLayoutPanel2.Controls.Add(this.statistics_GroupBox, 0, 1);
			this.TableLayoutPanel2.Controls.Add(this.mSChart, 0, 0);
			this.TableLayoutPanel2.Location = new System.Drawing.Point(2, 3);
			this.TableLayoutPanel2.Name = "TableLayoutPanel2";
			this.TableLayoutPanel2.RowCount = 2;
			this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95f));
			this.TableLayoutPanel2.Size = new System.Drawing.Size(790, 497);
			this.TableLayoutPanel2.TabIndex = 19;
			//
			//TableLayoutPanel3
			//
			this.TableLayoutPanel3.ColumnCount = 1;
			this.TableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanel3.Controls.Add(this.previousGroupBox, 0, 1);
			this.TableLayoutPanel3.Controls.Add(this.actualGroupBox, 0, 0);
			this.TableLayoutPanel3.Location = new System.Drawing.Point(533, 3);
			this.TableLayoutPanel3.Name = "TableLayoutPanel3";
			this.TableLayoutPanel3.RowCount = 2;
			this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.TableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.TableLayoutPanel3.Size = new System.Drawing.Size(254, 393);
			this.TableLayoutPanel3.TabIndex = 18;
			//
			//previousGroupBox
			//
			this.previousGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.previousGroupBox.Controls.Add(this.TableLayoutPanel5);
			this.previousGroupBox.Location = new System.Drawing.Point(3, 199);
			this.previousGroupBox.Name = "previousGroupBox";
			this.previousGroupBox.Size = new System.Drawing.Size(251, 191);
			this.previousGroupBox.TabIndex = 4;
			this.previousGroupBox.TabStop = false;
			this.previousGroupBox.Text = "Legend (Previous Curve)";
			this.previousGroupBox.Visible = false;
			//
			//TableLayoutPanel5
			//
			this.TableLayoutPanel5.ColumnCount = 4;
			this.TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35f));
			this.TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35f));
			this.TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25f));
			this.TableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanel5.Controls.Add(this.previous_RadioButton6, 0, 6);
			this.TableLayoutPanel5.Controls.Add(this.previous_RadioButton1, 0, 1);
			this.TableLayoutPanel5.Controls.Add(this.previous_RadioButton2, 0, 2);
			this.TableLayoutPanel5.Controls.Add(this.previous_RadioButton3, 0, 3);
			this.TableLayoutPanel5.Controls.Add(this.previous_RadioButton4, 0, 4);
			this.TableLayoutPanel5.Controls.Add(this.previous_RadioButton5, 0, 5);
			this.TableLayoutPanel5.Controls.Add(this.previous_CheckBox2, 1, 2);
			this.TableLayoutPanel5.Controls.Add(this.previous_CheckBox3, 1, 3);
			this.TableLayoutPanel5.Controls.Add(this.previous_CheckBox4, 1, 4);
			this.TableLayoutPanel5.Controls.Add(this.previous_CheckBox5, 1, 5);
			this.TableLayoutPanel5.Controls.Add(this.previous_CheckBox1, 1, 1);
			this.TableLayoutPanel5.Controls.Add(this.previous_CheckBox6, 1, 6);
			this.TableLayoutPanel5.Controls.Add(this.previous_Panel1, 2, 1);
			this.TableLayoutPanel5.Controls.Add(this.previous_Panel2, 2, 2);
			this.TableLayoutPanel5.Controls.Add(this.previous_Panel3, 2, 3);
			this.TableLayoutPanel5.Controls.Add(this.previous_Panel4, 2, 4);
			this.TableLayoutPanel5.Controls.Add(this.previous_Panel5, 2, 5);
			this.TableLayoutPanel5.Controls.Add(this.previous_Panel6, 2, 6);
			this.TableLayoutPanel5.Controls.Add(this.PictureBox2, 0, 0);
			this.TableLayoutPanel5.Controls.Add(this.PictureBox3, 1, 0);
			this.TableLayoutPanel5.Controls.Add(this.previous_Label1, 3, 1);
			this.TableLayoutPanel5.Controls.Add(this.previous_Label2, 3, 2);
			this.TableLayoutPanel5.Controls.Add(this.previous_Label3, 3, 3);
			this.TableLayoutPanel5.Controls.Add(this.previous_Label4, 3, 4);
			this.TableLayoutPanel5.Controls.Add(this.previous_Label5, 3, 5);
			this.TableLayoutPanel5.Controls.Add(this.previous_Label6, 3, 6);
			this.TableLayoutPanel5.Location = new System.Drawing.Point(2, 17);
			this.TableLayoutPanel5.Name = "TableLayoutPanel5";
			this.TableLayoutPanel5.RowCount = 7;
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66944f));
			this.TableLayoutPanel5.Size = new System.Drawing.Size(246, 168);
			this.TableLayoutPanel5.TabIndex = 1;
			//
			//previous_RadioButton6
			//
			this.previous_RadioButton6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_RadioButton6.AutoSize = true;
			this.previous_RadioButton6.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_RadioButton6.Location = new System.Drawing.Point(3, 148);
			this.previous_RadioButton6.Name = "previous_RadioButton6";
			this.previous_RadioButton6.Size = new System.Drawing.Size(29, 17);
			this.previous_RadioButton6.TabIndex = 6;
			this.previous_RadioButton6.UseVisualStyleBackColor = true;
			this.previous_RadioButton6.Visible = false;
			this.previous_RadioButton6.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//previous_RadioButton1
			//
			this.previous_RadioButton1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_RadioButton1.AutoSize = true;
			this.previous_RadioButton1.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_RadioButton1.Location = new System.Drawing.Point(3, 38);
			this.previous_RadioButton1.Name = "previous_RadioButton1";
			this.previous_RadioButton1.Size = new System.Drawing.Size(29, 16);
			this.previous_RadioButton1.TabIndex = 1;
			this.previous_RadioButton1.UseVisualStyleBackColor = true;
			this.previous_RadioButton1.Visible = false;
			this.previous_RadioButton1.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//previous_RadioButton2
			//
			this.previous_RadioButton2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_RadioButton2.AutoSize = true;
			this.previous_RadioButton2.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_RadioButton2.Location = new System.Drawing.Point(3, 60);
			this.previous_RadioButton2.Name = "previous_RadioButton2";
			this.previous_RadioButton2.Size = new System.Drawing.Size(29, 16);
			this.previous_RadioButton2.TabIndex = 2;
			this.previous_RadioButton2.UseVisualStyleBackColor = true;
			this.previous_RadioButton2.Visible = false;
			this.previous_RadioButton2.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//previous_RadioButton3
			//
			this.previous_RadioButton3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_RadioButton3.AutoSize = true;
			this.previous_RadioButton3.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_RadioButton3.Location = new System.Drawing.Point(3, 82);
			this.previous_RadioButton3.Name = "previous_RadioButton3";
			this.previous_RadioButton3.Size = new System.Drawing.Size(29, 16);
			this.previous_RadioButton3.TabIndex = 3;
			this.previous_RadioButton3.UseVisualStyleBackColor = true;
			this.previous_RadioButton3.Visible = false;
			this.previous_RadioButton3.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//previous_RadioButton4
			//
			this.previous_RadioButton4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_RadioButton4.AutoSize = true;
			this.previous_RadioButton4.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_RadioButton4.Location = new System.Drawing.Point(3, 104);
			this.previous_RadioButton4.Name = "previous_RadioButton4";
			this.previous_RadioButton4.Size = new System.Drawing.Size(29, 16);
			this.previous_RadioButton4.TabIndex = 4;
			this.previous_RadioButton4.UseVisualStyleBackColor = true;
			this.previous_RadioButton4.Visible = false;
			this.previous_RadioButton4.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//previous_RadioButton5
			//
			this.previous_RadioButton5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_RadioButton5.AutoSize = true;
			this.previous_RadioButton5.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_RadioButton5.Location = new System.Drawing.Point(3, 126);
			this.previous_RadioButton5.Name = "previous_RadioButton5";
			this.previous_RadioButton5.Size = new System.Drawing.Size(29, 16);
			this.previous_RadioButton5.TabIndex = 5;
			this.previous_RadioButton5.UseVisualStyleBackColor = true;
			this.previous_RadioButton5.Visible = false;
			this.previous_RadioButton5.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//previous_CheckBox2
			//
			this.previous_CheckBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_CheckBox2.AutoSize = true;
			this.previous_CheckBox2.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_CheckBox2.Location = new System.Drawing.Point(38, 60);
			this.previous_CheckBox2.Name = "previous_CheckBox2";
			this.previous_CheckBox2.Size = new System.Drawing.Size(29, 16);
			this.previous_CheckBox2.TabIndex = 8;
			this.previous_CheckBox2.UseVisualStyleBackColor = true;
			this.previous_CheckBox2.Visible = false;
			this.previous_CheckBox2.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//previous_CheckBox3
			//
			this.previous_CheckBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_CheckBox3.AutoSize = true;
			this.previous_CheckBox3.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_CheckBox3.Location = new System.Drawing.Point(38, 82);
			this.previous_CheckBox3.Name = "previous_CheckBox3";
			this.previous_CheckBox3.Size = new System.Drawing.Size(29, 16);
			this.previous_CheckBox3.TabIndex = 9;
			this.previous_CheckBox3.UseVisualStyleBackColor = true;
			this.previous_CheckBox3.Visible = false;
			this.previous_CheckBox3.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//previous_CheckBox4
			//
			this.previous_CheckBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_CheckBox4.AutoSize = true;
			this.previous_CheckBox4.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_CheckBox4.Location = new System.Drawing.Point(38, 104);
			this.previous_CheckBox4.Name = "previous_CheckBox4";
			this.previous_CheckBox4.Size = new System.Drawing.Size(29, 16);
			this.previous_CheckBox4.TabIndex = 10;
			this.previous_CheckBox4.UseVisualStyleBackColor = true;
			this.previous_CheckBox4.Visible = false;
			this.previous_CheckBox4.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//previous_CheckBox5
			//
			this.previous_CheckBox5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_CheckBox5.AutoSize = true;
			this.previous_CheckBox5.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_CheckBox5.Location = new System.Drawing.Point(38, 126);
			this.previous_CheckBox5.Name = "previous_CheckBox5";
			this.previous_CheckBox5.Size = new System.Drawing.Size(29, 16);
			this.previous_CheckBox5.TabIndex = 11;
			this.previous_CheckBox5.UseVisualStyleBackColor = true;
			this.previous_CheckBox5.Visible = false;
			this.previous_CheckBox5.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//previous_CheckBox1
			//
			this.previous_CheckBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_CheckBox1.AutoSize = true;
			this.previous_CheckBox1.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_CheckBox1.Location = new System.Drawing.Point(38, 38);
			this.previous_CheckBox1.Name = "previous_CheckBox1";
			this.previous_CheckBox1.Size = new System.Drawing.Size(29, 16);
			this.previous_CheckBox1.TabIndex = 12;
			this.previous_CheckBox1.UseVisualStyleBackColor = true;
			this.previous_CheckBox1.Visible = false;
			this.previous_CheckBox1.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//previous_CheckBox6
			//
			this.previous_CheckBox6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.previous_CheckBox6.AutoSize = true;
			this.previous_CheckBox6.CheckAlign = ContentAlignment.MiddleCenter;
			this.previous_CheckBox6.Location = new System.Drawing.Point(38, 148);
			this.previous_CheckBox6.Name = "previous_CheckBox6";
			this.previous_CheckBox6.Size = new System.Drawing.Size(29, 17);
			this.previous_CheckBox6.TabIndex = 7;
			this.previous_CheckBox6.UseVisualStyleBackColor = true;
			this.previous_CheckBox6.Visible = false;
			this.previous_CheckBox6.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//previous_Panel1
			//
			this.previous_Panel1.BackColor = System.Drawing.SystemColors.Desktop;
			this.previous_Panel1.Location = new System.Drawing.Point(73, 38);
			this.previous_Panel1.Name = "previous_Panel1";
			this.previous_Panel1.Size = new System.Drawing.Size(19, 16);
			this.previous_Panel1.TabIndex = 13;
			this.previous_Panel1.Visible = false;
			//
			//previous_Panel2
			//
			this.previous_Panel2.BackColor = System.Drawing.SystemColors.Desktop;
			this.previous_Panel2.Location = new System.Drawing.Point(73, 60);
			this.previous_Panel2.Name = "previous_Panel2";
			this.previous_Panel2.Size = new System.Drawing.Size(19, 16);
			this.previous_Panel2.TabIndex = 14;
			this.previous_Panel2.Visible = false;
			//
			//previous_Panel3
			//
			this.previous_Panel3.BackColor = System.Drawing.SystemColors.Desktop;
			this.previous_Panel3.Location = new System.Drawing.Point(73, 82);
			this.previous_Panel3.Name = "previous_Panel3";
			this.previous_Panel3.Size = new System.Drawing.Size(19, 16);
			this.previous_Panel3.TabIndex = 15;
			this.previous_Panel3.Visible = false;
			//
			//previous_Panel4
			//
			this.previous_Panel4.BackColor = System.Drawing.SystemColors.Desktop;
			this.previous_Panel4.Location = new System.Drawing.Point(73, 104);
			this.previous_Panel4.Name = "previous_Panel4";
			this.previous_Panel4.Size = new System.Drawing.Size(19, 16);
			this.previous_Panel4.TabIndex = 16;
			this.previous_Panel4.Visible = false;
			//
			//previous_Panel5
			//
			this.previous_Panel5.BackColor = System.Drawing.SystemColors.Desktop;
			this.previous_Panel5.Location = new System.Drawing.Point(73, 126);
			this.previous_Panel5.Name = "previous_Panel5";
			this.previous_Panel5.Size = new System.Drawing.Size(19, 16);
			this.previous_Panel5.TabIndex = 17;
			this.previous_Panel5.Visible = false;
			//
			//previous_Panel6
			//
			this.previous_Panel6.BackColor = System.Drawing.SystemColors.Desktop;
			this.previous_Panel6.Location = new System.Drawing.Point(73, 148);
			this.previous_Panel6.Name = "previous_Panel6";
			this.previous_Panel6.Size = new System.Drawing.Size(19, 17);
			this.previous_Panel6.TabIndex = 18;
			this.previous_Panel6.Visible = false;
			//
			//PictureBox2
			//
			this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
			this.PictureBox2.Location = new System.Drawing.Point(3, 3);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(29, 29);
			this.PictureBox2.TabIndex = 19;
			this.PictureBox2.TabStop = false;
			//
			//PictureBox3
			//
			this.PictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox3.Image")));
			this.PictureBox3.Location = new System.Drawing.Point(38, 3);
			this.PictureBox3.Name = "PictureBox3";
			this.PictureBox3.Size = new System.Drawing.Size(29, 29);
			this.PictureBox3.TabIndex = 20;
			this.PictureBox3.TabStop = false;
			//
			//previous_Label1
			//
			this.previous_Label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.previous_Label1.AutoSize = true;
			this.previous_Label1.ImageAlign = ContentAlignment.BottomLeft;
			this.previous_Label1.Location = new System.Drawing.Point(98, 35);
			this.previous_Label1.Name = "previous_Label1";
			this.previous_Label1.Size = new System.Drawing.Size(96, 22);
			this.previous_Label1.TabIndex = 21;
			this.previous_Label1.Text = "Previous Legend 1";
			this.previous_Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.previous_Label1.Visible = false;
			//
			//previous_Label2
			//
			this.previous_Label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.previous_Label2.AutoSize = true;
			this.previous_Label2.ImageAlign = ContentAlignment.BottomLeft;
			this.previous_Label2.Location = new System.Drawing.Point(98, 57);
			this.previous_Label2.Name = "previous_Label2";
			this.previous_Label2.Size = new System.Drawing.Size(96, 22);
			this.previous_Label2.TabIndex = 22;
			this.previous_Label2.Text = "Previous Legend 2";
			this.previous_Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.previous_Label2.Visible = false;
			//
			//previous_Label3
			//
			this.previous_Label3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.previous_Label3.AutoSize = true;
			this.previous_Label3.ImageAlign = ContentAlignment.BottomLeft;
			this.previous_Label3.Location = new System.Drawing.Point(98, 79);
			this.previous_Label3.Name = "previous_Label3";
			this.previous_Label3.Size = new System.Drawing.Size(96, 22);
			this.previous_Label3.TabIndex = 23;
			this.previous_Label3.Text = "Previous Legend 3";
			this.previous_Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.previous_Label3.Visible = false;
			//
			//previous_Label4
			//
			this.previous_Label4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.previous_Label4.AutoSize = true;
			this.previous_Label4.ImageAlign = ContentAlignment.BottomLeft;
			this.previous_Label4.Location = new System.Drawing.Point(98, 101);
			this.previous_Label4.Name = "previous_Label4";
			this.previous_Label4.Size = new System.Drawing.Size(96, 22);
			this.previous_Label4.TabIndex = 24;
			this.previous_Label4.Text = "Previous Legend 4";
			this.previous_Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.previous_Label4.Visible = false;
			//
			//previous_Label5
			//
			this.previous_Label5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.previous_Label5.AutoSize = true;
			this.previous_Label5.ImageAlign = ContentAlignment.BottomLeft;
			this.previous_Label5.Location = new System.Drawing.Point(98, 123);
			this.previous_Label5.Name = "previous_Label5";
			this.previous_Label5.Size = new System.Drawing.Size(96, 22);
			this.previous_Label5.TabIndex = 25;
			this.previous_Label5.Text = "Previous Legend 5";
			this.previous_Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.previous_Label5.Visible = false;
			//
			//previous_Label6
			//
			this.previous_Label6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.previous_Label6.AutoSize = true;
			this.previous_Label6.ImageAlign = ContentAlignment.BottomLeft;
			this.previous_Label6.Location = new System.Drawing.Point(98, 145);
			this.previous_Label6.Name = "previous_Label6";
			this.previous_Label6.Size = new System.Drawing.Size(96, 23);
			this.previous_Label6.TabIndex = 26;
			this.previous_Label6.Text = "Previous Legend 6";
			this.previous_Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.previous_Label6.Visible = false;
			//
			//actualGroupBox
			//
			this.actualGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.actualGroupBox.Controls.Add(this.TableLayoutPanel4);
			this.actualGroupBox.Location = new System.Drawing.Point(3, 3);
			this.actualGroupBox.Name = "actualGroupBox";
			this.actualGroupBox.Size = new System.Drawing.Size(251, 190);
			this.actualGroupBox.TabIndex = 3;
			this.actualGroupBox.TabStop = false;
			this.actualGroupBox.Text = "Legend (Actual Curve)";
			//
			//TableLayoutPanel4
			//
			this.TableLayoutPanel4.ColumnCount = 4;
			this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35f));
			this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35f));
			this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25f));
			this.TableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanel4.Controls.Add(this.actual_RadioButton1, 0, 1);
			this.TableLayoutPanel4.Controls.Add(this.actual_RadioButton2, 0, 2);
			this.TableLayoutPanel4.Controls.Add(this.actual_RadioButton3, 0, 3);
			this.TableLayoutPanel4.Controls.Add(this.actual_RadioButton4, 0, 4);
			this.TableLayoutPanel4.Controls.Add(this.actual_RadioButton5, 0, 5);
			this.TableLayoutPanel4.Controls.Add(this.actual_RadioButton6, 0, 6);
			this.TableLayoutPanel4.Controls.Add(this.actual_CheckBox1, 1, 1);
			this.TableLayoutPanel4.Controls.Add(this.actual_CheckBox2, 1, 2);
			this.TableLayoutPanel4.Controls.Add(this.actual_CheckBox3, 1, 3);
			this.TableLayoutPanel4.Controls.Add(this.actual_CheckBox4, 1, 4);
			this.TableLayoutPanel4.Controls.Add(this.actual_CheckBox5, 1, 5);
			this.TableLayoutPanel4.Controls.Add(this.actual_CheckBox6, 1, 6);
			this.TableLayoutPanel4.Controls.Add(this.actual_Panel1, 2, 1);
			this.TableLayoutPanel4.Controls.Add(this.actual_Panel2, 2, 2);
			this.TableLayoutPanel4.Controls.Add(this.actual_Panel3, 2, 3);
			this.TableLayoutPanel4.Controls.Add(this.actual_Panel4, 2, 4);
			this.TableLayoutPanel4.Controls.Add(this.actual_Panel5, 2, 5);
			this.TableLayoutPanel4.Controls.Add(this.actual_Panel6, 2, 6);
			this.TableLayoutPanel4.Controls.Add(this.actual_PictureBox1, 0, 0);
			this.TableLayoutPanel4.Controls.Add(this.PictureBox1, 1, 0);
			this.TableLayoutPanel4.Controls.Add(this.actual_Label1, 3, 1);
			this.TableLayoutPanel4.Controls.Add(this.actual_Label2, 3, 2);
			this.TableLayoutPanel4.Controls.Add(this.actual_Label3, 3, 3);
			this.TableLayoutPanel4.Controls.Add(this.actual_Label4, 3, 4);
			this.TableLayoutPanel4.Controls.Add(this.actual_Label5, 3, 5);
			this.TableLayoutPanel4.Controls.Add(this.actual_Label6, 3, 6);
			this.TableLayoutPanel4.Location = new System.Drawing.Point(2, 17);
			this.TableLayoutPanel4.Name = "TableLayoutPanel4";
			this.TableLayoutPanel4.RowCount = 7;
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35f));
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66611f));
			this.TableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66945f));
			this.TableLayoutPanel4.Size = new System.Drawing.Size(246, 167);
			this.TableLayoutPanel4.TabIndex = 1;
			//
			//actual_RadioButton1
			//
			this.actual_RadioButton1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_RadioButton1.AutoSize = true;
			this.actual_RadioButton1.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_RadioButton1.Checked = true;
			this.actual_RadioButton1.Location = new System.Drawing.Point(3, 38);
			this.actual_RadioButton1.Name = "actual_RadioButton1";
			this.actual_RadioButton1.Size = new System.Drawing.Size(29, 15);
			this.actual_RadioButton1.TabIndex = 0;
			this.actual_RadioButton1.TabStop = true;
			this.actual_RadioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.actual_RadioButton1.UseVisualStyleBackColor = true;
			this.actual_RadioButton1.Visible = false;
			this.actual_RadioButton1.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//actual_RadioButton2
			//
			this.actual_RadioButton2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_RadioButton2.AutoSize = true;
			this.actual_RadioButton2.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_RadioButton2.Location = new System.Drawing.Point(3, 59);
			this.actual_RadioButton2.Name = "actual_RadioButton2";
			this.actual_RadioButton2.Size = new System.Drawing.Size(29, 15);
			this.actual_RadioButton2.TabIndex = 1;
			this.actual_RadioButton2.UseVisualStyleBackColor = true;
			this.actual_RadioButton2.Visible = false;
			this.actual_RadioButton2.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//actual_RadioButton3
			//
			this.actual_RadioButton3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_RadioButton3.AutoSize = true;
			this.actual_RadioButton3.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_RadioButton3.Location = new System.Drawing.Point(3, 80);
			this.actual_RadioButton3.Name = "actual_RadioButton3";
			this.actual_RadioButton3.Size = new System.Drawing.Size(29, 15);
			this.actual_RadioButton3.TabIndex = 2;
			this.actual_RadioButton3.UseVisualStyleBackColor = true;
			this.actual_RadioButton3.Visible = false;
			this.actual_RadioButton3.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//actual_RadioButton4
			//
			this.actual_RadioButton4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_RadioButton4.AutoSize = true;
			this.actual_RadioButton4.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_RadioButton4.Location = new System.Drawing.Point(3, 101);
			this.actual_RadioButton4.Name = "actual_RadioButton4";
			this.actual_RadioButton4.Size = new System.Drawing.Size(29, 15);
			this.actual_RadioButton4.TabIndex = 3;
			this.actual_RadioButton4.UseVisualStyleBackColor = true;
			this.actual_RadioButton4.Visible = false;
			this.actual_RadioButton4.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//actual_RadioButton5
			//
			this.actual_RadioButton5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_RadioButton5.AutoSize = true;
			this.actual_RadioButton5.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_RadioButton5.Location = new System.Drawing.Point(3, 122);
			this.actual_RadioButton5.Name = "actual_RadioButton5";
			this.actual_RadioButton5.Size = new System.Drawing.Size(29, 15);
			this.actual_RadioButton5.TabIndex = 4;
			this.actual_RadioButton5.UseVisualStyleBackColor = true;
			this.actual_RadioButton5.Visible = false;
			this.actual_RadioButton5.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//actual_RadioButton6
			//
			this.actual_RadioButton6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_RadioButton6.AutoSize = true;
			this.actual_RadioButton6.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_RadioButton6.Location = new System.Drawing.Point(3, 143);
			this.actual_RadioButton6.Name = "actual_RadioButton6";
			this.actual_RadioButton6.Size = new System.Drawing.Size(29, 21);
			this.actual_RadioButton6.TabIndex = 5;
			this.actual_RadioButton6.UseVisualStyleBackColor = true;
			this.actual_RadioButton6.Visible = false;
			this.actual_RadioButton6.CheckedChanged += new System.EventHandler(this.cursorRadioButton_CheckedChanged);
			//
			//actual_CheckBox1
			//
			this.actual_CheckBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_CheckBox1.AutoSize = true;
			this.actual_CheckBox1.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_CheckBox1.Location = new System.Drawing.Point(38, 38);
			this.actual_CheckBox1.Name = "actual_CheckBox1";
			this.actual_CheckBox1.Size = new System.Drawing.Size(29, 15);
			this.actual_CheckBox1.TabIndex = 6;
			this.actual_CheckBox1.UseVisualStyleBackColor = true;
			this.actual_CheckBox1.Visible = false;
			this.actual_CheckBox1.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//actual_CheckBox2
			//
			this.actual_CheckBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_CheckBox2.AutoSize = true;
			this.actual_CheckBox2.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_CheckBox2.Location = new System.Drawing.Point(38, 59);
			this.actual_CheckBox2.Name = "actual_CheckBox2";
			this.actual_CheckBox2.Size = new System.Drawing.Size(29, 15);
			this.actual_CheckBox2.TabIndex = 7;
			this.actual_CheckBox2.UseVisualStyleBackColor = true;
			this.actual_CheckBox2.Visible = false;
			this.actual_CheckBox2.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//actual_CheckBox3
			//
			this.actual_CheckBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_CheckBox3.AutoSize = true;
			this.actual_CheckBox3.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_CheckBox3.Location = new System.Drawing.Point(38, 80);
			this.actual_CheckBox3.Name = "actual_CheckBox3";
			this.actual_CheckBox3.Size = new System.Drawing.Size(29, 15);
			this.actual_CheckBox3.TabIndex = 8;
			this.actual_CheckBox3.UseVisualStyleBackColor = true;
			this.actual_CheckBox3.Visible = false;
			this.actual_CheckBox3.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//actual_CheckBox4
			//
			this.actual_CheckBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_CheckBox4.AutoSize = true;
			this.actual_CheckBox4.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_CheckBox4.Location = new System.Drawing.Point(38, 101);
			this.actual_CheckBox4.Name = "actual_CheckBox4";
			this.actual_CheckBox4.Size = new System.Drawing.Size(29, 15);
			this.actual_CheckBox4.TabIndex = 9;
			this.actual_CheckBox4.UseVisualStyleBackColor = true;
			this.actual_CheckBox4.Visible = false;
			this.actual_CheckBox4.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//actual_CheckBox5
			//
			this.actual_CheckBox5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_CheckBox5.AutoSize = true;
			this.actual_CheckBox5.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_CheckBox5.Location = new System.Drawing.Point(38, 122);
			this.actual_CheckBox5.Name = "actual_CheckBox5";
			this.actual_CheckBox5.Size = new System.Drawing.Size(29, 15);
			this.actual_CheckBox5.TabIndex = 10;
			this.actual_CheckBox5.UseVisualStyleBackColor = true;
			this.actual_CheckBox5.Visible = false;
			this.actual_CheckBox5.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//actual_CheckBox6
			//
			this.actual_CheckBox6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this.actual_CheckBox6.AutoSize = true;
			this.actual_CheckBox6.CheckAlign = ContentAlignment.MiddleCenter;
			this.actual_CheckBox6.Location = new System.Drawing.Point(38, 143);
			this.actual_CheckBox6.Name = "actual_CheckBox6";
			this.actual_CheckBox6.Size = new System.Drawing.Size(29, 21);
			this.actual_CheckBox6.TabIndex = 11;
			this.actual_CheckBox6.UseVisualStyleBackColor = true;
			this.actual_CheckBox6.Visible = false;
			this.actual_CheckBox6.CheckedChanged += new System.EventHandler(this.viewCurveCheckBox_CheckedChanged);
			//
			//actual_Panel1
			//
			this.actual_Panel1.BackColor = System.Drawing.SystemColors.Desktop;
			this.actual_Panel1.Location = new System.Drawing.Point(73, 38);
			this.actual_Panel1.Name = "actual_Panel1";
			this.actual_Panel1.Size = new System.Drawing.Size(19, 15);
			this.actual_Panel1.TabIndex = 12;
			this.actual_Panel1.Visible = false;
			//
			//actual_Panel2
			//
			this.actual_Panel2.BackColor = System.Drawing.SystemColors.Desktop;
			this.actual_Panel2.Location = new System.Drawing.Point(73, 59);
			this.actual_Panel2.Name = "actual_Panel2";
			this.actual_Panel2.Size = new System.Drawing.Size(19, 15);
			this.actual_Panel2.TabIndex = 13;
			this.actual_Panel2.Visible = false;
			//
			//actual_Panel3
			//
			this.actual_Panel3.BackColor = System.Drawing.SystemColors.Desktop;
			this.actual_Panel3.Location = new System.Drawing.Point(73, 80);
			this.actual_Panel3.Name = "actual_Panel3";
			this.actual_Panel3.Size = new System.Drawing.Size(19, 15);
			this.actual_Panel3.TabIndex = 14;
			this.actual_Panel3.Visible = false;
			//
			//actual_Panel4
			//
			this.actual_Panel4.BackColor = System.Drawing.SystemColors.Desktop;
			this.actual_Panel4.Location = new System.Drawing.Point(73, 101);
			this.actual_Panel4.Name = "actual_Panel4";
			this.actual_Panel4.Size = new System.Drawing.Size(19, 15);
			this.actual_Panel4.TabIndex = 15;
			this.actual_Panel4.Visible = false;
			//
			//actual_Panel5
			//
			this.actual_Panel5.BackColor = System.Drawing.SystemColors.Desktop;
			this.actual_Panel5.Location = new System.Drawing.Point(73, 122);
			this.actual_Panel5.Name = "actual_Panel5";
			this.actual_Panel5.Size = new System.Drawing.Size(19, 15);
			this.actual_Panel5.TabIndex = 16;
			this.actual_Panel5.Visible = false;
			//
			//actual_Panel6
			//
			this.actual_Panel6.BackColor = System.Drawing.SystemColors.Desktop;
			this.actual_Panel6.Location = new System.Drawing.Point(73, 143);
			this.actual_Panel6.Name = "actual_Panel6";
			this.actual_Panel6.Size = new System.Drawing.Size(19, 18);
			this.actual_Panel6.TabIndex = 17;
			this.actual_Panel6.Visible = false;
			//
			//actual_PictureBox1
			//
			this.actual_PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("actual_PictureBox1.Image")));
			this.actual_PictureBox1.Location = new System.Drawing.Point(3, 3);
			this.actual_PictureBox1.Name = "actual_PictureBox1";
			this.actual_PictureBox1.Size = new System.Drawing.Size(29, 29);
			this.actual_PictureBox1.TabIndex = 18;
			this.actual_PictureBox1.TabStop = false;
			//
			//PictureBox1
			//
			this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
			this.PictureBox1.Location = new System.Drawing.Point(38, 3);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(29, 29);
			this.PictureBox1.TabIndex = 19;
			this.PictureBox1.TabStop = false;
			//
			//actual_Label1
			//
			this.actual_Label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.actual_Label1.AutoSize = true;
			this.actual_Label1.ImageAlign = ContentAlignment.BottomLeft;
			this.actual_Label1.Location = new System.Drawing.Point(98, 35);
			this.actual_Label1.Name = "actual_Label1";
			this.actual_Label1.Size = new System.Drawing.Size(85, 21);
			this.actual_Label1.TabIndex = 20;
			this.actual_Label1.Text = "Actual Legend 1";
			this.actual_Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.actual_Label1.Visible = false;
			//
			//actual_Label2
			//
			this.actual_Label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.actual_Label2.AutoSize = true;
			this.actual_Label2.ImageAlign = ContentAlignment.BottomLeft;
			this.actual_Label2.Location = new System.Drawing.Point(98, 56);
			this.actual_Label2.Name = "actual_Label2";
			this.actual_Label2.Size = new System.Drawing.Size(85, 21);
			this.actual_Label2.TabIndex = 21;
			this.actual_Label2.Text = "Actual Legend 2";
			this.actual_Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.actual_Label2.Visible = false;
			//
			//actual_Label3
			//
			this.actual_Label3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.actual_Label3.AutoSize = true;
			this.actual_Label3.ImageAlign = ContentAlignment.BottomLeft;
			this.actual_Label3.Location = new System.Drawing.Point(98, 77);
			this.actual_Label3.Name = "actual_Label3";
			this.actual_Label3.Size = new System.Drawing.Size(85, 21);
			this.actual_Label3.TabIndex = 22;
			this.actual_Label3.Text = "Actual Legend 3";
			this.actual_Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.actual_Label3.Visible = false;
			//
			//actual_Label4
			//
			this.actual_Label4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.actual_Label4.AutoSize = true;
			this.actual_Label4.ImageAlign = ContentAlignment.BottomLeft;
			this.actual_Label4.Location = new System.Drawing.Point(98, 98);
			this.actual_Label4.Name = "actual_Label4";
			this.actual_Label4.Size = new System.Drawing.Size(85, 21);
			this.actual_Label4.TabIndex = 23;
			this.actual_Label4.Text = "Actual Legend 4";
			this.actual_Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.actual_Label4.Visible = false;
			//
			//actual_Label5
			//
			this.actual_Label5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.actual_Label5.AutoSize = true;
			this.actual_Label5.ImageAlign = ContentAlignment.BottomLeft;
			this.actual_Label5.Location = new System.Drawing.Point(98, 119);
			this.actual_Label5.Name = "actual_Label5";
			this.actual_Label5.Size = new System.Drawing.Size(85, 21);
			this.actual_Label5.TabIndex = 24;
			this.actual_Label5.Text = "Actual Legend 5";
			this.actual_Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.actual_Label5.Visible = false;
			//
			//actual_Label6
			//
			this.actual_Label6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left)));
			this.actual_Label6.AutoSize = true;
			this.actual_Label6.ImageAlign = ContentAlignment.BottomLeft;
			this.actual_Label6.Location = new System.Drawing.Point(98, 140);
			this.actual_Label6.Name = "actual_Label6";
			this.actual_Label6.Size = new System.Drawing.Size(85, 27);
			this.actual_Label6.TabIndex = 25;
			this.actual_Label6.Text = "Actual Legend 6";
			this.actual_Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.actual_Label6.Visible = false;
			//
			//TableLayoutPanel6
			//
			this.TableLayoutPanel6.ColumnCount = 1;
			this.TableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.TableLayoutPanel6.Controls.Add(this.TableLayoutPanel1, 0, 0);
			this.TableLayoutPanel6.Controls.Add(this.oK_Button, 0, 1);
			this.TableLayoutPanel6.Location = new System.Drawing.Point(533, 405);
			this.TableLayoutPanel6.Name = "TableLayoutPanel6";
			this.TableLayoutPanel6.RowCount = 2;
			this.TableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70.78651f));
			this.TableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.21348f));
			this.TableLayoutPanel6.Size = new System.Drawing.Size(254, 89);
			this.TableLayoutPanel6.TabIndex = 19;
			//
			//TableLayoutPanel1
			//
			this.TableLayoutPanel1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.TableLayoutPanel1.ColumnCount = 2;
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.TableLayoutPanel1.Controls.Add(this.saveButton, 0, 0);
			this.TableLayoutPanel1.Controls.Add(this.releaseButton, 1, 0);
			this.TableLayoutPanel1.Controls.Add(this.ini_Button, 1, 1);
			this.TableLayoutPanel1.Controls.Add(this.print_Button, 0, 1);
			this.TableLayoutPanel1.Location = new System.Drawing.Point(3, 4);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RowCount = 2;
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			this.TableLayoutPanel1.Size = new System.Drawing.Size(248, 56);
			this.TableLayoutPanel1.TabIndex = 17;
			//
			//saveButton
			//
			this.saveButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.saveButton.Location = new System.Drawing.Point(5, 3);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(116, 22);
			this.saveButton.TabIndex = 17;
			this.saveButton.Text = "Curve to Background";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			//
			//releaseButton
			//
			this.releaseButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.releaseButton.Enabled = false;
			this.releaseButton.Location = new System.Drawing.Point(129, 3);
			this.releaseButton.Name = "releaseButton";
			this.releaseButton.Size = new System.Drawing.Size(116, 22);
			this.releaseButton.TabIndex = 18;
			this.releaseButton.Text = "Background ON/OFF";
			this.releaseButton.UseVisualStyleBackColor = true;
			this.releaseButton.Click += new System.EventHandler(this.releaseButton_Click);
			//
			//ini_Button
			//
			this.ini_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ini_Button.Location = new System.Drawing.Point(129, 31);
			this.ini_Button.Name = "ini_Button";
			this.ini_Button.Size = new System.Drawing.Size(116, 22);
			this.ini_Button.TabIndex = 19;
			this.ini_Button.Text = "Save INI Curve";
			this.ini_Button.UseVisualStyleBackColor = true;
			this.ini_Button.Click += new System.EventHandler(this.ini_Button_Click);
			//
			//print_Button
			//
			this.print_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.print_Button.Location = new System.Drawing.Point(5, 31);
			this.print_Button.Name = "print_Button";
			this.print_Button.Size = new System.Drawing.Size(116, 22);
			this.print_Button.TabIndex = 15;
			this.print_Button.Text = "Print";
			this.print_Button.UseVisualStyleBackColor = true;
			this.print_Button.Click += new System.EventHandler(this.print_Button_Click);
			//
			//oK_Button
			//
			this.oK_Button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.oK_Button.Location = new System.Drawing.Point(3, 66);
			this.oK_Button.Name = "oK_Button";
			this.oK_Button.Size = new System.Drawing.Size(248, 20);
			this.oK_Button.TabIndex = 16;
			this.oK_Button.Text = "OK";
			this.oK_Button.UseVisualStyleBackColor = true;
			this.oK_Button.Click += new System.EventHandler(this.oK_Button_Click);
            //
            //statistics_GroupBox
            //
            this.statistics_GroupBox.Controls.Add(this.curve3_CheckBox);
            this.statistics_GroupBox.Controls.Add(this.memoryCheckBox);
            this.statistics_GroupBox.Controls.Add(this.max_TextBox);
            this.statistics_GroupBox.Controls.Add(this.min_TextBox);
            this.statistics_GroupBox.Controls.Add(this.y_TextBox);
            this.statistics_GroupBox.Controls.Add(this.x_TextBox);
            this.statistics_GroupBox.Controls.Add(this.statistics_Label5);
            this.statistics_GroupBox.Controls.Add(this.statistics_Label4);
            this.statistics_GroupBox.Controls.Add(this.statistics_Label2);
            this.statistics_GroupBox.Controls.Add(this.statistics_Label1);
            this.statistics_GroupBox.Location = new System.Drawing.Point(3, 405);
            this.statistics_GroupBox.Name = "statistics_GroupBox";
            this.statistics_GroupBox.Size = new System.Drawing.Size(524, 82);
            this.statistics_GroupBox.TabIndex = 13;
            this.statistics_GroupBox.TabStop = false;
            this.statistics_GroupBox.Text = "Statistics";
            //
            //curve3_CheckBox
            //
            this.curve3_CheckBox.AutoSize = true;
            this.curve3_CheckBox.Location = new System.Drawing.Point(367, 17);
            this.curve3_CheckBox.Name = "curve3_CheckBox";
            this.curve3_CheckBox.Size = new System.Drawing.Size(144, 17);
            this.curve3_CheckBox.TabIndex = 13;
            this.curve3_CheckBox.Text = "Display 3rd Curve in Plot.";
            this.curve3_CheckBox.UseVisualStyleBackColor = true;
            this.curve3_CheckBox.Visible = false;
            this.curve3_CheckBox.CheckedChanged += new EventHandler(this.curve3_CheckBox_CheckedChanged);
            //
            //memoryCheckBox
            //
            this.memoryCheckBox.AutoSize = true;
            this.memoryCheckBox.Enabled = false;
            this.memoryCheckBox.Location = new System.Drawing.Point(366, 47);
            this.memoryCheckBox.Name = "memoryCheckBox";
            this.memoryCheckBox.Size = new System.Drawing.Size(152, 17);
            this.memoryCheckBox.TabIndex = 12;
            this.memoryCheckBox.Text = "Background Curve Stored.";
            this.memoryCheckBox.UseVisualStyleBackColor = true;
            //
            //max_TextBox
            //
            this.max_TextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.max_TextBox.Location = new System.Drawing.Point(202, 15);
            this.max_TextBox.Name = "max_TextBox";
            this.max_TextBox.ReadOnly = true;
            this.max_TextBox.Size = new System.Drawing.Size(100, 20);
            this.max_TextBox.TabIndex = 11;
            //
            //min_TextBox
            //
            this.min_TextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.min_TextBox.Location = new System.Drawing.Point(202, 45);
            this.min_TextBox.Name = "min_TextBox";
            this.min_TextBox.ReadOnly = true;
            this.min_TextBox.Size = new System.Drawing.Size(100, 20);
            this.min_TextBox.TabIndex = 10;
            //
            //y_TextBox
            //
            this.y_TextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.y_TextBox.Location = new System.Drawing.Point(56, 15);
            this.y_TextBox.Name = "y_TextBox";
            this.y_TextBox.ReadOnly = true;
            this.y_TextBox.Size = new System.Drawing.Size(100, 20);
            this.y_TextBox.TabIndex = 8;
            //
            //x_TextBox
            //
            this.x_TextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.x_TextBox.Location = new System.Drawing.Point(56, 45);
            this.x_TextBox.Name = "x_TextBox";
            this.x_TextBox.ReadOnly = true;
            this.x_TextBox.Size = new System.Drawing.Size(100, 20);
            this.x_TextBox.TabIndex = 7;
            //
            //statistics_Label5
            //
            this.statistics_Label5.AutoSize = true;
            this.statistics_Label5.Location = new System.Drawing.Point(159, 18);
			this.statistics_Label5.Name = "statistics_Label5";
			this.statistics_Label5.Size = new System.Drawing.Size(37, 13);
			this.statistics_Label5.TabIndex = 6;
			this.statistics_Label5.Text = "Max Y";
            //
            //statistics_Label4
            //
            this.statistics_Label4.AutoSize = true;
            this.statistics_Label4.Location = new System.Drawing.Point(162, 48);
			this.statistics_Label4.Name = "statistics_Label4";
			this.statistics_Label4.Size = new System.Drawing.Size(34, 13);
			this.statistics_Label4.TabIndex = 5;
			this.statistics_Label4.Text = "Min Y";
            //
            //statistics_Label2
            //
            this.statistics_Label2.AutoSize = true;
            this.statistics_Label2.Location = new System.Drawing.Point(6, 18);
			this.statistics_Label2.Name = "statistics_Label2";
			this.statistics_Label2.Size = new System.Drawing.Size(44, 13);
			this.statistics_Label2.TabIndex = 3;
			this.statistics_Label2.Text = "Y Value";
            //
            //statistics_Label1
            //
            this.statistics_Label1.AutoSize = true;
            this.statistics_Label1.Location = new System.Drawing.Point(6, 48);
			this.statistics_Label1.Name = "statistics_Label1";
			this.statistics_Label1.Size = new System.Drawing.Size(44, 13);
			this.statistics_Label1.TabIndex = 2;
			this.statistics_Label1.Text = "X Value";
			//
			//mSChart
			//
			this.mSChart.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right))));
			this.mSChart.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.mSChart.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
			this.mSChart.BackImageTransparentColor = System.Drawing.Color.White;
			this.mSChart.BackSecondaryColor = System.Drawing.Color.White;
			this.mSChart.BorderlineColor = System.Drawing.Color.SkyBlue;
			this.mSChart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			this.mSChart.BorderlineWidth = 2;
			//chartArea1
			//
			chartArea1.AxisX.IsLabelAutoFit = false;
			chartArea1.AxisX.LabelStyle.Angle = -90;
			chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisX.LineColor = System.Drawing.Color.DimGray;
			chartArea1.AxisX.LineWidth = 2;
			chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Gainsboro;
			chartArea1.AxisX.Title = "X Title";
			chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Trebuchet MS", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartArea1.AxisY.LineColor = System.Drawing.Color.DimGray;
			chartArea1.AxisY.LineWidth = 2;
			chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Gainsboro;
			chartArea1.AxisY.Title = "Y Title";
			chartArea1.BackColor = System.Drawing.SystemColors.MenuBar;
			chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
			chartArea1.BackSecondaryColor = System.Drawing.Color.White;
			chartArea1.BorderColor = System.Drawing.Color.DimGray;
			chartArea1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
			chartArea1.CursorX.Interval = 0;
			chartArea1.CursorX.IsUserEnabled = true;
			chartArea1.CursorX.IsUserSelectionEnabled = true;
			chartArea1.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.CursorY.Interval = 0;
			chartArea1.CursorY.IsUserEnabled = true;
			chartArea1.CursorY.IsUserSelectionEnabled = true;
			chartArea1.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartArea1.Name = "ChartArea";
			chartArea1.ShadowColor = System.Drawing.SystemColors.ActiveBorder;
			this.mSChart.ChartAreas.Add(chartArea1);
			this.mSChart.Location = new System.Drawing.Point(3, 3);
			this.mSChart.Name = "mSChart";
			this.mSChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.EarthTones;
			//chartSerie1
			//
			chartSerie1.BorderWidth = 2;
			chartSerie1.ChartArea = "ChartArea";
			chartSerie1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie1.Color = System.Drawing.Color.YellowGreen;
			chartSerie1.IsVisibleInLegend = false;
			chartSerie1.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie1.Name = "ChartSerie0";
			//chartSerie2
			//
			chartSerie2.BorderWidth = 2;
			chartSerie2.ChartArea = "ChartArea";
			chartSerie2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie2.Color = System.Drawing.Color.SeaGreen;
			chartSerie2.IsVisibleInLegend = false;
			chartSerie2.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie2.Name = "ChartSerie1";
			//chartSerie3
			//
			chartSerie3.BorderWidth = 2;
			chartSerie3.ChartArea = "ChartArea";
			chartSerie3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie3.Color = System.Drawing.Color.CadetBlue;
			chartSerie3.IsVisibleInLegend = false;
			chartSerie3.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie3.Name = "ChartSerie2";
			//chartSerie4
			//
			chartSerie4.BorderWidth = 2;
			chartSerie4.ChartArea = "ChartArea";
			chartSerie4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie4.Color = System.Drawing.Color.RoyalBlue;
			chartSerie4.IsVisibleInLegend = false;
			chartSerie4.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie4.Name = "ChartSerie3";
			//chartSerie5
			//
			chartSerie5.BorderWidth = 2;
			chartSerie5.ChartArea = "ChartArea";
			chartSerie5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie5.Color = System.Drawing.Color.DarkViolet;
			chartSerie5.IsVisibleInLegend = false;
			chartSerie5.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie5.Name = "ChartSerie4";
			//chartSerie6
			//
			chartSerie6.BorderWidth = 2;
			chartSerie6.ChartArea = "ChartArea";
			chartSerie6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie6.Color = System.Drawing.Color.Crimson;
			chartSerie6.IsVisibleInLegend = false;
			chartSerie6.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie6.Name = "ChartSerie5";
			//chartSerie7
			//
			chartSerie7.BorderWidth = 2;
			chartSerie7.ChartArea = "ChartArea";
			chartSerie7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie7.Color = System.Drawing.Color.Goldenrod;
			chartSerie7.IsVisibleInLegend = false;
			chartSerie7.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie7.Name = "ChartSerie6";
			//chartSerie8
			//
			chartSerie8.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Top;
			chartSerie8.BorderWidth = 2;
			chartSerie8.ChartArea = "ChartArea";
			chartSerie8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie8.Color = System.Drawing.Color.Maroon;
			chartSerie8.IsVisibleInLegend = false;
			chartSerie8.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie8.Name = "ChartSerie7";
			//chartSerie9
			//
			chartSerie9.BorderWidth = 2;
			chartSerie9.ChartArea = "ChartArea";
			chartSerie9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie9.Color = System.Drawing.Color.DarkBlue;
			chartSerie9.IsVisibleInLegend = false;
			chartSerie9.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie9.Name = "ChartSerie8";
			//chartSerie10
			//
			chartSerie10.BorderWidth = 2;
			chartSerie10.ChartArea = "ChartArea";
			chartSerie10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerie10.Color = System.Drawing.Color.OrangeRed;
			chartSerie10.IsVisibleInLegend = false;
			chartSerie10.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie10.Name = "ChartSerie9";
			//chartSerieP1
			//
			chartSerieP1.ChartArea = "ChartArea";
			chartSerieP1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP1.Color = System.Drawing.Color.GreenYellow;
			chartSerieP1.IsVisibleInLegend = false;
			chartSerieP1.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP1.Name = "ChartSerie_P0";
			//chartSerieP2
			//
			chartSerieP2.ChartArea = "ChartArea";
			chartSerieP2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP2.Color = System.Drawing.Color.DarkSeaGreen;
			chartSerieP2.IsVisibleInLegend = false;
			chartSerieP2.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP2.Name = "ChartSerie_P1";
			//chartSerieP3
			//
			chartSerieP3.ChartArea = "ChartArea";
			chartSerieP3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP3.Color = System.Drawing.Color.PowderBlue;
			chartSerieP3.IsVisibleInLegend = false;
			chartSerieP3.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP3.Name = "ChartSerie_P2";
			//chartSerieP4
			//
			chartSerieP4.ChartArea = "ChartArea";
			chartSerieP4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP4.Color = System.Drawing.Color.LightSteelBlue;
			chartSerieP4.IsVisibleInLegend = false;
			chartSerieP4.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP4.Name = "ChartSerie_P3";
			//chartSerieP5
			//
			chartSerieP5.ChartArea = "ChartArea";
			chartSerieP5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP5.Color = System.Drawing.Color.Thistle;
			chartSerieP5.IsVisibleInLegend = false;
			chartSerieP5.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP5.Name = "ChartSerie_P4";
			//chartSerieP6
			//
			chartSerieP6.ChartArea = "ChartArea";
			chartSerieP6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP6.Color = System.Drawing.Color.PaleVioletRed;
			chartSerieP6.IsVisibleInLegend = false;
			chartSerieP6.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP6.Name = "ChartSerie_P5";
			//chartSerieP7
			//
			chartSerieP7.ChartArea = "ChartArea";
			chartSerieP7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP7.Color = System.Drawing.Color.Khaki;
			chartSerieP7.IsVisibleInLegend = false;
			chartSerieP7.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP7.Name = "ChartSerie_P6";
			//chartSerieP8
			//
			chartSerieP8.ChartArea = "ChartArea";
			chartSerieP8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP8.Color = System.Drawing.Color.IndianRed;
			chartSerieP8.IsVisibleInLegend = false;
			chartSerieP8.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP8.Name = "ChartSerie_P7";
			//chartSerieP9
			//
			chartSerieP9.ChartArea = "ChartArea";
			chartSerieP9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP9.Color = System.Drawing.Color.SlateBlue;
			chartSerieP9.IsVisibleInLegend = false;
			chartSerieP9.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP9.Name = "ChartSerie_P8";
			//chartSerieP10
			//
			chartSerieP10.ChartArea = "ChartArea";
			chartSerieP10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			chartSerieP10.Color = System.Drawing.Color.LightSalmon;
			chartSerieP10.IsVisibleInLegend = false;
			chartSerieP10.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerieP10.Name = "ChartSerie_P9";
			//chartSerie3rd
			//
			chartSerie3rd.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			chartSerie3rd.ChartArea = "ChartArea";
			chartSerie3rd.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			chartSerie3rd.Color = System.Drawing.Color.Red;
			chartSerie3rd.IsVisibleInLegend = false;
			chartSerie3rd.LabelBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			chartSerie3rd.Name = "ChartSerie_3rd";
			this.mSChart.Series.Add(chartSerie1);
			this.mSChart.Series.Add(chartSerie2);
			this.mSChart.Series.Add(chartSerie3);
			this.mSChart.Series.Add(chartSerie4);
			this.mSChart.Series.Add(chartSerie5);
			this.mSChart.Series.Add(chartSerie6);
			this.mSChart.Series.Add(chartSerie7);
			this.mSChart.Series.Add(chartSerie8);
			this.mSChart.Series.Add(chartSerie9);
			this.mSChart.Series.Add(chartSerie10);
			this.mSChart.Series.Add(chartSerieP1);
			this.mSChart.Series.Add(chartSerieP2);
			this.mSChart.Series.Add(chartSerieP3);
			this.mSChart.Series.Add(chartSerieP4);
			this.mSChart.Series.Add(chartSerieP5);
			this.mSChart.Series.Add(chartSerieP6);
			this.mSChart.Series.Add(chartSerieP7);
			this.mSChart.Series.Add(chartSerieP8);
			this.mSChart.Series.Add(chartSerieP9);
			this.mSChart.Series.Add(chartSerieP10);
			this.mSChart.Series.Add(chartSerie3rd);
			this.mSChart.Size = new System.Drawing.Size(524, 396);
			this.mSChart.TabIndex = 0;
			this.mSChart.Text = "Chart";
			//chartTitle1
			//
			chartTitle1.Font = new System.Drawing.Font("Trebuchet MS", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			chartTitle1.Name = "Title";
			chartTitle1.ShadowColor = System.Drawing.SystemColors.ControlLight;
			chartTitle1.Text = "Title";
			chartTitle1.TextStyle = System.Windows.Forms.DataVisualization.Charting.TextStyle.Shadow;
			this.mSChart.Titles.Add(chartTitle1);
			this.mSChart.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.mSChart_CursorPositionChanged);
			this.mSChart.MouseUp += new MouseEventHandler(mSChart_MouseUp);
			//
			//chartForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(795, 502);
			this.Controls.Add(this.TableLayoutPanel2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(803, 536);
			this.Name = "chartForm";
			this.Text = "chartForm";
			this.FormClosed += new FormClosedEventHandler(chartForm_FormClosed);
			this.Load += new EventHandler(chartForm_Load);
			this.TableLayoutPanel2.ResumeLayout(false);
			this.TableLayoutPanel3.ResumeLayout(false);
			this.previousGroupBox.ResumeLayout(false);
			this.TableLayoutPanel5.ResumeLayout(false);
			this.TableLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
			this.actualGroupBox.ResumeLayout(false);
			this.TableLayoutPanel4.ResumeLayout(false);
			this.TableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.actual_PictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.TableLayoutPanel6.ResumeLayout(false);
			this.TableLayoutPanel1.ResumeLayout(false);
			this.statistics_GroupBox.ResumeLayout(false);
			this.statistics_GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mSChart)).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Array column used by MouseUp to read the cursor sample; getCursorLatch writes it through
		/// a ref parameter with the current function number.
		/// </summary>
		public int chartIndex;
		/// <summary>
		/// Sample row the cursor is latched to, set by SetPosition and read by MouseUp; it starts
		/// at 0.
		/// </summary>
		public int arrayIndex;
		/// <summary>
		/// This window's number, passed to Methods.InitLegend when a background is stored and to
		/// the INI export form.
		/// </summary>
		public int chartWindowIndex;
        /// <summary>
        /// Compared with the exact string "log"; any other value, including null, is treated as a
        /// linear axis.
        /// </summary>
        public string ScaleTypeX;
		public string ScaleTypeY;
        public string MinX;
        public string MaxX;
        public string MinY;
        public string MaxY;
        
        public string numSignals;
        /// <summary>
        /// Set to false while MouseUp moves the cursor itself, so that CursorPositionChanged does
        /// not recompute arrayIndex from a position this code has just set.
        /// </summary>
        private bool mouseInteraction = true;
		/// <summary>
		/// True when a radio in the actual legend was last chosen, false for the previous legend;
		/// it decides whether MouseUp reads the current arrays or the _Prev arrays.
		/// </summary>
		private bool actualCurveSelected = true;

        public chartForm()
		{
			InitializeComponent();

		}

		/// <summary>
		/// Each closing window lowers the shared window count; any failure is reported through
		/// UnHandleError rather than thrown.
		/// </summary>
		private void chartForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				LFGlobals lib = LFGlobals.Instance;
				lib.Variables.chartCounter--;

				// Only when the count reaches -1 is the graph-limits menu item enabled again, so
				// it stays disabled while any counted window remains.
				if (lib.Variables.chartCounter == -1)
					lib.GraphLimitsItem.Enabled = true;
			}
			catch (Exception ex)
			{
				Methods.UnHandleError("chartForm_FormClosed", ex.ToString());
			}
		}
		private void chartForm_Load(object sender, EventArgs e)
		{
			try {
			// Run first so that, if only one curve box is checked, that box is locked before the
			// user can clear it.
			countCheckedCheckBoxes();

			int index = -1;
			// Maps the first legend label to the function number, which is also the series
			// position and the array column, and makes it the cursor's curve, as the checked
			// first radio says. If the text matches none of the ten names, index stays -1 and the
			// array access below throws, which is reported through UnHandleError.
			switch (actual_Label1.Text) {
				case "Filter Transfer":
					index = 0;
					break;
				case "PLL Closed Loop Response":
					index = 1;
					break;
				case "PLL Phase Margin":
					index = 2;
					break;
				case "20 Log Gvco":
					index = 3;
					break;
				case "20 Log GRef":
					index = 4;
					break;
				case "20 Log Gdet":
					index = 5;
					break;
				case "20 Log Gin":
					index = 6;
					break;
				case "20 Log Gfdn":
					index = 7;
					break;
				case "20 Log Gfdp":
					index = 8;
					break;
				case "PLL Open Loop Response":
					index = 9;
					break;
			}

			LFGlobals.Instance.Variables.functionCurveNo = index;

			// A false entry means a background has been stored for this function at some point.
			// The window then shows the stored state, and the second flag decides between the on
			// and off button labels and whether the previous legend is visible.
			if (LFGlobals.Instance.Variables.thisIsTheFirstChart[index] != true) {
				memoryCheckBox.Checked = true;
				releaseButton.Enabled = true;

				if (LFGlobals.Instance.Variables.previosChartStoredInMemory[index]) {
					releaseButton.Text = "Background OFF";
					previousGroupBox.Visible = true;

				} else {
					releaseButton.Text = "Background ON";
					previousGroupBox.Visible = false;
				}
			}
			} catch (Exception ex){
                Methods.UnHandleError("chartForm_Load", ex.ToString());
            }
        }
		/// <summary>
		/// Keeps at least one curve drawn. It counts the checked visibility boxes across both
		/// legends; with exactly one, that box is disabled so it can't be cleared. With zero or two
		/// or more, every disabled box is enabled again. Hidden boxes are counted too.
		/// </summary>
		private void countCheckedCheckBoxes()
		{
			try {
			int count = 0;

			if (actual_CheckBox1.Checked == true)
				count++;
			if (actual_CheckBox2.Checked == true)
				count++;
			if (actual_CheckBox3.Checked == true)
				count++;
			if (actual_CheckBox4.Checked == true)
				count++;
			if (actual_CheckBox5.Checked == true)
				count++;
			if (actual_CheckBox6.Checked == true)
				count++;

			if (previous_CheckBox1.Checked == true)
				count++;
			if (previous_CheckBox2.Checked == true)
				count++;
			if (previous_CheckBox3.Checked == true)
				count++;
			if (previous_CheckBox4.Checked == true)
				count++;
			if (previous_CheckBox5.Checked == true)
				count++;
			if (previous_CheckBox6.Checked == true)
				count++;

			// Example: actual box 2 is the only checked box; count is 1, so only actual_CheckBox2
			// is disabled. Checking a second box makes count 2, and the else branch re-enables box
			// 2.
			if (count == 1)
			{
				if (actual_CheckBox1.Checked == true)
					actual_CheckBox1.Enabled = false;
				if (actual_CheckBox2.Checked == true)
					actual_CheckBox2.Enabled = false;
				if (actual_CheckBox3.Checked == true)
					actual_CheckBox3.Enabled = false;
				if (actual_CheckBox4.Checked == true)
					actual_CheckBox4.Enabled = false;
				if (actual_CheckBox5.Checked == true)
					actual_CheckBox5.Enabled = false;
				if (actual_CheckBox6.Checked == true)
					actual_CheckBox6.Enabled = false;

				if (previous_CheckBox1.Checked == true)
					previous_CheckBox1.Enabled = false;
				if (previous_CheckBox2.Checked == true)
					previous_CheckBox2.Enabled = false;
				if (previous_CheckBox3.Checked == true)
					previous_CheckBox3.Enabled = false;
				if (previous_CheckBox4.Checked == true)
					previous_CheckBox4.Enabled = false;
				if (previous_CheckBox5.Checked == true)
					previous_CheckBox5.Enabled = false;
				if (previous_CheckBox6.Checked == true)
					previous_CheckBox6.Enabled = false;
			}
			else
			{
				if (actual_CheckBox1.Enabled == false)
					actual_CheckBox1.Enabled = true;
				if (actual_CheckBox2.Enabled == false)
					actual_CheckBox2.Enabled = true;
				if (actual_CheckBox3.Enabled == false)
					actual_CheckBox3.Enabled = true;
				if (actual_CheckBox4.Enabled == false)
					actual_CheckBox4.Enabled = true;
				if (actual_CheckBox5.Enabled == false)
					actual_CheckBox5.Enabled = true;
				if (actual_CheckBox6.Enabled == false)
					actual_CheckBox6.Enabled = true;

				if (previous_CheckBox1.Enabled == false)
					previous_CheckBox1.Enabled = true;
				if (previous_CheckBox2.Enabled == false)
					previous_CheckBox2.Enabled = true;
				if (previous_CheckBox3.Enabled == false)
					previous_CheckBox3.Enabled = true;
				if (previous_CheckBox4.Enabled == false)
					previous_CheckBox4.Enabled = true;
				if (previous_CheckBox5.Enabled == false)
					previous_CheckBox5.Enabled = true;
				if (previous_CheckBox6.Enabled == false)
					previous_CheckBox6.Enabled = true;
			}
			} catch (Exception ex){
                Methods.UnHandleError("countCheckedCheckBoxes", ex.ToString());
            }
        }


		/// <summary>
		/// Stores the current curve of this window's function as the background and shows it in
		/// every matching window. If the label text matches no function, index stays -1 and the
		/// first array access throws, which is reported through UnHandleError.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			try {
			// Save variables in the backups arrays
			int index = -1;

			switch (actual_Label1.Text) {
				case "Filter Transfer":
					index = 0;
					break;
				case "PLL Closed Loop Response":
					index = 1;
					break;
				case "PLL Phase Margin":
					index = 2;
					break;
				case "20 Log Gvco":
					index = 3;
					break;
				case "20 Log GRef":
					index = 4;
					break;
				case "20 Log Gdet":
					index = 5;
					break;
				case "20 Log Gin":
					index = 6;
					break;
				case "20 Log Gfdn":
					index = 7;
					break;
				case "20 Log Gfdp":
					index = 8;
					break;
				case "PLL Open Loop Response":
					index = 9;
					break;
			}

			int i;
            // Copies a fixed 1999 rows, 0 to 1998, of the function's column from the current
            // arrays into the _Prev arrays, however many samples the curve really has.
            for (i = 0; i < 1999; i++)
            {
                LFGlobals.Instance.Variables.chartArrayX_Prev[i, index] = LFGlobals.Instance.Variables.chartArrayX[i, index];
                LFGlobals.Instance.Variables.chartArrayY_Prev[i, index] = LFGlobals.Instance.Variables.chartArrayY[i, index];
				
				// Function 3 stores columns 4 to 8 with it, so the whole group of five curves gets
				// a background in one step.
				if (index == 3) {
                    LFGlobals.Instance.Variables.chartArrayX_Prev[i, 4] = LFGlobals.Instance.Variables.chartArrayX[i, 4];
                    LFGlobals.Instance.Variables.chartArrayY_Prev[i, 4] = LFGlobals.Instance.Variables.chartArrayY[i, 4];

                    LFGlobals.Instance.Variables.chartArrayX_Prev[i, 5] = LFGlobals.Instance.Variables.chartArrayX[i, 5];
                    LFGlobals.Instance.Variables.chartArrayY_Prev[i, 5] = LFGlobals.Instance.Variables.chartArrayY[i, 5];

                    LFGlobals.Instance.Variables.chartArrayX_Prev[i, 6] = LFGlobals.Instance.Variables.chartArrayX[i, 6];
                    LFGlobals.Instance.Variables.chartArrayY_Prev[i, 6] = LFGlobals.Instance.Variables.chartArrayY[i, 6];

                    LFGlobals.Instance.Variables.chartArrayX_Prev[i, 7] = LFGlobals.Instance.Variables.chartArrayX[i, 7];
                    LFGlobals.Instance.Variables.chartArrayY_Prev[i, 7] = LFGlobals.Instance.Variables.chartArrayY[i, 7];

                    LFGlobals.Instance.Variables.chartArrayX_Prev[i, 8] = LFGlobals.Instance.Variables.chartArrayX[i, 8];
                    LFGlobals.Instance.Variables.chartArrayY_Prev[i, 8] = LFGlobals.Instance.Variables.chartArrayY[i, 8];
                }
            }


			//Add to the Backup graphs
			for (i = 0; i < 20; i++)
			{
				// Every open chart window whose first legend label matches this one gets the
				// background. There are 20 slots, and empty slots are null.
				if (LFGlobals.Instance.Charts[i] != null)
				{
					if (actual_Label1.Text == LFGlobals.Instance.Charts[i].actual_Label1.Text)
					{
						// Background series sit ten positions after their actual series; for
						// example, function 2 goes to series 12.
						LFGlobals.Instance.Charts[i].mSChart.Series[index + 10].Points.Clear();
						// The phase-noise group's other background series, 14-18, are refilled
						// and shown with it.
						if (index == 3) {
							for (int serie = 14; serie <= 18; serie++) {
								LFGlobals.Instance.Charts[i].mSChart.Series[serie].Points.Clear();
								LFGlobals.Instance.Charts[i].mSChart.Series[serie].Enabled = true;
							}
						}
						// Adds samples 0 through chartArrayMaxIndex inclusive, from the _Prev
						// arrays just filled. With chartArrayMaxIndex 499 each series gets 500
						// points. The do-while always adds at least sample 0.
						int k = 0;
						do
						{
							LFGlobals.Instance.Charts[i].mSChart.Series[index + 10].Points.AddXY(LFGlobals.Instance.Variables.chartArrayX_Prev[k, index], LFGlobals.Instance.Variables.chartArrayY_Prev[k, index]);
							
							if (index == 3) {
                                LFGlobals.Instance.Charts[i].mSChart.Series[14].Points.AddXY(LFGlobals.Instance.Variables.chartArrayX_Prev[k, 4], LFGlobals.Instance.Variables.chartArrayY_Prev[k, 4]);
                                LFGlobals.Instance.Charts[i].mSChart.Series[15].Points.AddXY(LFGlobals.Instance.Variables.chartArrayX_Prev[k, 5], LFGlobals.Instance.Variables.chartArrayY_Prev[k, 5]);
                                LFGlobals.Instance.Charts[i].mSChart.Series[16].Points.AddXY(LFGlobals.Instance.Variables.chartArrayX_Prev[k, 6], LFGlobals.Instance.Variables.chartArrayY_Prev[k, 6]);
                                LFGlobals.Instance.Charts[i].mSChart.Series[17].Points.AddXY(LFGlobals.Instance.Variables.chartArrayX_Prev[k, 7], LFGlobals.Instance.Variables.chartArrayY_Prev[k, 7]);
                                LFGlobals.Instance.Charts[i].mSChart.Series[18].Points.AddXY(LFGlobals.Instance.Variables.chartArrayX_Prev[k, 8], LFGlobals.Instance.Variables.chartArrayY_Prev[k, 8]);
                            }
							k++;
						} while (k <= LFGlobals.Instance.Variables.chartArrayMaxIndex);
						LFGlobals.Instance.Charts[i].previousGroupBox.Visible = true;
						LFGlobals.Instance.Charts[i].memoryCheckBox.Checked = true;

						// Called with false, the target window's number and the function number,
						// after the group box is shown and before the series is renamed and
						// enabled.
						Methods.InitLegend(false, LFGlobals.Instance.Charts[i].chartWindowIndex, index);

						// Renames the background series to the function's heading from
						// Constants.chartArrayY_Heading plus "Prev".
						LFGlobals.Instance.Charts[i].mSChart.Series[index + 10].Name = Constants.chartArrayY_Heading[index] + "Prev";
						LFGlobals.Instance.Charts[i].mSChart.Series[index + 10].Enabled = true;
						LFGlobals.Instance.Charts[i].releaseButton.Enabled = true;
						LFGlobals.Instance.Charts[i].releaseButton.Text = "Background OFF";
						LFGlobals.Instance.Charts[i].previousGroupBox.Visible = true;
						LFGlobals.Instance.Charts[i].mSChart.Invalidate();
					}
				}
			}

			// These flags are set after all windows are redrawn; a window opened later reads them
			// in chartForm_Load.
			LFGlobals.Instance.Variables.thisIsTheFirstChart[index] = false;
			LFGlobals.Instance.Variables.previosChartStoredInMemory[index] = true;

			if (index == 3) {
                LFGlobals.Instance.Variables.thisIsTheFirstChart[4] = false;
                LFGlobals.Instance.Variables.thisIsTheFirstChart[5] = false;
                LFGlobals.Instance.Variables.thisIsTheFirstChart[6] = false;
                LFGlobals.Instance.Variables.thisIsTheFirstChart[7] = false;
                LFGlobals.Instance.Variables.thisIsTheFirstChart[8] = false;

                LFGlobals.Instance.Variables.previosChartStoredInMemory[4] = true;
                LFGlobals.Instance.Variables.previosChartStoredInMemory[5] = true;
                LFGlobals.Instance.Variables.previosChartStoredInMemory[6] = true;
                LFGlobals.Instance.Variables.previosChartStoredInMemory[7] = true;
                LFGlobals.Instance.Variables.previosChartStoredInMemory[8] = true;
            }
			} catch (Exception ex){
                Methods.UnHandleError("saveButton_Click", ex.ToString());
            }
        }

		/// <summary>
		/// Shows or hides this window's background curve and records the choice in
		/// previosChartStoredInMemory for the function. Only this window's series change; other
		/// open windows keep their state. An unknown label gives index -1, and Series[9] is then
		/// the one tested.
		/// </summary>
		private void releaseButton_Click(object sender, EventArgs e)
		{
			try {
			int index = -1;

			switch (actual_Label1.Text) {
				case "Filter Transfer":
					index = 0;
					break;
				case "PLL Closed Loop Response":
					index = 1;
					break;
				case "PLL Phase Margin":
					index = 2;
					break;
				case "20 Log Gvco":
					index = 3;
					break;
				case "20 Log GRef":
					index = 4;
					break;
				case "20 Log Gdet":
					index = 5;
					break;
				case "20 Log Gin":
					index = 6;
					break;
				case "20 Log Gfdn":
					index = 7;
					break;
				case "20 Log Gfdp":
					index = 8;
					break;
				case "PLL Open Loop Response":
					index = 9;
					break;
			}


			// Toggles by the series' current Enabled state, not by the stored flag. The flag is
			// then set to match, for index 3 together with 4-8 and their series 14-18.
			if (mSChart.Series[10 + index].Enabled == true)
			{
				releaseButton.Text = "Background ON";
				LFGlobals.Instance.Variables.previosChartStoredInMemory[index] = false;

				if (index == 3) {
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[4] = false;
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[5] = false;
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[6] = false;
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[7] = false;
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[8] = false;
                    for (int serie = 14; serie <= 18; serie++)
                        mSChart.Series[serie].Enabled = false;
                }


				// Checks whether any visible actual box is still checked once the background is
				// hidden.
				bool oneIsChecked = false;

				if (actual_CheckBox1.Visible == true && actual_CheckBox1.Checked == true)
					oneIsChecked = true;
				else if (actual_CheckBox2.Visible == true && actual_CheckBox2.Checked == true)
					oneIsChecked = true;
				else if (actual_CheckBox3.Visible == true && actual_CheckBox3.Checked == true)
					oneIsChecked = true;
				else if (actual_CheckBox4.Visible == true && actual_CheckBox4.Checked == true)
					oneIsChecked = true;
				else if (actual_CheckBox5.Visible == true && actual_CheckBox5.Checked == true)
					oneIsChecked = true;
				else if (actual_CheckBox6.Visible == true && actual_CheckBox6.Checked == true)
					oneIsChecked = true;
				else
					oneIsChecked = false;

				// If none is, actual box 1 and radio 1 are checked, so an actual curve is on
				// screen and the cursor follows it.
				if (oneIsChecked == false)
				{
					actual_CheckBox1.Checked = true;
					actual_RadioButton1.Checked = true;
				}

				// This series is switched off after the checks above, so the test at the top sees
				// the old state on the next click.
				mSChart.Series[10 + index].Enabled = false;
				previousGroupBox.Visible = false;
			}
			else
			{
				releaseButton.Text = "Background OFF";
				LFGlobals.Instance.Variables.previosChartStoredInMemory[index] = true;

				if (index == 3) {
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[4] = true;
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[5] = true;
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[6] = true;
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[7] = true;
                    LFGlobals.Instance.Variables.previosChartStoredInMemory[8] = true;
                    for (int serie = 14; serie <= 18; serie++)
                        mSChart.Series[serie].Enabled = true;
                }

				mSChart.Series[10 + index].Enabled = true;
				previousGroupBox.Visible = true;
			}
			} catch (Exception ex){
                Methods.UnHandleError("releaseButton_Click", ex.ToString());
            }


        }

		/// <summary>
		/// Calls the chart's own printing manager; the true argument shows the print dialog before
		/// printing.
		/// </summary>
		private void print_Button_Click(object sender, EventArgs e)
		{
			try {
			// Any printing error goes to UnHandleError instead of the caller.
			mSChart.Printing.Print(true);
			} catch (Exception ex){
                Methods.UnHandleError("print_Button_Click", ex.ToString());
            }
		}

		/// <summary>
		/// Opens the INI export form with the names of all visible curves from both legends, actual
		/// curves first, each with a prefix showing its legend.
		/// </summary>
		private void ini_Button_Click(object sender, EventArgs e)
		{
			try {
			saveINICurveForm form = new saveINICurveForm();
			form.INI_ChartIndex = this.chartWindowIndex;


			// Hidden rows are marked with "NA" and left out of the list below.
			string[] actualCurve = new string[6];
			if (actual_Label1.Visible == true)
				actualCurve[0] = actual_Label1.Text;
			else
				actualCurve[0] = "NA";


			if (actual_Label2.Visible == true)
				actualCurve[1] = actual_Label2.Text;
			else
				actualCurve[1] = "NA";


			if (actual_Label3.Visible == true)
				actualCurve[2] = actual_Label3.Text;
			else
				actualCurve[2] = "NA";


			if (actual_Label4.Visible == true)
				actualCurve[3] = actual_Label4.Text;
			else
				actualCurve[3] = "NA";


			if (actual_Label5.Visible == true)
				actualCurve[4] = actual_Label5.Text;
			else
				actualCurve[4] = "NA";


			if (actual_Label6.Visible == true)
				actualCurve[5] = actual_Label6.Text;
			else
				actualCurve[5] = "NA";




			string[] previousCurve = new string[6];
			if (previous_Label1.Visible == true)
				previousCurve[0] = previous_Label1.Text;
			else
				previousCurve[0] = "NA";


			if (previous_Label2.Visible == true)
				previousCurve[1] = previous_Label2.Text;
			else
				previousCurve[1] = "NA";


			if (previous_Label3.Visible == true)
				previousCurve[2] = previous_Label3.Text;
			else
				previousCurve[2] = "NA";


			if (previous_Label4.Visible == true)
				previousCurve[3] = previous_Label4.Text;
			else
				previousCurve[3] = "NA";


			if (previous_Label5.Visible == true)
				previousCurve[4] = previous_Label5.Text;
			else
				previousCurve[4] = "NA";


			if (previous_Label6.Visible == true)
				previousCurve[5] = previous_Label6.Text;
			else
				previousCurve[5] = "NA";


			// The function number comes from the first actual label only; if its text matches none
			// of the ten names, functionNo is not assigned here.
			switch (actualCurve[0]) {
				case "Filter Transfer":
					form.functionNo = 0;
					break;
				case "PLL Closed Loop Response":
					form.functionNo = 1;
					break;
				case "PLL Phase Margin":
					form.functionNo = 2;
					break;
				case "20 Log Gvco":
					form.functionNo = 3;
					break;
				case "20 Log GRef":
					form.functionNo = 4;
					break;
				case "20 Log Gdet":
					form.functionNo = 5;
					break;
				case "20 Log Gin":
					form.functionNo = 6;
					break;
				case "20 Log Gfdn":
					form.functionNo = 7;
					break;
				case "20 Log Gfdp":
					form.functionNo = 8;
					break;
				case "PLL Open Loop Response":
					form.functionNo = 9;
					break;
			}

			// Items are added as "(Actual) name" for rows 1-6, then "(Previous) name" for rows
			// 1-6, skipping hidden rows.
			form.curves_ComboBox.Items.Clear();

			int counter = 0;

			for (counter = 0; counter < 6; counter++)
			{
				if (actualCurve[counter] != "NA")
					form.curves_ComboBox.Items.Add("(Actual) " + actualCurve[counter]);
			}

			for (counter = 0; counter < 6; counter++)
			{
				if (previousCurve[counter] != "NA")
					form.curves_ComboBox.Items.Add("(Previous) " + previousCurve[counter]);
			}


			// If no label is visible the list is empty, setting index 0 throws, and the form is
			// not shown; the exception goes to UnHandleError.
			form.curves_ComboBox.SelectedIndex = 0;
			form.Show();
			} catch (Exception ex){
                Methods.UnHandleError("ini_Button_Click", ex.ToString());
            }
        }

		/// <summary>
		/// Lowers the shared window count the same way FormClosed does, then disposes the form.
		/// </summary>
		public void oK_Button_Click(object sender, EventArgs e)
		{
			try {
			LFGlobals lib = LFGlobals.Instance;
			lib.Variables.chartCounter--;

			// At -1 the graph-limits menu item is enabled again.
			if (lib.Variables.chartCounter == -1)
				lib.GraphLimitsItem.Enabled = true;

			base.Dispose();
			} catch (Exception ex){
                Methods.UnHandleError("oK_Button_Click", ex.ToString());
            }
		}

		#region "Chart"
		// MOUSE EVENTS ------------------------------------------------------------------------------------------

		private void mSChart_CursorPositionChanged(object sender, System.Windows.Forms.DataVisualization.Charting.CursorEventArgs e)
		{
			// Only user-driven moves are handled; while MouseUp repositions the cursor,
			// mouseInteraction is false and this does nothing.
			try {
			// When Cursor changes this event triggers
			if (mouseInteraction) {
				// Set the cursor position
				SetPosition(e.Axis, e.NewPosition);


			}
			} catch (Exception ex){
                Methods.UnHandleError("mSChart_CursorPositionChanged", ex.ToString());
            }
        }

		/// <summary>
		/// Snaps both cursor lines onto the latched sample of the selected curve and shows its
		/// values. The flag is cleared around the position changes and set again after them.
		/// </summary>
		private void mSChart_MouseUp(object sender, MouseEventArgs e)
		{
			try {
			mouseInteraction = false;

			if (actualCurveSelected == true) {
				// A log axis takes cursor positions in log10 units, so an X sample of 1000 is
				// placed at 3. Zero or negative samples give a non-finite position here.
				if (this.ScaleTypeX == "log")
					mSChart.ChartAreas["ChartArea"].CursorX.Position = Math.Log10(LFGlobals.Instance.Variables.chartArrayX[arrayIndex, this.chartIndex]);
				else
					mSChart.ChartAreas["ChartArea"].CursorX.Position = LFGlobals.Instance.Variables.chartArrayX[arrayIndex, this.chartIndex];

				if (this.ScaleTypeY == "log")
					mSChart.ChartAreas["ChartArea"].CursorY.Position = Math.Log10(LFGlobals.Instance.Variables.chartArrayY[arrayIndex, this.chartIndex]);
				else
					mSChart.ChartAreas["ChartArea"].CursorY.Position = LFGlobals.Instance.Variables.chartArrayY[arrayIndex, this.chartIndex];
			} else {
				if (this.ScaleTypeX == "log")
					mSChart.ChartAreas["ChartArea"].CursorX.Position = Math.Log10(LFGlobals.Instance.Variables.chartArrayX_Prev[arrayIndex, this.chartIndex]);
				else
					mSChart.ChartAreas["ChartArea"].CursorX.Position = LFGlobals.Instance.Variables.chartArrayX_Prev[arrayIndex, this.chartIndex];

				if (this.ScaleTypeY == "log")
					mSChart.ChartAreas["ChartArea"].CursorY.Position = Math.Log10(LFGlobals.Instance.Variables.chartArrayY_Prev[arrayIndex, this.chartIndex]);
				else
					mSChart.ChartAreas["ChartArea"].CursorY.Position = LFGlobals.Instance.Variables.chartArrayY_Prev[arrayIndex, this.chartIndex];
			}
			mouseInteraction = true;

			// The text boxes show the value at arrayIndex of the curve the cursor is on.
			if (actualCurveSelected == true) {
				// The boxes show the raw sample values, never the log10 ones used for the cursor.
				x_TextBox.Text = LFGlobals.Instance.Variables.chartArrayX[arrayIndex, this.chartIndex].ToString();
				y_TextBox.Text = LFGlobals.Instance.Variables.chartArrayY[arrayIndex, this.chartIndex].ToString();
			} else {
				x_TextBox.Text = LFGlobals.Instance.Variables.chartArrayX_Prev[arrayIndex, this.chartIndex].ToString();
				y_TextBox.Text = LFGlobals.Instance.Variables.chartArrayY_Prev[arrayIndex, this.chartIndex].ToString();
			}
			} catch (Exception ex){
                Methods.UnHandleError("mSChart_MouseUp", ex.ToString());
            }
        }

		/// <summary>
		/// Only X-axis moves with a real number are used; NaN positions and Y-axis moves leave
		/// arrayIndex and chartIndex unchanged.
		/// </summary>
		private void SetPosition(System.Windows.Forms.DataVisualization.Charting.Axis axis, double position)
		{
			try {
			if (double.IsNaN(position) == false) {
				if (axis.AxisName == System.Windows.Forms.DataVisualization.Charting.AxisName.X) {
					// Both values come from one call: the return value is the row, and chartIndex
					// is written through ref.
					this.arrayIndex = getCursorLatch(position, ref this.chartIndex);
				}
			}
			} catch (Exception ex){
                Methods.UnHandleError("SetPosition", ex.ToString());
            }
        }
		/// <summary>
		/// Finds the sample the X cursor falls on by a linear scan of the selected curve's X
		/// column. On a log axis X is compared in log10 units. Example: with X samples 10, 100,
		/// 1000 and position 2.5, the scan stops at row 2 because log10(1000) = 3 &gt; 2.5. The
		/// scan starts at row 1, so the loop never returns row 0, and stops at chartArrayMaxIndex,
		/// the last sample, for a position right of it. If the curve is not flagged in
		/// chartArrayShow, it returns 0 and leaves graphNo unchanged.
		/// </summary>
		private int getCursorLatch(double position, ref int graphNo)
		{
			try
			{
				int row = 0;
				// chartArrayShow is indexed by the current function number, so a function without
				// that flag gives row 0 and no latch.
				if (LFGlobals.Instance.Variables.chartArrayShow[LFGlobals.Instance.Variables.functionCurveNo])
				{
					do
					{
						row++;
					} while (row < LFGlobals.Instance.Variables.chartArrayMaxIndex && position >= (this.ScaleTypeX == "log" ? Math.Log10(LFGlobals.Instance.Variables.chartArrayX[row, LFGlobals.Instance.Variables.functionCurveNo]) : LFGlobals.Instance.Variables.chartArrayX[row, LFGlobals.Instance.Variables.functionCurveNo]));
					// chartIndex thus follows functionCurveNo, which the radio handler updates
					// whenever a new curve is chosen for the cursor.
					graphNo = LFGlobals.Instance.Variables.functionCurveNo;
					return row;
				}
				else
					return 0;
			}
			catch (Exception ex)
			{
				Methods.UnHandleError("getCursorLatch", ex.ToString());
				return 0;
			}
		}

		/// <summary>
		/// Series 20 is hidden or shown to match the box; it is the only series this box touches.
		/// </summary>
		private void curve3_CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try {
			if (curve3_CheckBox.Checked)
				mSChart.Series[20].Enabled = true;
			else
				mSChart.Series[20].Enabled = false;
			} catch (Exception ex){
                Methods.UnHandleError("curve3_CheckBox_CheckedChanged", ex.ToString());
            }
        }
		#endregion
		/// <summary>
		/// Runs for all twelve radios. Radios in the two legends sit in different containers, so
		/// WinForms does not make them exclusive across legends; this handler clears the other
		/// legend's radios by hand. It then maps the chosen row to a function number and stores it
		/// in functionCurveNo, which getCursorLatch uses.
		/// </summary>
		private void cursorRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			try {
			RadioButton thisRB = (RadioButton)sender;
			int index;
			string labelText="";

			// Only the radio that became checked is handled; the event from a radio being cleared
			// is ignored.
			if ((thisRB.Name != "") & thisRB.Checked) {
				// Names starting with "a" belong to the actual legend, any other name to the
				// previous legend.
				if (thisRB.Name.Substring(0, 1).Equals("a")) {
					previous_RadioButton1.Checked = false;
					previous_RadioButton2.Checked = false;
					previous_RadioButton3.Checked = false;
					previous_RadioButton4.Checked = false;
					previous_RadioButton5.Checked = false;
					previous_RadioButton6.Checked = false;
					actualCurveSelected = true;
					// "actual_RadioButton" is 18 characters, so for "actual_RadioButton4" the
					// character at 18 is "4", the row. The previous prefix is 20 characters long.
					index = int.Parse(thisRB.Name.Substring(18, 1));
				}
				else {
					actual_RadioButton1.Checked = false;
					actual_RadioButton2.Checked = false;
					actual_RadioButton3.Checked = false;
					actual_RadioButton4.Checked = false;
					actual_RadioButton5.Checked = false;
					actual_RadioButton6.Checked = false;
					actualCurveSelected = false;
					index = int.Parse(thisRB.Name.Substring(20, 1));
				}

				// The row's name is read from the actual legend's label for that row, for radios
				// in either legend.
				switch (index) {
					case 1:
						labelText = actual_Label1.Text;
						break;
					case 2:
						labelText = actual_Label2.Text;
						break;
					case 3:
						labelText = actual_Label3.Text;
						break;
					case 4:
						labelText = actual_Label4.Text;
						break;
					case 5:
						labelText = actual_Label5.Text;
						break;
					case 6:
						labelText = actual_Label6.Text;
						break;
				}


				// If the text matches none of the ten names, functionCurveNo keeps its old value.
				switch (labelText) {
					case "Filter Transfer":
						LFGlobals.Instance.Variables.functionCurveNo = 0;
						break;
					case "PLL Closed Loop Response":
						LFGlobals.Instance.Variables.functionCurveNo = 1;
						break;
					case "PLL Phase Margin":
						LFGlobals.Instance.Variables.functionCurveNo = 2;
						break;
					case "20 Log Gvco":
						LFGlobals.Instance.Variables.functionCurveNo = 3;
						break;
					case "20 Log GRef":
						LFGlobals.Instance.Variables.functionCurveNo = 4;
						break;
					case "20 Log Gdet":
						LFGlobals.Instance.Variables.functionCurveNo = 5;
						break;
					case "20 Log Gin":
						LFGlobals.Instance.Variables.functionCurveNo = 6;
						break;
					case "20 Log Gfdn":
						LFGlobals.Instance.Variables.functionCurveNo = 7;
						break;
					case "20 Log Gfdp":
						LFGlobals.Instance.Variables.functionCurveNo = 8;
						break;
					case "PLL Open Loop Response":
						LFGlobals.Instance.Variables.functionCurveNo = 9;
						break;
				}
			}
			} catch (Exception ex){
                Methods.UnHandleError("cursorRadioButton_CheckedChanged", ex.ToString());
            }
        }

		/// <summary>
		/// Runs for all twelve visibility boxes. It finds the row from the name, the function from
		/// that row's actual label, and then turns on or off the matching series: the function's
		/// own position for the actual legend, ten higher for the previous one. It also enables or
		/// disables the row's radio. Exceptions here are not caught or sent to UnHandleError.
		/// </summary>
		private void viewCurveCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox thisCHB = (CheckBox)sender;
			bool actual;
			int index;
			string labelText = "";
			int seriePos = -1;

			if (thisCHB.Name != "" && thisCHB!=null) {
				if (thisCHB.Name.Substring(0, 1).Equals("a")) {
					actual = true;
					// "actual_CheckBox" is 15 characters, so "actual_CheckBox3" gives row 3;
					// "previous_CheckBox" is 17 characters.
					index = int.Parse(thisCHB.Name.Substring(15, 1));
				}
				else {
					actual = false;
					index = int.Parse(thisCHB.Name.Substring(17, 1));
				}

				switch (index) {
					case 1:
						labelText = actual_Label1.Text;
						break;
					case 2:
						labelText = actual_Label2.Text;
						break;
					case 3:
						labelText = actual_Label3.Text;
						break;
					case 4:
						labelText = actual_Label4.Text;
						break;
					case 5:
						labelText = actual_Label5.Text;
						break;
					case 6:
						labelText = actual_Label6.Text;
						break;
				}


				switch (labelText) {
					case "Filter Transfer":
						seriePos = 0;
						break;
					case "PLL Closed Loop Response":
						seriePos = 1;
						break;
					case "PLL Phase Margin":
						seriePos = 2;
						break;
					case "20 Log Gvco":
						seriePos = 3;
						break;
					case "20 Log GRef":
						seriePos = 4;
						break;
					case "20 Log Gdet":
						seriePos = 5;
						break;
					case "20 Log Gin":
						seriePos = 6;
						break;
					case "20 Log Gfdn":
						seriePos = 7;
						break;
					case "20 Log Gfdp":
						seriePos = 8;
						break;
					case "PLL Open Loop Response":
						seriePos = 9;
						break;
				}

				// An unmatched label leaves seriePos at -1, and then nothing at all changes, not
				// even the lock on the last checked box.
				if (seriePos != -1) {
					// The lock is recomputed before the series change, from the box's new state.
					countCheckedCheckBoxes();
					if (actual) {
						if (thisCHB.Checked == true) {
							mSChart.Series[seriePos].Enabled = true;
							switch (index) {
								case 1:
									actual_RadioButton1.Enabled = true;
									break;
								case 2:
									actual_RadioButton2.Enabled = true;
									break;
								case 3:
									actual_RadioButton3.Enabled = true;
									break;
								case 4:
									actual_RadioButton4.Enabled = true;
									break;
								case 5:
									actual_RadioButton5.Enabled = true;
									break;
								case 6:
									actual_RadioButton6.Enabled = true;
									break;
							}
						}
						else {
							mSChart.Series[seriePos].Enabled = false;
							switch (index) {
								case 1:
									if (actual_RadioButton1.Checked) {
										actual_RadioButton1.Checked = false;
										// Clearing the box of the curve the cursor was on moves
										// the cursor to another drawn curve. The box is already
										// cleared at this point, so it is never picked again.
										changeRadioButtonToTheNearest();
									}
									actual_RadioButton1.Enabled = false;
									break;
								case 2:
									if (actual_RadioButton2.Checked) {
										actual_RadioButton2.Checked = false;
										changeRadioButtonToTheNearest();
									}
									actual_RadioButton2.Enabled = false;
									break;
								case 3:
									if (actual_RadioButton3.Checked) {
										actual_RadioButton3.Checked = false;
										changeRadioButtonToTheNearest();
									}
									actual_RadioButton3.Enabled = false;
									break;
								case 4:
									if (actual_RadioButton4.Checked) {
										actual_RadioButton4.Checked = false;
										changeRadioButtonToTheNearest();
									}
									actual_RadioButton4.Enabled = false;
									break;
								case 5:
									if (actual_RadioButton5.Checked) {
										actual_RadioButton5.Checked = false;
										changeRadioButtonToTheNearest();
									}
									actual_RadioButton5.Enabled = false;
									break;
								case 6:
									if (actual_RadioButton6.Checked) {
										actual_RadioButton6.Checked = false;
										changeRadioButtonToTheNearest();
									}
									actual_RadioButton6.Enabled = false;
									break;
							}
						}
					}
					else {
						if (thisCHB.Checked == true) {
							mSChart.Series[seriePos + 10].Enabled = true;
							switch (index) {
								case 1:
									previous_RadioButton1.Enabled = true;
									break;
								case 2:
									previous_RadioButton2.Enabled = true;
									break;
								case 3:
									previous_RadioButton3.Enabled = true;
									break;
								case 4:
									previous_RadioButton4.Enabled = true;
									break;
								case 5:
									previous_RadioButton5.Enabled = true;
									break;
								case 6:
									previous_RadioButton6.Enabled = true;
									break;
							}
						}
						else {
							mSChart.Series[seriePos + 10].Enabled = false;
							switch (index) {
								case 1:
									if (previous_RadioButton1.Checked) {
										previous_RadioButton1.Checked = false;
										changeRadioButtonToTheNearest();
									}
									previous_RadioButton1.Enabled = false;
									break;
								case 2:
									if (previous_RadioButton2.Checked) {
										previous_RadioButton2.Checked = false;
										changeRadioButtonToTheNearest();
									}
									previous_RadioButton2.Enabled = false;
									break;
								case 3:
									if (previous_RadioButton3.Checked) {
										previous_RadioButton3.Checked = false;
										changeRadioButtonToTheNearest();
									}
									previous_RadioButton3.Enabled = false;
									break;
								case 4:
									if (previous_RadioButton4.Checked) {
										previous_RadioButton4.Checked = false;
										changeRadioButtonToTheNearest();
									}
									previous_RadioButton4.Enabled = false;
									break;
								case 5:
									if (previous_RadioButton5.Checked) {
										previous_RadioButton5.Checked = false;
										changeRadioButtonToTheNearest();
									}
									previous_RadioButton5.Enabled = false;
									break;
								case 6:
									if (previous_RadioButton6.Checked) {
										previous_RadioButton6.Checked = false;
										changeRadioButtonToTheNearest();
									}
									previous_RadioButton6.Enabled = false;
									break;
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Checks the radio of the first checked visibility box, in the order actual rows 1-6 then
        /// previous rows 1-6; the changed flag stops it after the first match. Checking that radio
        /// runs cursorRadioButton_CheckedChanged, which clears the other legend and updates
        /// functionCurveNo. If no box is checked, no radio is checked.
        /// </summary>
        private void changeRadioButtonToTheNearest()
        {
            bool changed = false;

            if (actual_CheckBox1.Checked == true && changed == false) {
                actual_RadioButton1.Checked = true;
                changed = true;
            }

            if (actual_CheckBox2.Checked == true && changed == false) {
                actual_RadioButton2.Checked = true;
                changed = true;
            }

            if (actual_CheckBox3.Checked == true && changed == false) {
                actual_RadioButton3.Checked = true;
                changed = true;
            }

            if (actual_CheckBox4.Checked == true && changed == false) {
                actual_RadioButton4.Checked = true;
                changed = true;
            }

            if (actual_CheckBox5.Checked == true && changed == false) {
                actual_RadioButton5.Checked = true;
                changed = true;
            }

            if (actual_CheckBox6.Checked == true && changed == false) {
                actual_RadioButton6.Checked = true;
                changed = true;
            }

            if (previous_CheckBox1.Checked == true && changed == false) {
                previous_RadioButton1.Checked = true;
                changed = true;
            }

            if (previous_CheckBox2.Checked == true && changed == false) {
                previous_RadioButton2.Checked = true;
                changed = true;
            }

            if (previous_CheckBox3.Checked == true && changed == false) {
                previous_RadioButton3.Checked = true;
                changed = true;
            }

            if (previous_CheckBox4.Checked == true && changed == false) {
                previous_RadioButton4.Checked = true;
                changed = true;
            }

            if (previous_CheckBox5.Checked == true && changed == false) {
                previous_RadioButton5.Checked = true;
                changed = true;
            }

            if (previous_CheckBox6.Checked == true && changed == false) {
                previous_RadioButton6.Checked = true;
                changed = true;
            }
        }
	}
}
