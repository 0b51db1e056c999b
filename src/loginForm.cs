/*
 * Signs a cashier in against the stored accounts and hands over to mainForm. The constructor
 * publishes the instance in loginStatic and prefills the boxes from the newest config row. On
 * first display, an empty account table opens addUser in add mode. A successful login appends a
 * config row, sets mainForm's cashier name and logout flag, hides this form and opens a new main
 * window; how that window is closed then decides whether the program ends.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace RALDETRO
{
    /// <summary>
    /// Login screen. It is only hidden while a cashier works, so logout can show it again through
    /// loginStatic.
    /// </summary>
    public class loginForm : Office2007Form
    {
        /// <summary>
        /// Reassigned by every constructor call, so it refers to the most recently built login
        /// form.
        /// </summary>
        public static loginForm loginStatic;
        private IContainer components;
        private Label label1;
        private Label label2;
        private TextBox usernameBox;
        private TextBox passwordBox;
        private CheckBox rememberBox;
        private ButtonX loginBtn;

        public loginForm()
        {
            InitializeComponent();
            loginStatic = this;
            Shown += LoginForm_Shown;
            // Called after InitializeComponent because it writes into the boxes; being public, it
            // can be called again to refresh them.
            readConfig();
        }

        private void LoginForm_Shown(object sender, EventArgs e)
        {
            // A new database has no account yet, so the first one is made before anyone logs in.
            if (sqliteClass.dbReaduserAccount().Count == 0) {
                addUser child = new addUser(0, "");
                // Shown fires only on the first display, so if this dialog is cancelled and no
                // account exists, it is not offered again while this form lives.
                child.ShowDialog();
                child.Dispose();
            }
        }

        public void readConfig()
        {
            // Only the newest config row counts. When it asked to be remembered, its account fills
            // the boxes; otherwise they are cleared.
            List<configClass> configs = sqliteClass.dbReadConfig();
            List<userAccountClass> users = new List<userAccountClass>();
            // A remembered account that has since been deleted yields an empty list, which clears
            // the boxes.
            if (configs.Count > 0 && configs[0].config_isRemember == "True") {
                users = sqliteClass.dbReaduserAccountByRef(configs[0].user_accounts_id);
            }
            if (users.Count > 0) {
                usernameBox.Text = users[0].user_accounts_username;
                passwordBox.Text = users[0].user_accounts_password;
                rememberBox.Checked = true;
            } else {
                usernameBox.Text = "";
                passwordBox.Text = "";
                rememberBox.Checked = false;
            }
        }

        private void loginBtn_Click(object sender, EventArgs e)
        {
            if (usernameBox.Text != "" && passwordBox.Text != "") {
                userAccountClass user = null;
                if (sqliteClass.dbReaduserAccountByLogin(usernameBox.Text, passwordBox.Text, ref user)) {
                    // A row is added on every successful login, checked or not, so after an
                    // unchecked login the next start shows empty boxes.
                    sqliteClass.dbAddConfig(rememberBox.Checked.ToString(), user.user_accounts_id, DateTime.Now.ToString());
                    mainForm.currentCashier = user.user_accounts_fname + " " + user.user_accounts_lname;
                    mainForm.isLogout = false;
                    // Hidden rather than closed, because this is the form given to Application.Run
                    // and closing it would end the message loop.
                    Hide();
                    new mainForm().Show();
                } else {
                    MessageBox.Show("Wrong username or password.", "Login failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// loginBtn is the AcceptButton, so pressing Enter in either box runs loginBtn_Click.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            usernameBox = new TextBox();
            passwordBox = new TextBox();
            rememberBox = new CheckBox();
            loginBtn = new ButtonX();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(30, 30);
            label1.Name = "label1";
            label1.Text = "Username";
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(30, 100);
            label2.Name = "label2";
            label2.Text = "Password";
            usernameBox.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            usernameBox.Location = new System.Drawing.Point(33, 60);
            usernameBox.Name = "usernameBox";
            usernameBox.Size = new System.Drawing.Size(300, 31);
            usernameBox.TabIndex = 0;
            passwordBox.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            passwordBox.Location = new System.Drawing.Point(33, 130);
            passwordBox.Name = "passwordBox";
            passwordBox.PasswordChar = '*';
            passwordBox.Size = new System.Drawing.Size(300, 31);
            passwordBox.TabIndex = 1;
            rememberBox.AutoSize = true;
            rememberBox.Location = new System.Drawing.Point(33, 175);
            rememberBox.Name = "rememberBox";
            rememberBox.TabIndex = 2;
            rememberBox.Text = "Remember me";
            loginBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            loginBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            loginBtn.Location = new System.Drawing.Point(33, 215);
            loginBtn.Name = "loginBtn";
            loginBtn.Size = new System.Drawing.Size(300, 58);
            loginBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            loginBtn.TabIndex = 3;
            loginBtn.Text = "LOGIN";
            loginBtn.Click += loginBtn_Click;
            AcceptButton = loginBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(366, 300);
            Controls.Add(loginBtn);
            Controls.Add(rememberBox);
            Controls.Add(passwordBox);
            Controls.Add(usernameBox);
            Controls.Add(label2);
            Controls.Add(label1);
            DoubleBuffered = true;
            EnableGlass = false;
            MaximizeBox = false;
            Name = "loginForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LOGIN";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
