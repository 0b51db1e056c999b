/*
 * Drives the dialogs without user input. Boxes are found by control name, private click handlers
 * are called through reflection, and Show is called before reading a form that fills its boxes on
 * display. Each step checks both the DialogResult, where None means the save was refused, and what
 * sqliteClass reads back. The tests cover account entry, the default and per-order service
 * charges, and the margins.
 */
using System;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Xunit;

namespace RALDETRO.Tests
{
    public class DialogTests : DbTest
    {
        [Fact]
        public void ManageUsersAddsListsAndEditsAccounts()
        {
            addUser add = new addUser(0, "");
            Find<TextBox>(add, "fnameBox").Text = "Ana";
            Find<TextBox>(add, "lnameBox").Text = "Cruz";
            Find<TextBox>(add, "passwordBox").Text = "pw";
            // Username is still empty, so the save is refused and nothing is written.
            Click(add, "saveBtn_Click");
            Assert.Equal(DialogResult.None, add.DialogResult);
            Assert.Empty(sqliteClass.dbReaduserAccount());
            Find<TextBox>(add, "usernameBox").Text = "ana";
            Click(add, "saveBtn_Click");
            Assert.Equal(DialogResult.OK, add.DialogResult);

            // Its userList shows the account id in column 0 and the username in column 1.
            manageUsers users = new manageUsers();
            users.Show();
            ListViewItem row = Find<ListView>(users, "userList").Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "1", "ana" }, new[] { row.Text, row.SubItems[1].Text });

            // Code 1 with the id from that row opens the same account for editing.
            addUser edit = new addUser(1, row.Text);
            edit.Show();
            Assert.Equal("Cruz", Find<TextBox>(edit, "lnameBox").Text);
            Find<TextBox>(edit, "usernameBox").Text = "ann";
            Click(edit, "saveBtn_Click");
            Assert.Equal(DialogResult.OK, edit.DialogResult);
            // The account keeps id 1, so the edit updated it in place rather than adding a row.
            Assert.Equal("ann", sqliteClass.dbReaduserAccountByRef("1").Single().user_accounts_username);
            users.Close();
        }

        [Fact]
        public void DefaultServiceChargeTakesWholeNumbersAndUpdatesMainWindow()
        {
            // Only constructed, which is enough to point mainForm.serviceLabelStatic at this
            // window's label.
            mainForm main = new mainForm();
            // The saved charge takes this name as its fullname.
            mainForm.currentCashier = "Ana Cruz";
            // The one-argument form with 0 is the default-charge mode; code 1 with an order
            // reference edits a single order.
            manageServiceCharge dialog = new manageServiceCharge(0);
            Find<TextBox>(dialog, "serviceChargeBox").Text = "abc";
            // A value that is not a whole number is refused before any write.
            Click(dialog, "saveBtn_Click");
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Assert.Empty(sqliteClass.dbReadServiceCharge());

            Find<TextBox>(dialog, "serviceChargeBox").Text = "25";
            Click(dialog, "saveBtn_Click");
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new[] { "25", "Ana Cruz" }, sqliteClass.dbReadServiceCharge().Select(c => new[] { c.service_charges_value, c.service_charges_fullname }).Single());
            // The static and the label both change at once, without reloading the main window.
            Assert.Equal(25, mainForm.serviceCharge);
            Assert.Equal("25 PHP", Find<Label>(main, "serviceLabel").Text);

            manageServiceCharge again = new manageServiceCharge(0);
            again.Show();
            // A reopened dialog starts from the newest saved value.
            Assert.Equal("25", Find<TextBox>(again, "serviceChargeBox").Text);
            again.Close();

            // A charge set earlier must not come before the one set now.
            sqliteClass.dbAddServiceCharge("10", DateTime.Now.AddDays(-20).ToString("s"), "Ana Cruz");
            // This row was inserted last but is dated earlier, and it still does not come first,
            // so reads are ordered by date rather than by insertion.
            Assert.Equal("25", sqliteClass.dbReadServiceCharge()[0].service_charges_value);
        }

        [Fact]
        public void OrderServiceChargeSetsTotalToAmountPlusCharge()
        {
            // A fractional base amount checks that the total is not rounded to a whole number.
            foreach (string amount in new[] { "500", "499.5" }) {
                // The settlement is not confirmed yet, so its datetime is null.
                string json = "{\"sell_orders\":[{\"amount\":\"" + amount + "\",\"settlements\":[{\"confirmation_data\":{\"result_transaction_datetime\":null}}]}],\"success\":true}";
                // The stored amount is "0", so the totals asserted below can only come from the
                // amount inside the encoded JSON.
                sqliteClass.dbAddOrderHistory("R" + amount, "A1", "0", "25", HttpUtility.UrlEncode(json), "12/13/2026 10:00:00", "Ana Cruz");
                manageServiceCharge dialog = new manageServiceCharge(1, "R" + amount);
                dialog.Show();
                Assert.Equal("25", Find<TextBox>(dialog, "serviceChargeBox").Text);
                // A fractional charge is refused, even though the base amount may be fractional.
                Find<TextBox>(dialog, "serviceChargeBox").Text = "5.5";
                Click(dialog, "saveBtn_Click");
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Find<TextBox>(dialog, "serviceChargeBox").Text = "50";
                Click(dialog, "saveBtn_Click");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                dialog.Close();
            }
            // 500 + 50 = 550 and 499.5 + 50 = 549.5, while the charge column holds the new charge,
            // 50.
            Assert.Equal(new[] { "50", "550" }, sqliteClass.dbReadOrderHistoryByRef("R500").Select(o => new[] { o.order_history_charge, o.order_history_amt }).Single());
            Assert.Equal(new[] { "50", "549.5" }, sqliteClass.dbReadOrderHistoryByRef("R499.5").Select(o => new[] { o.order_history_charge, o.order_history_amt }).Single());
        }

        [Fact]
        public void MarginsNeedAllFourValues()
        {
            manageMargins dialog = new manageMargins();
            string[] boxes = { "leftBox", "rightBox", "topBox", "bottomBox" };
            Find<TextBox>(dialog, "leftBox").Text = "10";
            Find<TextBox>(dialog, "rightBox").Text = "20";
            Find<TextBox>(dialog, "topBox").Text = "30";
            // bottomBox is still empty, so nothing is saved.
            Click(dialog, "saveBtn_Click");
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Assert.Empty(sqliteClass.dbReadMargins());

            Find<TextBox>(dialog, "bottomBox").Text = "40";
            Click(dialog, "saveBtn_Click");
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // A new dialog prefills all four boxes from the saved margins.
            manageMargins again = new manageMargins();
            again.Show();
            Assert.Equal(new[] { "10", "20", "30", "40" }, boxes.Select(name => Find<TextBox>(again, name).Text));
            again.Close();
        }
    }
}
