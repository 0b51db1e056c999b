/*
 * Dialog that loads the saved page margins (left, right, top, bottom) from the database when it
 * appears and writes new ones back. When the form is shown, the first margin record fills the four
 * text boxes; if there are no records, the boxes stay blank. Save stores all four values as text
 * and closes the dialog with OK. If any box is empty, nothing is saved and the dialog stays open.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace RALDETRO
{
    public class manageMargins : Office2007Form
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox leftBox;
        private TextBox topBox;
        private TextBox rightBox;
        private TextBox bottomBox;
        private Label label5;
        private Label label6;
        private Label label7;
        private ButtonX saveBtn;
        private ButtonX cancelBtn;

        public manageMargins()
        {
            InitializeComponent();
            Shown += ManageMargins_Shown;
        }

        private void ManageMargins_Shown(object sender, EventArgs e)
        {
            List<marginClass> margins = sqliteClass.dbReadMargins();
            // Only the first record is used. An empty list leaves every box blank.
            if (margins.Count > 0) {
                leftBox.Text = margins[0].left;
                rightBox.Text = margins[0].right;
                topBox.Text = margins[0].top;
                bottomBox.Text = margins[0].bottom;
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // The values are passed as typed, with no numeric check. The only rule is that none of
            // the four is empty.
            if (leftBox.Text != "" && rightBox.Text != "" && topBox.Text != "" && bottomBox.Text != "") {
                sqliteClass.dbAddMargins(leftBox.Text, rightBox.Text, topBox.Text, bottomBox.Text);
                // Setting DialogResult on a form opened with ShowDialog closes it and returns OK
                // to the caller.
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

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            leftBox = new TextBox();
            topBox = new TextBox();
            rightBox = new TextBox();
            bottomBox = new TextBox();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            saveBtn = new ButtonX();
            cancelBtn = new ButtonX();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(30, 151);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(46, 25);
            label1.TabIndex = 0;
            label1.Text = "Left";
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(299, 151);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(59, 25);
            label2.TabIndex = 1;
            label2.Text = "Right";
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(169, 72);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(45, 25);
            label3.TabIndex = 2;
            label3.Text = "Top";
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(147, 230);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(79, 25);
            label4.TabIndex = 3;
            label4.Text = "Bottom";
            leftBox.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            leftBox.Location = new System.Drawing.Point(82, 148);
            leftBox.Name = "leftBox";
            leftBox.Size = new System.Drawing.Size(63, 31);
            leftBox.TabIndex = 4;
            topBox.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            topBox.Location = new System.Drawing.Point(159, 100);
            topBox.Name = "topBox";
            topBox.Size = new System.Drawing.Size(63, 31);
            topBox.TabIndex = 5;
            rightBox.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            rightBox.Location = new System.Drawing.Point(230, 148);
            rightBox.Name = "rightBox";
            rightBox.Size = new System.Drawing.Size(63, 31);
            rightBox.TabIndex = 6;
            bottomBox.Font = new System.Drawing.Font("Segoe UI", 10.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            bottomBox.Location = new System.Drawing.Point(156, 196);
            bottomBox.Name = "bottomBox";
            bottomBox.Size = new System.Drawing.Size(63, 31);
            bottomBox.TabIndex = 7;
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(118, 20);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(145, 28);
            label5.TabIndex = 8;
            label5.Text = "SET MARGINS";
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(87, 290);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(280, 41);
            label6.TabIndex = 9;
            label6.Text = "Values are Hundredth Inch\r\n( 8.5in = 850  and 13in = 130 )";
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(29, 290);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(54, 20);
            label7.TabIndex = 10;
            label7.Text = "Note :";
            saveBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            saveBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            saveBtn.Location = new System.Drawing.Point(33, 363);
            saveBtn.Name = "saveBtn";
            saveBtn.Size = new System.Drawing.Size(154, 58);
            saveBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            saveBtn.TabIndex = 11;
            saveBtn.Text = "Save";
            saveBtn.Click += saveBtn_Click;
            cancelBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            cancelBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            cancelBtn.Location = new System.Drawing.Point(196, 363);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new System.Drawing.Size(154, 58);
            cancelBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cancelBtn.TabIndex = 12;
            cancelBtn.Text = "Cancel";
            cancelBtn.Click += cancelBtn_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(380, 439);
            Controls.Add(cancelBtn);
            Controls.Add(saveBtn);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(bottomBox);
            Controls.Add(rightBox);
            Controls.Add(topBox);
            Controls.Add(leftBox);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            DoubleBuffered = true;
            EnableGlass = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "manageMargins";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SET MARGINS";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
