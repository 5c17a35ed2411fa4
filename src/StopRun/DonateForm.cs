/*
 * Shows a fixed dialog that collects a name, e-mail address, download source and an update opt-in,
 * then hands them to the default mail client as a prefilled message. Register builds the message
 * body, opens a mailto URI through Process.Start, removes the Registered value under the program's
 * LocalMachine settings key and closes the form. Reset blanks every input, and Cancel only closes.
 * The donate link opens a web page through the same Process.Start route.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;

namespace StopRun {
	public class DonateForm : System.Windows.Forms.Form {
        private System.Windows.Forms.TextBox FirstNameBox;
        private System.Windows.Forms.TextBox LastNameBox;
        private System.Windows.Forms.TextBox EMailBox;
        private System.Windows.Forms.TextBox SiteBox;
        private System.Windows.Forms.TextBox MidBox;
        private System.Windows.Forms.Label FirstNameLbl;
        private System.Windows.Forms.Label MidLbl;
        private System.Windows.Forms.Label LastLbl;
		private System.Windows.Forms.Label EMailLbl;
        private System.Windows.Forms.Label SiteLbl;
        private System.Windows.Forms.Button ResetBtn;
        private System.Windows.Forms.Button RegBtn;
        private System.Windows.Forms.Button CancBtn;
        private System.Windows.Forms.LinkLabel DonateLbl;
        private System.Windows.Forms.CheckBox UpdatesBox;

		private System.ComponentModel.Container components = null;

		public DonateForm() {
			InitializeComponent();
		}
		
		/// <summary>
		/// Contained components are released only on explicit disposal, not from the finalizer
		/// path.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent() {
            this.FirstNameBox = new System.Windows.Forms.TextBox();
            this.LastNameBox = new System.Windows.Forms.TextBox();
            this.EMailBox = new System.Windows.Forms.TextBox();
            this.SiteBox = new System.Windows.Forms.TextBox();
            this.MidBox = new System.Windows.Forms.TextBox();
            this.FirstNameLbl = new System.Windows.Forms.Label();
            this.MidLbl = new System.Windows.Forms.Label();
            this.LastLbl = new System.Windows.Forms.Label();
            this.EMailLbl = new System.Windows.Forms.Label();
            this.SiteLbl = new System.Windows.Forms.Label();
            this.ResetBtn = new System.Windows.Forms.Button();
            this.RegBtn = new System.Windows.Forms.Button();
            this.CancBtn = new System.Windows.Forms.Button();
            this.DonateLbl = new System.Windows.Forms.LinkLabel();
            this.UpdatesBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // FirstNameBox
            // 
            this.FirstNameBox.Location = new System.Drawing.Point(10, 40);
            this.FirstNameBox.Name = "FirstNameBox";
            this.FirstNameBox.Size = new System.Drawing.Size(170, 23);
            this.FirstNameBox.TabIndex = 0;
            this.FirstNameBox.Text = "";
            // 
            // LastNameBox
            // 
            this.LastNameBox.Location = new System.Drawing.Point(10, 90);
            this.LastNameBox.Name = "LastNameBox";
            this.LastNameBox.Size = new System.Drawing.Size(230, 23);
            this.LastNameBox.TabIndex = 2;
            this.LastNameBox.Text = "";
            // 
            // EMailBox
            // 
            this.EMailBox.Location = new System.Drawing.Point(10, 140);
            this.EMailBox.Name = "EMailBox";
            this.EMailBox.Size = new System.Drawing.Size(230, 23);
            this.EMailBox.TabIndex = 3;
            this.EMailBox.Text = "";
            // 
            // SiteBox
            // 
            this.SiteBox.Location = new System.Drawing.Point(10, 190);
            this.SiteBox.Name = "SiteBox";
            this.SiteBox.Size = new System.Drawing.Size(230, 23);
            this.SiteBox.TabIndex = 4;
            this.SiteBox.Text = "";
            // 
            // MidBox
            // 
            this.MidBox.Location = new System.Drawing.Point(210, 40);
            this.MidBox.Name = "MidBox";
            this.MidBox.Size = new System.Drawing.Size(30, 23);
            this.MidBox.TabIndex = 1;
            this.MidBox.Text = "";
            // 
            // FirstNameLbl
            // 
            this.FirstNameLbl.Location = new System.Drawing.Point(10, 20);
            this.FirstNameLbl.Name = "FirstNameLbl";
            this.FirstNameLbl.Size = new System.Drawing.Size(110, 14);
            this.FirstNameLbl.TabIndex = 5;
            this.FirstNameLbl.Text = "First Name";
            // 
            // MidLbl
            // 
            this.MidLbl.Location = new System.Drawing.Point(190, 20);
            this.MidLbl.Name = "MidLbl";
            this.MidLbl.Size = new System.Drawing.Size(110, 14);
            this.MidLbl.TabIndex = 6;
            this.MidLbl.Text = "Middle Initial(s)";
            // 
            // LastLbl
            // 
            this.LastLbl.Location = new System.Drawing.Point(10, 70);
            this.LastLbl.Name = "LastLbl";
            this.LastLbl.Size = new System.Drawing.Size(110, 14);
            this.LastLbl.TabIndex = 7;
            this.LastLbl.Text = "Last Name";
            // 
            // EMailLbl
            // 
            this.EMailLbl.Location = new System.Drawing.Point(10, 120);
            this.EMailLbl.Name = "EMailLbl";
            this.EMailLbl.Size = new System.Drawing.Size(110, 14);
            this.EMailLbl.TabIndex = 8;
            this.EMailLbl.Text = "E-Mail Address";
            // 
            // SiteLbl
            // 
            this.SiteLbl.Location = new System.Drawing.Point(10, 170);
            this.SiteLbl.Name = "SiteLbl";
            this.SiteLbl.Size = new System.Drawing.Size(290, 14);
            this.SiteLbl.TabIndex = 9;
            this.SiteLbl.Text = "From where did you Download/Aquire StopRun?";
            // 
            // ResetBtn
            // 
            this.ResetBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.ResetBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ResetBtn.Location = new System.Drawing.Point(20, 260);
            this.ResetBtn.Name = "ResetBtn";
            this.ResetBtn.Size = new System.Drawing.Size(80, 25);
            this.ResetBtn.TabIndex = 10;
            this.ResetBtn.Text = "Reset Form";
            this.ResetBtn.Click += new System.EventHandler(this.ResetBtn_Click);
            // 
            // RegBtn
            // 
            this.RegBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.RegBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.RegBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.RegBtn.Location = new System.Drawing.Point(120, 260);
            this.RegBtn.Name = "RegBtn";
            this.RegBtn.Size = new System.Drawing.Size(60, 25);
            this.RegBtn.TabIndex = 11;
            this.RegBtn.Text = "Register";
            this.RegBtn.Click += new System.EventHandler(this.RegBtn_Click);
            // 
            // CancBtn
            // 
            this.CancBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.CancBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CancBtn.Location = new System.Drawing.Point(200, 260);
            this.CancBtn.Name = "CancBtn";
            this.CancBtn.Size = new System.Drawing.Size(70, 25);
            this.CancBtn.TabIndex = 12;
            this.CancBtn.Text = "Cancel";
            this.CancBtn.Click += new System.EventHandler(this.CancBtn_Click);
            // 
            // DonateLbl
            // 
            this.DonateLbl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.DonateLbl.Location = new System.Drawing.Point(0, 0);
            this.DonateLbl.Name = "DonateLbl";
            this.DonateLbl.Size = new System.Drawing.Size(300, 20);
            this.DonateLbl.TabIndex = 13;
            this.DonateLbl.TabStop = true;
            this.DonateLbl.Text = "Click Here to Optionally Donate to StopRun";
            this.DonateLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DonateLbl_LinkClicked);
            // 
            // UpdatesBox
            // 
            this.UpdatesBox.Location = new System.Drawing.Point(10, 220);
            this.UpdatesBox.Name = "UpdatesBox";
            this.UpdatesBox.Size = new System.Drawing.Size(280, 24);
            this.UpdatesBox.TabIndex = 14;
            this.UpdatesBox.Text = "Check Here to Receive Update Notifications";
            // 
            // DonateForm
            // 
            this.AcceptButton = this.RegBtn;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.CancBtn;
            this.ClientSize = new System.Drawing.Size(294, 298);
            this.Controls.Add(this.UpdatesBox);
            this.Controls.Add(this.DonateLbl);
            this.Controls.Add(this.CancBtn);
            this.Controls.Add(this.RegBtn);
            this.Controls.Add(this.ResetBtn);
            this.Controls.Add(this.SiteLbl);
            this.Controls.Add(this.EMailLbl);
            this.Controls.Add(this.LastLbl);
            this.Controls.Add(this.MidLbl);
            this.Controls.Add(this.FirstNameLbl);
            this.Controls.Add(this.MidBox);
            this.Controls.Add(this.SiteBox);
            this.Controls.Add(this.EMailBox);
            this.Controls.Add(this.LastNameBox);
            this.Controls.Add(this.FirstNameBox);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DonateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register StopRun(.NET)";
            this.ResumeLayout(false);

        }
		#endregion

		private void RegBtn_Click(object sender, System.EventArgs e) {
            Process Bex = new Process();
            string YesNo = "No";
            if (UpdatesBox.Checked == true)
                YesNo = "Yes";
            // Name parts are joined with no separator, so "Ann", "B" and "Lee" become "AnnBLee".
            string mailMsg = "Name : " + FirstNameBox.Text + MidBox.Text + LastNameBox.Text + "\n E-Mail Address : " + EMailBox.Text + "\n Acquired From : " + SiteBox.Text + "\n Updates : " + YesNo;
            // The body is percent-escaped so that newlines and spaces survive inside the URI.
            string mailFile = @"mailto:registration@stoprun.example?Subject=StopRun(.NET) Registration&Body=" + Uri.EscapeDataString(mailMsg);
            // Starting a URI as FileName relies on the shell passing it to the registered mail
            // handler.
            Bex.StartInfo.FileName = mailFile;
            Bex.Start();
            RegistryKey regLocal = Registry.LocalMachine;
            // CreateSubKey opens the key if it exists or creates it otherwise.
            RegistryKey regConfigKey = regLocal.CreateSubKey(@"Software\Miretro\StopRun(.NET)");
            // With one argument, DeleteValue throws if Registered is absent, and the closes below
            // are then skipped.
            regConfigKey.DeleteValue("Registered");
            regConfigKey.Close();
            regLocal.Close();
            Close();
		}

		/// <summary>
		/// Restores each input to its InitializeComponent state, including clearing the updates
		/// check box.
		/// </summary>
		private void ResetBtn_Click(object sender, System.EventArgs e) {
            this.FirstNameBox.Text = "";
            this.MidBox.Text = "";
            this.LastNameBox.Text = "";
            this.EMailBox.Text = "";
            this.SiteBox.Text = "";
            this.UpdatesBox.Checked = false;
		}

		private void CancBtn_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void DonateLbl_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            Process Bex1 = new Process();
            string Fil = "http://www.stoprun.example/Donate.html";
            Bex1.StartInfo.FileName = Fil;
            Bex1.Start();
		}
	}
}
