/*
 * Collects an account's names, username and password in five boxes and writes them through
 * sqliteClass. Code 0 inserts a new row on save. Any other code updates the row with myId, but
 * only code 1 also loads that row into the boxes when the form is first shown. Save closes the
 * dialog with OK only after a write, and Cancel closes it without one, so callers read
 * DialogResult to learn what happened.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace RALDETRO
{
    /// <summary>
    /// With code 0 this adds a user account. With code 1 it edits the account whose id is given.
    /// </summary>
    public class addUser : Office2007Form
    {
        private IContainer components;
        private TextBox fnameBox;
        private TextBox mnameBox;
        private TextBox lnameBox;
        private TextBox usernameBox;
        private TextBox passwordBox;
        private ButtonX saveBtn;
        private ButtonX cancelBtn;
        private int myCode = -1;
        private string myId = "";

        public addUser(int code, string id)
        {
            InitializeComponent();
            // Shown is raised only once the form is displayed, so by then the constructor has
            // already stored myCode and myId.
            Shown += AddUser_Shown;
            myCode = code;
            myId = id;
        }

        private void AddUser_Shown(object sender, EventArgs e)
        {
            if (myCode == 1) {
                List<userAccountClass> users = sqliteClass.dbReaduserAccountByRef(myId);
                // An id that matches no account leaves every box empty.
                if (users.Count > 0) {
                    fnameBox.Text = users[0].user_accounts_fname;
                    mnameBox.Text = users[0].user_accounts_mname;
                    lnameBox.Text = users[0].user_accounts_lname;
                    usernameBox.Text = users[0].user_accounts_username;
                    passwordBox.Text = users[0].user_accounts_password;
                }
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // The middle name may stay blank; every other box must be filled before saving.
            if (fnameBox.Text != "" && lnameBox.Text != "" && usernameBox.Text != "" && passwordBox.Text != "") {
                if (myCode == 0) {
                    sqliteClass.dbAdduserAccount(fnameBox.Text, mnameBox.Text, lnameBox.Text, usernameBox.Text, passwordBox.Text);
                } else {
                    sqliteClass.dbUpdateuserAccount(myId, fnameBox.Text, mnameBox.Text, lnameBox.Text, usernameBox.Text, passwordBox.Text);
                }
                // Assigning DialogResult closes a modal dialog. When a required box is empty,
                // nothing here runs, no message appears and DialogResult stays None.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private Label newLabel(string text, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            // Each label takes its box's row y plus 3 px and starts at x 30, left of the boxes at
            // x 170.
            label.Location = new System.Drawing.Point(30, y + 3);
            label.Text = text;
            return label;
        }

        private TextBox newBox(string name, int y)
        {
            TextBox box = new TextBox();
            box.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            box.Location = new System.Drawing.Point(170, y);
            box.Name = name;
            box.Size = new System.Drawing.Size(220, 31);
            // Rows are 45 px apart from y 30, so y / 45 gives 0 to 4 down the five boxes (30 / 45
            // = 0, 210 / 45 = 4), and the two buttons continue with 5 and 6.
            box.TabIndex = y / 45;
            return box;
        }

        private void InitializeComponent()
        {
            fnameBox = newBox("fnameBox", 30);
            mnameBox = newBox("mnameBox", 75);
            lnameBox = newBox("lnameBox", 120);
            usernameBox = newBox("usernameBox", 165);
            passwordBox = newBox("passwordBox", 210);
            passwordBox.PasswordChar = '*';
            saveBtn = new ButtonX();
            cancelBtn = new ButtonX();
            SuspendLayout();
            saveBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            saveBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            saveBtn.Location = new System.Drawing.Point(33, 265);
            saveBtn.Name = "saveBtn";
            saveBtn.Size = new System.Drawing.Size(170, 58);
            saveBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            saveBtn.TabIndex = 5;
            saveBtn.Text = "SAVE";
            saveBtn.Click += saveBtn_Click;
            cancelBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            cancelBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            cancelBtn.Location = new System.Drawing.Point(220, 265);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new System.Drawing.Size(170, 58);
            cancelBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cancelBtn.TabIndex = 6;
            cancelBtn.Text = "CANCEL";
            cancelBtn.Click += cancelBtn_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(420, 345);
            Controls.Add(cancelBtn);
            Controls.Add(saveBtn);
            Controls.AddRange(new Control[] { passwordBox, usernameBox, lnameBox, mnameBox, fnameBox });
            Controls.AddRange(new Control[] { newLabel("First name", 30), newLabel("Middle name", 75), newLabel("Last name", 120), newLabel("Username", 165), newLabel("Password", 210) });
            DoubleBuffered = true;
            EnableGlass = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "addUser";
            StartPosition = FormStartPosition.CenterParent;
            Text = "USER ACCOUNT";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
