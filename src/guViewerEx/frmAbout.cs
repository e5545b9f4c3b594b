/*
 * Shows the about box as a borderless 400 by 280 splash picture centred on screen, kept out of the
 * taskbar and without a control box. Enter, Escape or Space closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace guViewerEx
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class frmAbout : Form
	{
		private PictureBox splash;

		private System.ComponentModel.IContainer components;

		///<summary>
		///Очистить все используемые ресурсы.
		///</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		///<summary> 
		///Требуемый метод для поддержки конструктора - не изменяйте 
		///содержимое этого метода с помощью редактора кода.
		///</summary>
		private void InitializeComponent()
		{
            this.splash = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splash)).BeginInit();
            this.SuspendLayout();
            // 
            // splash
            // 
            this.splash.Image = global::guViewerEx.Properties.Resources.splash;
            this.splash.Location = new System.Drawing.Point(0, 0);
            this.splash.Name = "splash";
            this.splash.Size = new System.Drawing.Size(400, 280);
            this.splash.TabIndex = 0;
            this.splash.TabStop = false;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 280);
            this.ControlBox = false;
            this.Controls.Add(this.splash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "О программе";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmAbout_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.splash)).EndInit();
            this.ResumeLayout(false);

		}

		public frmAbout()
		{
			//
			// Required to designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// KeyPreview is on, so the form gets key presses before the picture box does. The
        /// character is compared with Keys.Enter (13), Keys.Escape (27) and Keys.Space (32), which
        /// equal those keys' character codes.
        /// </summary>
        private void frmAbout_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = (int)e.KeyChar;
            switch (key)
            {
                case (int)Keys.Enter:
                case (int)Keys.Escape:
                case (int)Keys.Space:
                    this.Close();
                    break;
            }
        }
	}
}
