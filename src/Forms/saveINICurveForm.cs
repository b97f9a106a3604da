using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using LoopFilterTool.Classes;


namespace LoopFilterTool.Forms
{
	/// <summary>
	/// Opened by chartForm.ini_Button_Click, which fills curves_ComboBox with "(Actual) NAME" and
	/// "(Previous) NAME" entries. Save stores the chosen curve as the design's imported curve and
	/// writes the design with Save As, which puts that curve under IMPORT_GRAPH.
	/// </summary>
	public class saveINICurveForm : System.Windows.Forms.Form
	{
		internal Label curves_Label;
		internal ComboBox curves_ComboBox;
		internal Button save_Button;
		internal Button cancel_Button;
		internal OpenFileDialog openFileDialog;
		internal SaveFileDialog saveFileDialog;

		/// <summary>
		/// Slot of the chart window in LFGlobals.Instance.Charts whose curves are listed.
		/// </summary>
		public int INI_ChartIndex;
		/// <summary>
		/// Function number of the window's first curve.
		/// </summary>
		public int functionNo;

		public saveINICurveForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.curves_Label = new System.Windows.Forms.Label();
			this.curves_ComboBox = new System.Windows.Forms.ComboBox();
			this.save_Button = new System.Windows.Forms.Button();
			this.cancel_Button = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			//
			//curves_Label
			//
			this.curves_Label.AutoSize = true;
			this.curves_Label.Location = new System.Drawing.Point(12, 15);
			this.curves_Label.Name = "curves_Label";
			this.curves_Label.Text = "Curve";
			//
			//curves_ComboBox
			//
			this.curves_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.curves_ComboBox.Location = new System.Drawing.Point(60, 12);
			this.curves_ComboBox.Name = "curves_ComboBox";
			this.curves_ComboBox.Size = new System.Drawing.Size(250, 21);
			//
			//save_Button
			//
			this.save_Button.Location = new System.Drawing.Point(154, 45);
			this.save_Button.Name = "save_Button";
			this.save_Button.Size = new System.Drawing.Size(75, 23);
			this.save_Button.Text = "Save";
			this.save_Button.Click += new System.EventHandler(this.save_Button_Click);
			//
			//cancel_Button
			//
			this.cancel_Button.Location = new System.Drawing.Point(235, 45);
			this.cancel_Button.Name = "cancel_Button";
			this.cancel_Button.Size = new System.Drawing.Size(75, 23);
			this.cancel_Button.Text = "Cancel";
			this.cancel_Button.Click += new System.EventHandler(this.cancel_Button_Click);
			//
			//saveINICurveForm
			//
			this.AcceptButton = this.save_Button;
			this.CancelButton = this.cancel_Button;
			this.ClientSize = new System.Drawing.Size(322, 80);
			this.Controls.Add(this.curves_Label);
			this.Controls.Add(this.curves_ComboBox);
			this.Controls.Add(this.save_Button);
			this.Controls.Add(this.cancel_Button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "saveINICurveForm";
			this.Text = "Save INI Curve";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// "(Actual) NAME" is series f and "(Previous) NAME" series f + 10 of the chart window, f
		/// being NAME's index in chartArrayY_Heading.
		/// </summary>
		private void save_Button_Click(object sender, EventArgs e)
		{
			try {
			string curve = curves_ComboBox.Text;
			int function = Array.IndexOf(Constants.chartArrayY_Heading, curve.Substring(curve.IndexOf(") ") + 2));
			if (!curve.StartsWith("(Actual) "))
				function += 10;
			Series series = LFGlobals.Instance.Charts[INI_ChartIndex].mSChart.Series[function];

			Constants variables = LFGlobals.Instance.Variables;
			variables.thirdGraph_X.Clear();
			variables.thirdGraph_Y.Clear();
			foreach (DataPoint point in series.Points) {
				variables.thirdGraph_X.Add(point.XValue);
				variables.thirdGraph_Y.Add(point.YValues[0]);
			}
			variables.thirdChartLenght = series.Points.Count;
			LFGlobals.Instance.Loaded3rdCurve = true;

			Methods.SaveFile(openFileDialog, saveFileDialog, true);
			this.Close();
			} catch (Exception ex){
				Methods.UnHandleError("save_Button_Click", ex.ToString());
			}
		}

		private void cancel_Button_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
