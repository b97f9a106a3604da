/*
 * Builds a fixed About dialog with a logo, the title and version from Constants, and an OK button
 * that, as AcceptButton with DialogResult.OK, closes it on a click or Enter.
 */
using System;
using System.Windows.Forms;

using LoopFilterTool.Classes;


namespace LoopFilterTool.Forms
{
	/// <summary>
	/// About dialog. LFGlobals creates the one instance and keeps it, so it is shown with
	/// ShowDialog, which only hides it when it closes.
	/// </summary>
	public class AboutBox : System.Windows.Forms.Form
	{
		internal PictureBox logo_PictureBox;
		internal Label title_Label;
		internal Label version_Label;
		internal Button oK_Button;

		public AboutBox()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.logo_PictureBox = new System.Windows.Forms.PictureBox();
			this.title_Label = new System.Windows.Forms.Label();
			this.version_Label = new System.Windows.Forms.Label();
			this.oK_Button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//logo_PictureBox
			//
			this.logo_PictureBox.Image = Properties.Resources.TI;
			this.logo_PictureBox.Location = new System.Drawing.Point(12, 12);
			this.logo_PictureBox.Name = "logo_PictureBox";
			this.logo_PictureBox.Size = new System.Drawing.Size(64, 64);
			this.logo_PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			//
			//title_Label
			//
			this.title_Label.AutoSize = true;
			this.title_Label.Location = new System.Drawing.Point(90, 20);
			this.title_Label.Name = "title_Label";
			this.title_Label.Text = Constants.mainTitle;
			//
			//version_Label
			//
			this.version_Label.AutoSize = true;
			this.version_Label.Location = new System.Drawing.Point(90, 45);
			this.version_Label.Name = "version_Label";
			this.version_Label.Text = "Version " + Constants.version;
			//
			//oK_Button
			//
			this.oK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.oK_Button.Location = new System.Drawing.Point(237, 90);
			this.oK_Button.Name = "oK_Button";
			this.oK_Button.Size = new System.Drawing.Size(75, 23);
			this.oK_Button.Text = "OK";
			//
			//AboutBox
			//
			this.AcceptButton = this.oK_Button;
			this.ClientSize = new System.Drawing.Size(324, 125);
			this.Controls.Add(this.logo_PictureBox);
			this.Controls.Add(this.title_Label);
			this.Controls.Add(this.version_Label);
			this.Controls.Add(this.oK_Button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About " + Constants.mainTitle;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
