/*
 * Shows all user accounts from sqliteClass in a two-column list of ID and username, and lets the
 * user add, edit or delete an account. Add and edit open addUser modally and rebuild the list only
 * when it returns OK. Delete asks for confirmation, removes the account by its ID and then
 * rebuilds the list.
 */
using System;
using System.Windows.Forms;

namespace RALDETRO
{
    public partial class manageUsers : DevComponents.DotNetBar.Office2007Form
    {
        public manageUsers()
        {
            InitializeComponent();

            // The list is loaded when the form is shown, not in the constructor.
            this.Shown += ManageUsers_Shown;
        }

        private void ManageUsers_Shown(object sender, EventArgs e)
        {
            populateUserList();
        }

        private void populateUserList()
        {
            // The list is rebuilt from scratch, so repeated reloads never duplicate rows.
            userList.Items.Clear();
            userList.BeginUpdate();
            foreach (userAccountClass user in sqliteClass.dbReaduserAccount())
            {
                ListViewItem i = new ListViewItem();
                // The item text is the ID column and sub-item 1 is the username; the edit and
                // delete handlers read these positions.
                i.Text = user.user_accounts_id;
                i.SubItems.Add(user.user_accounts_username);
                userList.Items.Add(i);
            }
            userList.EndUpdate();
        }

        private void adduserBtn_Click(object sender, EventArgs e)
        {
            // Add mode is called with 0 and an empty ID; edit passes 1 and the selected ID.
            addUser f = new addUser(0, "");
            if (f.ShowDialog() == DialogResult.OK)
            {
                populateUserList();
            }
            // A form opened with ShowDialog is not disposed when it closes, so it is disposed
            // here.
            f.Dispose();
        }

        private void edituserBtn_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection, and only the first selected row is used.
            if (userList.SelectedItems.Count > 0) // Make sure user selected an item
            {
                addUser f = new addUser(1, userList.SelectedItems[0].Text);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    populateUserList();
                }
                f.Dispose();
            }
        }

        private void deleteuserBtn_Click(object sender, EventArgs e)
        {
            if (userList.SelectedItems.Count > 0)
            {
                string msg = "Are you sure you want to Delete User Account " + userList.SelectedItems[0].SubItems[1].Text + " ?";
                MessageBoxButtons btn = MessageBoxButtons.YesNo;
                if (MessageBox.Show(msg, "Confirm Delete !!", btn, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The row's ID text is passed to the delete.
                    sqliteClass.dbDeleteuserAccount(userList.SelectedItems[0].Text);
                    populateUserList();
                }
            }
        }
    }
}
