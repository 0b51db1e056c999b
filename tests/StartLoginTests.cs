/*
 * Exercises first-start database creation and the login form's remember-me flow against the real
 * config.db file. The first test checks that the file and its five application tables exist, adds
 * an account, then closes and reconnects to confirm the row persisted. The second test saves a
 * user through addUser, logs in with remember set, and opens a new login form to see the username
 * restored. It then logs in again without remember and ends by closing every open form.
 */
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RALDETRO.Tests
{
    public class StartLoginTests : DbTest
    {
        [Fact]
        public void FirstStartMakesTablesAndLaterStartsReopenThem()
        {
            Assert.True(File.Exists("config.db"));
            // The name filter skips SQLite's own internal tables, so only application tables are
            // counted.
            object tables = new SQLiteCommand("select count(*) from sqlite_master where type='table' and name not like 'sqlite%'", sqliteClass.cnn).ExecuteScalar();
            // ExecuteScalar returns count(*) as a long, hence 5L rather than 5.
            Assert.Equal(5L, tables);
            sqliteClass.dbAdduserAccount("Ana", "", "Cruz", "ana", "pw");
            // Closing and then calling dbConnect makes the read come from the file on disk, not
            // from the live connection.
            sqliteClass.cnn.Close();
            sqliteClass.dbConnect();
            Assert.Equal("ana", sqliteClass.dbReaduserAccount().Single().user_accounts_username);
        }

        [Fact]
        public void LoginWritesConfigAndRememberedAccountIsReadBack()
        {
            addUser first = new addUser(0, "");
            Find<TextBox>(first, "fnameBox").Text = "Ana";
            Find<TextBox>(first, "lnameBox").Text = "Cruz";
            Find<TextBox>(first, "usernameBox").Text = "ana";
            Find<TextBox>(first, "passwordBox").Text = "pw";
            Click(first, "saveBtn_Click");

            loginForm login = new loginForm();
            // An empty box here shows that no remembered account is stored before this login.
            Assert.Equal("", Find<TextBox>(login, "usernameBox").Text);
            Find<TextBox>(login, "usernameBox").Text = "ana";
            Find<TextBox>(login, "passwordBox").Text = "pw";
            Find<CheckBox>(login, "rememberBox").Checked = true;
            Click(login, "loginBtn_Click");
            configClass config = sqliteClass.dbReadConfig().Single();
            Assert.Equal("True", config.config_isRemember);
            Assert.Equal("Ana Cruz", mainForm.currentCashier);

            loginForm again = new loginForm();
            Assert.Equal("ana", Find<TextBox>(again, "usernameBox").Text);
            Assert.True(Find<CheckBox>(again, "rememberBox").Checked);
            Assert.Same(again, loginForm.loginStatic);

            // Logout reads the config again: a login without remember clears the boxes.
            Find<CheckBox>(again, "rememberBox").Checked = false;
            Click(again, "loginBtn_Click");
            again.readConfig();
            Assert.Equal("", Find<TextBox>(again, "usernameBox").Text);

            userAccountClass user = null;
            // A wrong password returns false and leaves the ref argument null.
            Assert.False(sqliteClass.dbReaduserAccountByLogin("ana", "wrong", ref user));
            Assert.Null(user);
            mainForm.isLogout = true;
            // ToList takes a copy because closing a form changes Application.OpenForms while it is
            // being enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
                form.Close();
            }
        }
    }
}
