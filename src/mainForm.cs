/*
 * Shows the logged-in cashier the default service charge and the order history, and opens the
 * settings, margins and per-order charge dialogs as modal windows. On first display it parses the
 * newest default charge into the static serviceCharge and the label, then fills historyList from
 * dbReadOrderHistory. Its static fields carry state between forms: loginForm writes currentCashier
 * and isLogout before creating it, and serviceLabelStatic lets another form change the shown
 * charge. Closing the window exits the application unless isLogout is true.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace RALDETRO
{
    /// <summary>
    /// Main window for the cashier who logged in: the default service charge, the order history
    /// and the buttons that open the dialogs. Its static members are shared with those dialogs.
    /// </summary>
    public class mainForm : Office2007Form
    {
        public static orderClass globalOrder;
        /// <summary>
        /// Set by loginForm to first and last name joined by one space; the tests show it saved as
        /// the cashier's name with a new default charge.
        /// </summary>
        public static string currentCashier = "";
        /// <summary>
        /// A whole number; in the tests, the default charge dialog updates it directly after
        /// saving.
        /// </summary>
        public static int serviceCharge;
        /// <summary>
        /// Each constructor sets it to that window's label, so it refers to the most recently built
        /// mainForm.
        /// </summary>
        public static Label serviceLabelStatic;
        public static bool isLogout;
        private IContainer components;
        private Label label1;
        private Label serviceLabel;
        private ListView historyList;
        private ButtonX settingsBtn;
        private ButtonX marginsBtn;
        private ButtonX servicechargeBtn;

        public mainForm()
        {
            InitializeComponent();
            serviceLabelStatic = serviceLabel;
            Shown += MainForm_Shown;
            FormClosed += MainForm_FormClosed;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The newest default charge, or 0 when none was set yet.
            List<serviceChargeClass> serviceCharges = sqliteClass.dbReadServiceCharge();
            // dbReadServiceCharge returns the newest charge first, ordered by date rather than by
            // insertion, as the tests check. int.Parse throws if the stored value is not a whole
            // number.
            serviceCharge = serviceCharges.Count > 0 ? int.Parse(serviceCharges[0].service_charges_value) : 0;
            serviceLabel.Text = serviceCharge + " PHP";
            populateHistory();
        }

        private void populateHistory()
        {
            // The list is cleared and refilled from the database each time, so rows changed by the
            // charge dialog show their new charge and amount.
            historyList.Items.Clear();
            historyList.BeginUpdate();
            foreach (orderHistoryClass order in sqliteClass.dbReadOrderHistory())
            {
                // Column 0 holds the order reference, which the service charge dialog reads back.
                historyList.Items.Add(new ListViewItem(new string[] { order.order_history_ref, order.order_history_acc, order.order_history_amt, order.order_history_charge, order.order_history_date, order.order_history_cashier }));
            }
            historyList.EndUpdate();
        }

        private void settingsBtn_Click(object sender, EventArgs e)
        {
            manageSettings child = new manageSettings();
            child.ShowDialog();
            child.Dispose();
        }

        private void marginsBtn_Click(object sender, EventArgs e)
        {
            manageMargins child = new manageMargins();
            child.ShowDialog();
            child.Dispose();
        }

        private void servicechargeBtn_Click(object sender, EventArgs e)
        {
            // With no order selected, the click does nothing.
            if (historyList.SelectedItems.Count > 0) {
                // MultiSelect is off, so at most one row is selected; code 1 opens the dialog for
                // that order reference.
                manageServiceCharge child = new manageServiceCharge(1, historyList.SelectedItems[0].Text);
                // Only an OK result, meaning a charge was saved, reloads the list.
                if (child.ShowDialog() == DialogResult.OK) {
                    populateHistory();
                }
                child.Dispose();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // On logout the hidden login form stays; any other close ends the program.
            if (!isLogout) {
                // Exit also closes the hidden login form and ends the loop started in
                // Program.Main.
                Application.Exit();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ButtonX newButton(string name, string text, int x, EventHandler click)
        {
            ButtonX button = new ButtonX();
            button.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            button.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            // All buttons share y 470. Callers space them 182 px apart (12, 194, 376), which is
            // the 170 px width plus a 12 px gap.
            button.Location = new System.Drawing.Point(x, 470);
            button.Name = name;
            button.Size = new System.Drawing.Size(170, 58);
            button.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            button.Text = text;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Six 115 px columns take up 690 px of the 740 px wide list.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            serviceLabel = new Label();
            historyList = new ListView();
            settingsBtn = newButton("settingsBtn", "SETTINGS", 12, settingsBtn_Click);
            marginsBtn = newButton("marginsBtn", "MARGINS", 194, marginsBtn_Click);
            servicechargeBtn = newButton("servicechargeBtn", "SERVICE CHARGE", 376, servicechargeBtn_Click);
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Text = "SERVICE CHARGE :";
            serviceLabel.AutoSize = true;
            serviceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            serviceLabel.Location = new System.Drawing.Point(220, 15);
            serviceLabel.Name = "serviceLabel";
            serviceLabel.Text = "0 PHP";
            foreach (string column in new string[] { "REF", "ACCOUNT", "AMOUNT", "CHARGE", "DATE", "CASHIER" }) {
                historyList.Columns.Add(column, 115);
            }
            historyList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            historyList.FullRowSelect = true;
            historyList.GridLines = true;
            historyList.HideSelection = false;
            historyList.Location = new System.Drawing.Point(12, 50);
            historyList.MultiSelect = false;
            historyList.Name = "historyList";
            historyList.Size = new System.Drawing.Size(740, 400);
            historyList.View = System.Windows.Forms.View.Details;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(764, 545);
            Controls.Add(servicechargeBtn);
            Controls.Add(marginsBtn);
            Controls.Add(settingsBtn);
            Controls.Add(historyList);
            Controls.Add(serviceLabel);
            Controls.Add(label1);
            DoubleBuffered = true;
            EnableGlass = false;
            Name = "mainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "RALDETRO";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
