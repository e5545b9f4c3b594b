/*
 * Shows a fixed yes/no dialog with a message and an optional "don't ask again" check box. Results
 * go to frmMain's static fields instead of a return value: Yes sets msg_result true and No sets it
 * false. Each toggle of the check box copies its state to msg_check right away. Escape acts as No,
 * since No is the cancel button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace guViewerEx {
	public class frmDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelMsg;
		private System.Windows.Forms.CheckBox checkMsg;
		private System.Windows.Forms.Button butYes;
		private System.Windows.Forms.Button butNo;
		
		public frmDialog(string message, bool check_box, string check_text)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			labelMsg.Text = message;
			checkMsg.Text = check_text;
			// The box starts unchecked, and so does msg_check, which an earlier dialog may have set.
			checkMsg.Checked = false;
			frmMain.msg_check = false;
			checkMsg.Visible = check_box;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			this.labelMsg = new System.Windows.Forms.Label();
			this.checkMsg = new System.Windows.Forms.CheckBox();
			this.butYes = new System.Windows.Forms.Button();
			this.butNo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelMsg
			// 
			this.labelMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelMsg.Location = new System.Drawing.Point(12, 9);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(360, 52);
			this.labelMsg.TabIndex = 0;
			this.labelMsg.Text = "Ассоциировать файлы .CG с программой?";
			this.labelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkMsg
			// 
			this.checkMsg.AutoSize = true;
			this.checkMsg.Location = new System.Drawing.Point(12, 64);
			this.checkMsg.Name = "checkMsg";
			this.checkMsg.Size = new System.Drawing.Size(144, 17);
			this.checkMsg.TabIndex = 1;
			this.checkMsg.Text = "Больше не спрашивать";
			this.checkMsg.UseVisualStyleBackColor = true;
			this.checkMsg.CheckedChanged += new System.EventHandler(this.checkMsg_CheckedChanged);
			// 
			// butYes
			// 
			this.butYes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.butYes.Location = new System.Drawing.Point(12, 91);
			this.butYes.Name = "butYes";
			this.butYes.Size = new System.Drawing.Size(120, 30);
			this.butYes.TabIndex = 2;
			this.butYes.Text = "Да";
			this.butYes.UseVisualStyleBackColor = true;
			this.butYes.Click += new System.EventHandler(this.butYes_Click);
			// 
			// butNo
			// 
			this.butNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.butNo.Location = new System.Drawing.Point(252, 91);
			this.butNo.Name = "butNo";
			this.butNo.Size = new System.Drawing.Size(120, 30);
			this.butNo.TabIndex = 3;
			this.butNo.Text = "Нет";
			this.butNo.UseVisualStyleBackColor = true;
			this.butNo.Click += new System.EventHandler(this.butNo_Click);
			// 
			// frmDialog
			// 
			this.AcceptButton = this.butYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butNo;
			this.ClientSize = new System.Drawing.Size(384, 133);
			this.ControlBox = false;
			this.Controls.Add(this.butNo);
			this.Controls.Add(this.butYes);
			this.Controls.Add(this.checkMsg);
			this.Controls.Add(this.labelMsg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Внимание";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		void checkMsg_CheckedChanged(object sender, System.EventArgs e)
		{
			frmMain.msg_check = checkMsg.Checked;
		}
		
		void butYes_Click(object sender, System.EventArgs e)
		{
			frmMain.msg_result = true;
			Close();
		}
		
		void butNo_Click(object sender, System.EventArgs e)
		{
			frmMain.msg_result = false;
			Close();
		}
	}
}
