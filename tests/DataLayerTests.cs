/*
 * Calls sqliteClass directly, each test on a new empty config.db from DbTest. Ids start at 1 in
 * each table and follow insert order, which the assertions rely on. Reads of order history,
 * margins and config come back newest first. Updates and deletes are checked by reading the rows
 * again.
 */
using System.Linq;
using Xunit;

namespace RALDETRO.Tests
{
    public class DataLayerTests : DbTest
    {
        [Fact]
        public void UserAccountsAddReadUpdateDelete()
        {
            sqliteClass.dbAdduserAccount("Ana", "B", "Cruz", "ana", "pw");
            sqliteClass.dbAdduserAccount("Ben", "", "Reyes", "ben", "pw2");
            // "1" is Ana, the first insert; the update replaces all five fields, including
            // username and password.
            sqliteClass.dbUpdateuserAccount("1", "Ann", "C", "Cruz", "ann", "pw3");
            userAccountClass ann = sqliteClass.dbReaduserAccountByRef("1").Single();
            Assert.Equal(new[] { "1", "Ann", "C", "Cruz", "ann", "pw3" }, new[] { ann.user_accounts_id, ann.user_accounts_fname, ann.user_accounts_mname, ann.user_accounts_lname, ann.user_accounts_username, ann.user_accounts_password });
            // An account that has logged in (a config row points at it) can still be deleted.
            sqliteClass.dbAddConfig("True", "1", "12/13/2026 10:00:00");
            sqliteClass.dbDeleteuserAccount("1");
            // Only the row with id 1 is removed, so Ben is the single account left.
            Assert.Equal("ben", sqliteClass.dbReaduserAccount().Single().user_accounts_username);
        }

        [Fact]
        public void OrderHistoryAddReadUpdateDelete()
        {
            // The arguments run reference, account, amount, charge, stored value, date and
            // cashier, in the same order as the columns checked below.
            sqliteClass.dbAddOrderHistory("R1", "A1", "100", "10", "v1", "12/13/2026 10:00:00", "Ana Cruz");
            sqliteClass.dbAddOrderHistory("R2", "A2", "200", "20", "v2", "12/13/2026 11:00:00", "Ana Cruz");
            // R2, inserted last, is listed first.
            Assert.Equal(new[] { "R2", "R1" }, sqliteClass.dbReadOrderHistory().Select(o => o.order_history_ref));
            orderHistoryClass r1 = sqliteClass.dbReadOrderHistoryByRef("R1").Single();
            Assert.Equal(new[] { "1", "R1", "A1", "100", "10", "v1", "12/13/2026 10:00:00", "Ana Cruz" }, new[] { r1.order_history_id, r1.order_history_ref, r1.order_history_acc, r1.order_history_amt, r1.order_history_charge, r1.order_history_val, r1.order_history_date, r1.order_history_cashier });
            Assert.Equal("R2", sqliteClass.dbReadOrderHistoryByAccount("A2").Single().order_history_ref);
            Assert.Equal("R1", sqliteClass.dbReadOrderHistoryByDate("12/13/2026 10:00:00").Single().order_history_ref);

            // Takes the reference, then the new charge, then the new amount: "15" lands in
            // order_history_charge and "115" in order_history_amt.
            sqliteClass.dbUpdateOrderHistory("R1", "15", "115");
            r1 = sqliteClass.dbReadOrderHistoryByRef("R1").Single();
            Assert.Equal(new[] { "15", "115" }, new[] { r1.order_history_charge, r1.order_history_amt });
            sqliteClass.dbDeleteOrderHistory("R1");
            Assert.Equal("R2", sqliteClass.dbReadOrderHistory().Single().order_history_ref);
        }

        [Fact]
        public void MarginsAndConfigComeBackNewestFirst()
        {
            // The arguments are left, right, top and bottom; the data layer fills in the date
            // itself, as the NotEqual check shows.
            sqliteClass.dbAddMargins("1", "2", "3", "4");
            sqliteClass.dbAddMargins("5", "6", "7", "8");
            marginClass margin = sqliteClass.dbReadMargins()[0];
            // [0] is the second insert, id 2, which holds 5 to 8.
            Assert.Equal(new[] { "2", "5", "6", "7", "8" }, new[] { margin.id, margin.left, margin.right, margin.top, margin.bottom });
            Assert.NotEqual("", margin.date);

            // Login time is free text here, and account ids 1 and 2 are accepted although no
            // account rows exist in this database.
            sqliteClass.dbAddConfig("False", "1", "first");
            sqliteClass.dbAddConfig("True", "2", "second");
            configClass config = sqliteClass.dbReadConfig()[0];
            Assert.Equal(new[] { "2", "True", "2", "second" }, new[] { config.config_id, config.config_isRemember, config.user_accounts_id, config.config_lastLogin });
        }
    }
}
