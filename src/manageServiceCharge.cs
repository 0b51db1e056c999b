/*
 * Dialog for editing a service charge, in one of two modes chosen by the code passed to the
 * constructor. Code 0 edits the shop-wide charge: it is read from and saved to the service-charge
 * table, and it also updates mainForm's charge and label. Code 1 edits the charge of one
 * order-history record, found by its reference. Saving then recomputes that record's total as the
 * first sell order's amount plus the new charge. In mode 1, mainForm.globalOrder is replaced with
 * the stored order both when the dialog opens and when it saves, and any other code leaves the box
 * at "0".
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Web;
using System.Collections.Generic;


namespace RALDETRO
{
    public class manageServiceCharge : Office2007Form
    {
        private IContainer components;
        private Label label1;
        private TextBox serviceChargeBox;
        private ButtonX saveBtn;
        private ButtonX cancelBtn;
        /// <summary>
        /// Selects the mode: 0 for the shared charge, 1 for one order record. The constructor
        /// always overwrites the initial -1.
        /// </summary>
        private int myCode = -1;
        /// <summary>
        /// Order-history reference, read only in mode 1.
        /// </summary>
        private string myRefId = "";

        public manageServiceCharge(int code, string refId = "")
        {
            InitializeComponent();
            // Shown fires only once the form is displayed, which is after the constructor has set
            // myCode and myRefId.
            Shown += ManageServiceCharge_Shown;
            myCode = code;
            myRefId = refId;
        }

        private void ManageServiceCharge_Shown(object sender, EventArgs e)
        {
            populateValues();
        }

        private void populateValues()
        {
            if (myCode != 0)
            {
                // Any code other than 0 or 1 leaves the box at the "0" set in InitializeComponent.
                if (myCode != 1)
                {
                    return;
                }
                orderHistoryClass historyClass = sqliteClass.dbReadOrderHistoryByRef(myRefId)[0];
                // The stored order is URL-encoded JSON. It is decoded, deserialized, and stored in
                // the shared mainForm.globalOrder.
                mainForm.globalOrder = JsonConvert.DeserializeObject<orderClass>(HttpUtility.UrlDecode(historyClass.order_history_val));
                serviceChargeBox.Text = historyClass.order_history_charge;
            }
            else
            {
                List<serviceChargeClass> serviceCharges = sqliteClass.dbReadServiceCharge();
                // If the table is empty, the box keeps its default "0".
                if (serviceCharges.Count > 0)
                {
                    serviceChargeBox.Text = serviceCharges[0].service_charges_value;
                }
            }
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // An empty box saves nothing, in either mode, and the dialog stays open.
            if (serviceChargeBox.Text != "")
            {
                if (myCode == 0)
                {
                    int convertedResult = 0;
                    // Text that is not a whole number falls through silently, so nothing is saved
                    // and the dialog stays open.
                    if (int.TryParse(serviceChargeBox.Text, out convertedResult))
                    {
                        // Saved with a sortable timestamp and the current cashier. The in-memory charge and
                        // the label on the main form are updated too, so the main screen shows the
                        // new value without reloading.
                        sqliteClass.dbAddServiceCharge(serviceChargeBox.Text, DateTime.Now.ToString("s"), mainForm.currentCashier);
                        mainForm.serviceCharge = convertedResult;
                        mainForm.serviceLabelStatic.Text = serviceChargeBox.Text + " PHP";
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                else if (myCode == 1)
                {
                    // The record and its order are read again here, so the total is based on the
                    // stored order rather than any later change to globalOrder.
                    orderHistoryClass orderHistory = sqliteClass.dbReadOrderHistoryByRef(myRefId)[0];
                    mainForm.globalOrder = JsonConvert.DeserializeObject<orderClass>(HttpUtility.UrlDecode(orderHistory.order_history_val));
                    int intAmount = 0;
                    double dblAmount = 0;
                    int newService = 0;
                    // The charge must be a whole number. Otherwise nothing is saved and the dialog
                    // stays open.
                    if (!int.TryParse(serviceChargeBox.Text, out newService))
                    {
                        return;
                    }
                    // Worked example: an amount of "500" with a charge of 50 gives "550". An
                    // amount of "499.5" fails the int parse, goes through double.Parse, and gives
                    // "549.5". An amount that parses as neither makes double.Parse throw.
                    if (int.TryParse(mainForm.globalOrder.sell_orders[0].amount, out intAmount))
                    {
                        // Both the charge text and the new total are written to the record with
                        // this reference.
                        sqliteClass.dbUpdateOrderHistory(myRefId, serviceChargeBox.Text, (intAmount + newService).ToString());
                    }
                    else
                    {
                        dblAmount = double.Parse(mainForm.globalOrder.sell_orders[0].amount);
                        sqliteClass.dbUpdateOrderHistory(myRefId, serviceChargeBox.Text, (dblAmount + newService).ToString());
                    }
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(manageServiceCharge));
            label1 = new Label();
            serviceChargeBox = new TextBox();
            saveBtn = new ButtonX();
            cancelBtn = new ButtonX();
            this.SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(12, 28);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(199, 25);
            label1.TabIndex = 0;
            label1.Text = "SERVICE CHARGE :";
            serviceChargeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            serviceChargeBox.Location = new System.Drawing.Point(17, 64);
            serviceChargeBox.Name = "serviceChargeBox";
            serviceChargeBox.Size = new System.Drawing.Size(260, 30);
            serviceChargeBox.TabIndex = 1;
            serviceChargeBox.Text = "0";
            saveBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            saveBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            saveBtn.Location = new System.Drawing.Point(17, 127);
            saveBtn.Name = "saveBtn";
            saveBtn.Size = new System.Drawing.Size(122, 73);
            saveBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            saveBtn.TabIndex = 2;
            saveBtn.Text = "SAVE";
            saveBtn.Click += saveBtn_Click;
            cancelBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            cancelBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            cancelBtn.Location = new System.Drawing.Point(155, 127);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new System.Drawing.Size(122, 73);
            cancelBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            cancelBtn.TabIndex = 3;
            cancelBtn.Text = "CANCEL";
            cancelBtn.Click += cancelBtn_Click;
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(295, 214);
            Controls.Add(cancelBtn);
            Controls.Add(saveBtn);
            Controls.Add(serviceChargeBox);
            Controls.Add(label1);
            DoubleBuffered = true;
            EnableGlass = false;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "manageServiceCharge";
            StartPosition = FormStartPosition.CenterParent;
            Text = "SERVICE CHARGE";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
