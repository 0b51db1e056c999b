namespace RALDETRO
{
    partial class manageUsers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(manageUsers));
            this.userList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.adduserBtn = new DevComponents.DotNetBar.ButtonX();
            this.edituserBtn = new DevComponents.DotNetBar.ButtonX();
            this.deleteuserBtn = new DevComponents.DotNetBar.ButtonX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();
            // 
            // userList
            // 
            this.userList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.userList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userList.FullRowSelect = true;
            this.userList.GridLines = true;
            this.userList.Location = new System.Drawing.Point(7, 73);
            this.userList.Name = "userList";
            this.userList.Size = new System.Drawing.Size(421, 373);
            this.userList.TabIndex = 0;
            this.userList.UseCompatibleStateImageBehavior = false;
            this.userList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "USERS";
            this.columnHeader2.Width = 283;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.Location = new System.Drawing.Point(255, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(201, 23);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "MANAGE USERS";
            // 
            // adduserBtn
            // 
            this.adduserBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.adduserBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.adduserBtn.Location = new System.Drawing.Point(450, 73);
            this.adduserBtn.Name = "adduserBtn";
            this.adduserBtn.Size = new System.Drawing.Size(170, 76);
            this.adduserBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.adduserBtn.TabIndex = 2;
            this.adduserBtn.Text = "ADD USER";
            this.adduserBtn.Click += new System.EventHandler(this.adduserBtn_Click);
            // 
            // edituserBtn
            // 
            this.edituserBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.edituserBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.edituserBtn.Location = new System.Drawing.Point(450, 183);
            this.edituserBtn.Name = "edituserBtn";
            this.edituserBtn.Size = new System.Drawing.Size(170, 76);
            this.edituserBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.edituserBtn.TabIndex = 3;
            this.edituserBtn.Text = "EDIT USER";
            this.edituserBtn.Click += new System.EventHandler(this.edituserBtn_Click);
            // 
            // deleteuserBtn
            // 
            this.deleteuserBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.deleteuserBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.deleteuserBtn.Location = new System.Drawing.Point(450, 286);
            this.deleteuserBtn.Name = "deleteuserBtn";
            this.deleteuserBtn.Size = new System.Drawing.Size(170, 76);
            this.deleteuserBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2010;
            this.deleteuserBtn.TabIndex = 4;
            this.deleteuserBtn.Text = "DELETE USER";
            this.deleteuserBtn.Click += new System.EventHandler(this.deleteuserBtn_Click);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2010Blue;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))))) /* #2B579A */;
            // 
            // manageUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 455);
            this.Controls.Add(this.deleteuserBtn);
            this.Controls.Add(this.edituserBtn);
            this.Controls.Add(this.adduserBtn);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.userList);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "manageUsers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "USER LIST";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView userList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX adduserBtn;
        private DevComponents.DotNetBar.ButtonX edituserBtn;
        private DevComponents.DotNetBar.ButtonX deleteuserBtn;
        private DevComponents.DotNetBar.StyleManager styleManager1;
    }
}
