/*
 * Lays out a fixed dialog with the two sweep-end boxes and an OK button; it checks nothing itself,
 * because mainForm gives both boxes its own leave-time value rules.
 */
using System;
using System.Windows.Forms;


namespace LoopFilterTool.Forms
{
	/// <summary>
	/// Options > Graph Limits. The main window creates it once and keeps it: its two boxes hold
	/// LFGlobals.Instance.FrequencyStart and FrequencyStop, the ends of the chart sweep.
	/// </summary>
	public class graphLimitsForm : System.Windows.Forms.Form
	{
		internal Label startFreq_Label;
		internal Label stopFreq_Label;
		internal TextBox startFreq_TextBox;
		internal TextBox stopFreq_TextBox;
		internal Button oK_Button;

		public graphLimitsForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.startFreq_Label = new System.Windows.Forms.Label();
			this.stopFreq_Label = new System.Windows.Forms.Label();
			this.startFreq_TextBox = new System.Windows.Forms.TextBox();
			this.stopFreq_TextBox = new System.Windows.Forms.TextBox();
			this.oK_Button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//startFreq_Label
			//
			this.startFreq_Label.AutoSize = true;
			this.startFreq_Label.Location = new System.Drawing.Point(12, 15);
			this.startFreq_Label.Name = "startFreq_Label";
			this.startFreq_Label.Text = "Start Frequency (Hz)";
			//
			//startFreq_TextBox
			//
			this.startFreq_TextBox.Location = new System.Drawing.Point(140, 12);
			this.startFreq_TextBox.Name = "startFreq_TextBox";
			this.startFreq_TextBox.Size = new System.Drawing.Size(100, 20);
			//
			//stopFreq_Label
			//
			this.stopFreq_Label.AutoSize = true;
			this.stopFreq_Label.Location = new System.Drawing.Point(12, 41);
			this.stopFreq_Label.Name = "stopFreq_Label";
			this.stopFreq_Label.Text = "Stop Frequency (Hz)";
			//
			//stopFreq_TextBox
			//
			this.stopFreq_TextBox.Location = new System.Drawing.Point(140, 38);
			this.stopFreq_TextBox.Name = "stopFreq_TextBox";
			this.stopFreq_TextBox.Size = new System.Drawing.Size(100, 20);
			//
			//oK_Button
			//
			this.oK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.oK_Button.Location = new System.Drawing.Point(165, 70);
			this.oK_Button.Name = "oK_Button";
			this.oK_Button.Size = new System.Drawing.Size(75, 23);
			this.oK_Button.Text = "OK";
			//
			//graphLimitsForm
			//
			this.AcceptButton = this.oK_Button;
			this.ClientSize = new System.Drawing.Size(252, 105);
			this.Controls.Add(this.startFreq_Label);
			this.Controls.Add(this.startFreq_TextBox);
			this.Controls.Add(this.stopFreq_Label);
			this.Controls.Add(this.stopFreq_TextBox);
			this.Controls.Add(this.oK_Button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "graphLimitsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Graph Limits";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
