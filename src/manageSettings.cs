/*
 * Settings window with three actions: open user management, open the service-charge dialog in
 * shop-wide mode, or log out. Each child dialog is shown modally and disposed once it closes.
 * Logging out asks for confirmation first. It then sets mainForm.isLogout and closes every open
 * form except the one named "loginForm", including this one. Finally it forces a garbage
 * collection with a working-set trim, then reloads the login form's configuration and shows it.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RALDETRO
{
    public class manageSettings : Office2007Form
    {
        private IContainer components;
        private ButtonX manageusersBtn;
        private ButtonX manageservicechargeBtn;
        private ButtonX logoutBtn;

        public manageSettings()
        {
            InitializeComponent();
        }

        private void manageusersBtn_Click(object sender, EventArgs e)
        {
            manageUsers child = new manageUsers();
            child.ShowDialog();
            child.Dispose();
        }

        private void manageservicechargeBtn_Click(object sender, EventArgs e)
        {
            manageServiceCharge child = new manageServiceCharge(0, "");
            child.ShowDialog();
            child.Dispose();
        }

        /// <summary>
        /// Win32 call. Passing -1 for both the minimum and maximum asks Windows to trim the process
        /// working set as far as it can.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

        public void FlushMemory()
        {
            // Waiting for pending finalizers lets finalizable objects release their memory before
            // the working set is trimmed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        private void logoutBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to Logout ?", "Confirm Logout !!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                mainForm.isLogout = true;
                // The loop counts down because closing a form removes it from OpenForms, which
                // shifts later indexes. Counting up would skip forms. Forms are matched by their
                // Name property.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--) {
                    if(Application.OpenForms[i].Name != "loginForm")
                        Application.OpenForms[i].Close();
                }
                FlushMemory();
                // The login form instance spared by the loop is reused here, and its configuration
                // is read again before it is shown.
                loginForm.loginStatic.readConfig();
                loginForm.loginStatic.Show();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(manageSettings));
            manageusersBtn = new ButtonX();
            manageservicechargeBtn = new ButtonX();
            logoutBtn = new ButtonX();
            this.SuspendLayout();
            manageusersBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            manageusersBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            manageusersBtn.Image = ((System.Drawing.Image)(resources.GetObject("manageusersBtn.Image")));
            manageusersBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            manageusersBtn.ImageTextSpacing = 5;
            manageusersBtn.Location = new System.Drawing.Point(46, 33);
            manageusersBtn.Name = "manageusersBtn";
            manageusersBtn.Size = new System.Drawing.Size(129, 134);
            manageusersBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            manageusersBtn.TabIndex = 0;
            manageusersBtn.Text = "MANAGE USERS";
            manageusersBtn.Click += manageusersBtn_Click;
            manageservicechargeBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            manageservicechargeBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            manageservicechargeBtn.Image = ((System.Drawing.Image)(resources.GetObject("manageservicechargeBtn.Image")));
            manageservicechargeBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            manageservicechargeBtn.ImageTextSpacing = 5;
            manageservicechargeBtn.Location = new System.Drawing.Point(207, 33);
            manageservicechargeBtn.Name = "manageservicechargeBtn";
            manageservicechargeBtn.Size = new System.Drawing.Size(129, 134);
            manageservicechargeBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            manageservicechargeBtn.TabIndex = 1;
            manageservicechargeBtn.Text = "SERVICE CHARGE";
            manageservicechargeBtn.Click += manageservicechargeBtn_Click;
            logoutBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            logoutBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            logoutBtn.Image = ((System.Drawing.Image)(resources.GetObject("logoutBtn.Image")));
            logoutBtn.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            logoutBtn.ImageTextSpacing = 5;
            logoutBtn.Location = new System.Drawing.Point(368, 33);
            logoutBtn.Name = "logoutBtn";
            logoutBtn.Size = new System.Drawing.Size(129, 134);
            logoutBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            logoutBtn.TabIndex = 2;
            logoutBtn.Text = "LOGOUT";
            logoutBtn.Click += logoutBtn_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(548, 210);
            Controls.Add(logoutBtn);
            Controls.Add(manageservicechargeBtn);
            Controls.Add(manageusersBtn);
            DoubleBuffered = true;
            EnableGlass = false;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "manageSettings";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SETTINGS";
            this.ResumeLayout(false);
        }
    }
}
