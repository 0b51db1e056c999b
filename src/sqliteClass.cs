/*
 * Keeps the app's data in one SQLite file, config.db, holding tables for order history, user
 * accounts, service charges, margins and config, and offers static methods to create, add, update,
 * delete and read their rows. All methods share the static connection cnn, so dbConnect must run
 * first: it opens an existing file, or else creates the file with dbCreate and then builds the
 * five tables with dbcreateTable. Writers run parameterized commands on cnn as it stands. Readers
 * first reopen cnn if it is closed, fill a DataTable through SQLiteDataAdapter, and copy each row
 * by column position into the matching class, turning every value into a string. Every column
 * except the ids and config.user_accounts_id is TEXT, so amounts and dates are stored, compared
 * and sorted as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace RALDETRO
{
    /// <summary>
    /// Being static, the class holds one connection per process, and every caller reads and writes
    /// through it.
    /// </summary>
    public static class sqliteClass
    {
        /// <summary>
        /// Stays null until dbConnect or dbCreate assigns it, so calling any other method before
        /// dbConnect throws. Readers reopen it when it is not Open; writers use it unchanged and
        /// need it open already.
        /// </summary>
        public static SQLiteConnection cnn;
        /// <summary>
        /// Decides between opening and creating the database by whether the file exists. The tables
        /// are built only on the create branch, so an existing config.db is assumed to already hold
        /// the schema.
        /// </summary>
        public static void dbConnect()
        {
            // The check looks in the current directory, which matches the relative Data Source in
            // the connection string. Running with a different working directory therefore finds a
            // different file, or none.
            if (File.Exists(Directory.GetCurrentDirectory() + "\\config.db"))
            {
                // New=False opens the file without creating it. Foreign Keys=False leaves
                // foreign-key enforcement off, so the REFERENCES clause on config.user_accounts_id
                // is not checked on insert or delete.
                cnn = new SQLiteConnection("Data Source=config.db;Version=3;New=False;Compress=false;Foreign Keys=False;");
                cnn.Open();
            }
            else
            {
                // dbCreate must come first because it assigns and opens cnn, and dbcreateTable
                // runs its command on cnn. In the reverse order the table command would have no
                // connection.
                dbCreate();
                dbcreateTable();
            }
        }
        /// <summary>
        /// Creates the database file and opens cnn on it, but adds no tables; dbcreateTable does
        /// that afterwards.
        /// </summary>
        public static void dbCreate()
        {
            SQLiteConnection.CreateFile("config.db");
            cnn = new SQLiteConnection("Data Source=config.db;Version=3;New=False;Compress=false;Foreign Keys=False;");
            cnn.Open();
        }
        /// <summary>
        /// Sends five CREATE TABLE statements, separated by semicolons, as one command text, and
        /// ExecuteNonQuery runs them in order. Plain CREATE TABLE fails when the table already
        /// exists, so this is meant for a freshly created file.
        /// </summary>
        public static void dbcreateTable()
        {
            // Column order here fixes the positional indexes the readers use after SELECT *. For
            // example, order_history_amt is the fourth column, so it is read as index 3. Adding or
            // reordering columns shifts those indexes.
            SQLiteCommand sqlc = new SQLiteCommand("CREATE TABLE \"order_history\" (" +
                " \"order_history_id\" INTEGER PRIMARY KEY AUTOINCREMENT," +
                " \"order_history_ref\" TEXT, " +
                " \"order_history_acc\" TEXT, " +
                " \"order_history_amt\" TEXT, " +
                " \"order_history_charge\" TEXT, " +
                " \"order_history_val\" TEXT, " +
                " \"order_history_date\" TEXT, " +
                " \"order_history_cashier\" TEXT "+
                " ); " +
                "CREATE TABLE \"user_accounts\" ( " +
                " \"user_accounts_id\" INTEGER PRIMARY KEY AUTOINCREMENT, " +
                " \"user_accounts_fname\" TEXT, " +
                " \"user_accounts_mname\" TEXT, " +
                " \"user_accounts_lname\" TEXT, " +
                " \"user_accounts_username\" TEXT, " +
                " \"user_accounts_password\" TEXT " +
                " ); " +
                 "CREATE TABLE \"service_charges\" ( " +
                " \"service_charges_id\" INTEGER PRIMARY KEY AUTOINCREMENT, " +
                " \"service_charges_value\" TEXT, " +
                " \"service_charges_date\" TEXT, " +
                " \"service_charges_fullname\" TEXT " +
                " ); " +

                 "CREATE TABLE \"margins\" ( " +
                " \"margins_id\" INTEGER PRIMARY KEY AUTOINCREMENT, " +
                " \"margins_left\" TEXT, " +
                " \"margins_right\" TEXT, " +
                " \"margins_top\" TEXT, " +
                " \"margins_bottom\" TEXT, " +
                " \"margins_date\" TEXT" +
                " ); "+

                " CREATE TABLE \"config\" ( " +
                " \"config_id\" INTEGER PRIMARY KEY AUTOINCREMENT, " +
                " \"config_isRemember\" TEXT, " +
                " \"user_accounts_id\" INTEGER, " +
                " \"config_lastLogin\" TEXT," +
                " FOREIGN KEY (\"user_accounts_id\") REFERENCES \"user_accounts\" (\"user_accounts_id\") " +
                " ); ", cnn);
            // The command is built on cnn, so cnn must be open at this point, which dbConnect's
            // create branch ensures.
            sqlc.ExecuteNonQuery();
        }
        /// <summary>
        /// Adds one order row with every value stored as given text. Passing NULL for the INTEGER
        /// PRIMARY KEY AUTOINCREMENT id makes SQLite assign the next id, and AUTOINCREMENT keeps
        /// ids of deleted rows from being reused.
        /// </summary>
        public static void dbAddOrderHistory(string order_history_ref, string order_history_acc, string order_history_amt, string order_history_charge, string order_history_val, string order_history_date, string order_history_cashier)
        {
            // Nothing constrains order_history_ref to be unique, so adding the same ref twice
            // makes two rows. The delete, update and by-ref read below then act on all of them.
            SQLiteCommand sqlc = new SQLiteCommand("insert into order_history " +
                    "(" +
                    "order_history_id, " +
                    "order_history_ref, " +
                    "order_history_acc, " +
                    "order_history_amt, " +
                    "order_history_charge, " +
                    "order_history_val, " +
                    "order_history_date, " +
                    "order_history_cashier ) " +
                    "values " +
                    "(NULL, " +
                    "@order_history_ref, " +
                    "@order_history_acc, " +
                    "@order_history_amt, " +
                    "@order_history_charge, " +
                    "@order_history_val, " +
                    "@order_history_date, " +
                    "@order_history_cashier)", cnn);
            // Each parameter name must match its @ placeholder in the SQL text exactly. A misspelt
            // name leaves the placeholder unbound, so that column would be stored as NULL.
            sqlc.Parameters.AddWithValue("@order_history_ref", order_history_ref);
            sqlc.Parameters.AddWithValue("@order_history_acc", order_history_acc);
            sqlc.Parameters.AddWithValue("@order_history_amt", order_history_amt);
            sqlc.Parameters.AddWithValue("@order_history_charge", order_history_charge);
            sqlc.Parameters.AddWithValue("@order_history_val", order_history_val);
            sqlc.Parameters.AddWithValue("@order_history_date", order_history_date);
            sqlc.Parameters.AddWithValue("@order_history_cashier", order_history_cashier);
            // Unlike the readers, this does not reopen cnn, so the connection must already be
            // open.
            sqlc.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes every row whose ref equals the argument. If no row matches, nothing changes and
        /// no error is raised.
        /// </summary>
        public static void dbDeleteOrderHistory(string order_history_ref)
        {
            SQLiteCommand sqlc = new SQLiteCommand("delete from order_history where order_history_ref=@order_history_ref", cnn);
            sqlc.Parameters.AddWithValue("@order_history_ref", order_history_ref);
            sqlc.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns all order rows, newest date string first. With no rows it returns an empty list,
        /// not null.
        /// </summary>
        public static List<orderHistoryClass> dbReadOrderHistory()
        {
            // Reopening here lets a reader work even after cnn has been closed elsewhere. Writers
            // have no such step.
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                // The descending sort compares date strings character by character, so it follows
                // time order only if the stored format sorts that way.
                cmd.CommandText = "SELECT * FROM order_history order by order_history_date desc ";
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                // Fill loads every matching row into memory at once. Because cnn is already open,
                // Fill leaves it open afterwards.
                ad.Fill(dt);

                List<orderHistoryClass> _cl = new List<orderHistoryClass>();
                // Copies each DataTable row into a new orderHistoryClass; zero rows leave the list
                // empty.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    orderHistoryClass OrderHistoryClass = new orderHistoryClass();
                    // The indexes 0 to 7 follow the CREATE TABLE column order. A NULL column
                    // arrives as DBNull, whose ToString gives an empty string, so the fields hold
                    // "" instead of null.
                    OrderHistoryClass.order_history_id = dt.Rows[i][0].ToString();
                    OrderHistoryClass.order_history_ref = dt.Rows[i][1].ToString();
                    OrderHistoryClass.order_history_acc = dt.Rows[i][2].ToString();
                    OrderHistoryClass.order_history_amt = dt.Rows[i][3].ToString();
                    OrderHistoryClass.order_history_charge = dt.Rows[i][4].ToString();
                    OrderHistoryClass.order_history_val = dt.Rows[i][5].ToString();
                    OrderHistoryClass.order_history_date = dt.Rows[i][6].ToString();
                    OrderHistoryClass.order_history_cashier = dt.Rows[i][7].ToString();
                    _cl.Add(OrderHistoryClass);
                }
                return _cl;
            }
        }
        /// <summary>
        /// Returns every row whose ref equals the argument exactly. That can be none, one, or
        /// several, since ref is not unique.
        /// </summary>
        public static List<orderHistoryClass> dbReadOrderHistoryByRef(string order_history_ref)
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                // Names the columns explicitly in table order, so the same 0 to 7 index mapping as
                // dbReadOrderHistory holds here. No ORDER BY is given.
                cmd.CommandText = "SELECT" +
                   " order_history_id," +
                   " order_history_ref," +
                   " order_history_acc," +
                   " order_history_amt," +
                   " order_history_charge," +
                   " order_history_val" +
                   ", order_history_date," +
                   " order_history_cashier" +
                   " FROM order_history where order_history_ref=@order_history_ref";
                cmd.Parameters.AddWithValue("@order_history_ref", order_history_ref);
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);

                List<orderHistoryClass> _cl = new List<orderHistoryClass>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    orderHistoryClass OrderHistoryClass = new orderHistoryClass();
                    OrderHistoryClass.order_history_id = dt.Rows[i][0].ToString();
                    OrderHistoryClass.order_history_ref = dt.Rows[i][1].ToString();
                    OrderHistoryClass.order_history_acc = dt.Rows[i][2].ToString();
                    OrderHistoryClass.order_history_amt = dt.Rows[i][3].ToString();
                    OrderHistoryClass.order_history_charge = dt.Rows[i][4].ToString();
                    OrderHistoryClass.order_history_val = dt.Rows[i][5].ToString();
                    OrderHistoryClass.order_history_date = dt.Rows[i][6].ToString();
                    OrderHistoryClass.order_history_cashier = dt.Rows[i][7].ToString();
                    _cl.Add(OrderHistoryClass);
                }
                return _cl;
            }
        }
        /// <summary>
        /// Overwrites only the charge and amount of every row with the given ref and leaves the
        /// other columns as they were. The argument order (ref, charge, amt) differs from the
        /// column order in the SQL, so callers must match by position carefully.
        /// </summary>
        public static void dbUpdateOrderHistory(string order_history_ref,string order_history_charge, string order_history_amt )
        {
            SQLiteCommand sqlc = new SQLiteCommand("update order_history set " +
                "order_history_charge=@order_history_charge, "+
                "order_history_amt=@order_history_amt where " +
                "order_history_ref=@order_history_ref", cnn);
            sqlc.Parameters.AddWithValue("@order_history_charge", order_history_charge);
            sqlc.Parameters.AddWithValue("@order_history_amt", order_history_amt);
            sqlc.Parameters.AddWithValue("@order_history_ref", order_history_ref);
            sqlc.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns every order row whose account text equals the argument exactly, in no stated
        /// order, or an empty list if none match.
        /// </summary>
        public static List<orderHistoryClass> dbReadOrderHistoryByAccount(string order_history_acc)
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = "SELECT" +
                   " order_history_id," +
                   " order_history_ref," +
                   " order_history_acc," +
                   " order_history_amt," +
                   " order_history_charge," +
                   " order_history_val" +
                   ", order_history_date," +
                   " order_history_cashier" +
                   " FROM order_history where order_history_acc=@order_history_acc";
                cmd.Parameters.AddWithValue("@order_history_acc", order_history_acc);
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);

                List<orderHistoryClass> _cl = new List<orderHistoryClass>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    orderHistoryClass OrderHistoryClass = new orderHistoryClass();
                    OrderHistoryClass.order_history_id = dt.Rows[i][0].ToString();
                    OrderHistoryClass.order_history_ref = dt.Rows[i][1].ToString();
                    OrderHistoryClass.order_history_acc = dt.Rows[i][2].ToString();
                    OrderHistoryClass.order_history_amt = dt.Rows[i][3].ToString();
                    OrderHistoryClass.order_history_charge = dt.Rows[i][4].ToString();
                    OrderHistoryClass.order_history_val = dt.Rows[i][5].ToString();
                    OrderHistoryClass.order_history_date = dt.Rows[i][6].ToString();
                    OrderHistoryClass.order_history_cashier = dt.Rows[i][7].ToString();
                    _cl.Add(OrderHistoryClass);
                }
                return _cl;
            }
        }
        /// <summary>
        /// Matches the date column by exact string equality. Only rows stored with the same text,
        /// including any time part and format, are returned, so this finds nothing for a
        /// differently formatted date.
        /// </summary>
        public static List<orderHistoryClass> dbReadOrderHistoryByDate(string order_history_date)
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = "SELECT" +
                   " order_history_id," +
                   " order_history_ref," +
                   " order_history_acc," +
                   " order_history_amt," +
                   " order_history_charge," +
                   " order_history_val" +
                   ", order_history_date," +
                   " order_history_cashier" +
                   " FROM order_history where order_history_date=@order_history_date";
                cmd.Parameters.AddWithValue("@order_history_date", order_history_date);
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);

                List<orderHistoryClass> _cl = new List<orderHistoryClass>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    orderHistoryClass OrderHistoryClass = new orderHistoryClass();
                    OrderHistoryClass.order_history_id = dt.Rows[i][0].ToString();
                    OrderHistoryClass.order_history_ref = dt.Rows[i][1].ToString();
                    OrderHistoryClass.order_history_acc = dt.Rows[i][2].ToString();
                    OrderHistoryClass.order_history_amt = dt.Rows[i][3].ToString();
                    OrderHistoryClass.order_history_charge = dt.Rows[i][4].ToString();
                    OrderHistoryClass.order_history_val = dt.Rows[i][5].ToString();
                    OrderHistoryClass.order_history_date = dt.Rows[i][6].ToString();
                    OrderHistoryClass.order_history_cashier = dt.Rows[i][7].ToString();
                    _cl.Add(OrderHistoryClass);
                }
                return _cl;
            }
        }

        /// <summary>
        /// Adds a user row and lets SQLite assign the id. The table has no unique constraint on
        /// username, so adding an existing username creates a second row. The password is stored
        /// exactly as passed.
        /// </summary>
        public static void dbAdduserAccount(string user_accounts_fname,string
            user_accounts_mname,
            string user_accounts_lname,
            string user_accounts_username,
            string user_accounts_password)
        {
            SQLiteCommand sqlc = new SQLiteCommand("insert into user_accounts " +
                    "(" +
                    "user_accounts_id , " +
                    "user_accounts_fname , " +
                    "user_accounts_mname , " +
                    "user_accounts_lname , " +
                    "user_accounts_username , " +
                    "user_accounts_password " +
                    ") values (" +
                    "NULL, " +

                    "@user_accounts_fname, " +
                    "@user_accounts_mname, " +
                    "@user_accounts_lname, " +
                    "@user_accounts_username, " +
                    "@user_accounts_password)", cnn);
            sqlc.Parameters.AddWithValue("@user_accounts_fname", user_accounts_fname);
            sqlc.Parameters.AddWithValue("@user_accounts_mname", user_accounts_mname);
            sqlc.Parameters.AddWithValue("@user_accounts_lname", user_accounts_lname);
            sqlc.Parameters.AddWithValue("@user_accounts_username", user_accounts_username);
            sqlc.Parameters.AddWithValue("@user_accounts_password", user_accounts_password);
            sqlc.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes at most one row, since the id is the primary key. Config rows that reference
        /// this id are left in place because foreign keys are not enforced on this connection.
        /// </summary>
        public static void dbDeleteuserAccount(string user_accounts_id)
        {
            SQLiteCommand sqlc = new SQLiteCommand("delete from user_accounts where user_accounts_id=@user_accounts_id", cnn);
            sqlc.Parameters.AddWithValue("@user_accounts_id", user_accounts_id);
            sqlc.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns every user, mapped by position in the table's column order. Without ORDER BY,
        /// the row order is whatever SQLite returns.
        /// </summary>
        public static List<userAccountClass> dbReaduserAccount()
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM user_accounts";
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);

                List<userAccountClass> _cl = new List<userAccountClass>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    userAccountClass UserAccountClass = new userAccountClass();
                    UserAccountClass.user_accounts_id = dt.Rows[i][0].ToString();
                    UserAccountClass.user_accounts_fname = dt.Rows[i][1].ToString();
                    UserAccountClass.user_accounts_mname = dt.Rows[i][2].ToString();
                    UserAccountClass.user_accounts_lname = dt.Rows[i][3].ToString();
                    UserAccountClass.user_accounts_username = dt.Rows[i][4].ToString();
                    UserAccountClass.user_accounts_password = dt.Rows[i][5].ToString();
                    _cl.Add(UserAccountClass);
                }
                return _cl;
            }
        }
        /// <summary>
        /// Filters on user_accounts_id, the primary key, so the list holds at most one user, or is
        /// empty when the id is absent.
        /// </summary>
        public static List<userAccountClass> dbReaduserAccountByRef(string user_accounts_id)
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = "SELECT user_accounts_id , user_accounts_fname , user_accounts_mname , user_accounts_lname , user_accounts_username , user_accounts_password FROM user_accounts where user_accounts_id=@user_accounts_id";
                cmd.Parameters.AddWithValue("@user_accounts_id", user_accounts_id);
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);

                List<userAccountClass> _cl = new List<userAccountClass>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    userAccountClass UserAccountClass = new userAccountClass();
                    UserAccountClass.user_accounts_id = dt.Rows[i][0].ToString();
                    UserAccountClass.user_accounts_fname = dt.Rows[i][1].ToString();
                    UserAccountClass.user_accounts_mname = dt.Rows[i][2].ToString();
                    UserAccountClass.user_accounts_lname = dt.Rows[i][3].ToString();
                    UserAccountClass.user_accounts_username = dt.Rows[i][4].ToString();
                    UserAccountClass.user_accounts_password = dt.Rows[i][5].ToString();
                    _cl.Add(UserAccountClass);
                }
                return _cl;
            }
        }
        /// <summary>
        /// Sets all five text fields of the user with the given id. A field the caller wants to
        /// keep must be passed again with its current value, or it is overwritten.
        /// </summary>
        public static void dbUpdateuserAccount(string user_accounts_id,string user_accounts_fname,
        string user_accounts_mname,
        string user_accounts_lname ,
        string user_accounts_username ,
        string user_accounts_password )
        {
            SQLiteCommand sqlc = new SQLiteCommand("update user_accounts set " +
                "user_accounts_fname=@user_accounts_fname, " +
                "user_accounts_mname=@user_accounts_mname, " +
                "user_accounts_lname=@user_accounts_lname, " +
                "user_accounts_username=@user_accounts_username, " +
                "user_accounts_password=@user_accounts_password" +
                " where user_accounts_id=@user_accounts_id", cnn);
            sqlc.Parameters.AddWithValue("@user_accounts_fname", user_accounts_fname);
            sqlc.Parameters.AddWithValue("@user_accounts_mname", user_accounts_mname);
            sqlc.Parameters.AddWithValue("@user_accounts_lname", user_accounts_lname);
            sqlc.Parameters.AddWithValue("@user_accounts_username", user_accounts_username);
            sqlc.Parameters.AddWithValue("@user_accounts_password", user_accounts_password);
            sqlc.Parameters.AddWithValue("@user_accounts_id", user_accounts_id);
            sqlc.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns true and fills userAccount when a row has both this username and this password,
        /// and returns false otherwise.
        /// </summary>
        public static bool dbReaduserAccountByLogin(string user_accounts_username, string user_accounts_password, ref userAccountClass userAccount)
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                // Both conditions must hold. With SQLite's default binary collation for TEXT, the
                // = comparisons are case-sensitive, so a username differing only in case does not
                // match.
                cmd.CommandText = "SELECT user_accounts_id , user_accounts_fname , user_accounts_mname , user_accounts_lname , user_accounts_username , user_accounts_password FROM user_accounts where user_accounts_username=@user_accounts_username and user_accounts_password=@user_accounts_password";
                cmd.Parameters.AddWithValue("@user_accounts_username", user_accounts_username);
                cmd.Parameters.AddWithValue("@user_accounts_password", user_accounts_password);
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);
                // If duplicate usernames share the same password, several rows can match. Only the
                // first returned row is used.
                if (dt.Rows.Count > 0)
                {

                    userAccountClass UserAccountClass = new userAccountClass();
                    UserAccountClass.user_accounts_id = dt.Rows[0][0].ToString();
                    UserAccountClass.user_accounts_fname = dt.Rows[0][1].ToString();
                    UserAccountClass.user_accounts_mname = dt.Rows[0][2].ToString();
                    UserAccountClass.user_accounts_lname = dt.Rows[0][3].ToString();
                    UserAccountClass.user_accounts_username = dt.Rows[0][4].ToString();
                    UserAccountClass.user_accounts_password = dt.Rows[0][5].ToString();
                    // userAccount is assigned only on success. When the method returns false, the
                    // caller's variable keeps whatever value it had before the call.
                    userAccount = UserAccountClass;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Adds one service charge row with the value, date and full name stored as given text, and
        /// the id assigned by SQLite.
        /// </summary>
        public static void dbAddServiceCharge(string service_charges_value,
            string service_charges_date,
            string service_charges_fullname)
        {
            SQLiteCommand sqlc = new SQLiteCommand("insert into service_charges " +
                    "(" +
                    "service_charges_id , " +
                    "service_charges_value , " +
                    "service_charges_date , " +
                    "service_charges_fullname " +
                    ") values (" +
                    "NULL, " +

                    "@service_charges_value, " +
                    "@service_charges_date, " +
                    "@service_charges_fullname)", cnn);
            sqlc.Parameters.AddWithValue("@service_charges_value", service_charges_value);
            sqlc.Parameters.AddWithValue("@service_charges_date", service_charges_date);
            sqlc.Parameters.AddWithValue("@service_charges_fullname", service_charges_fullname);
            sqlc.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns all service charges sorted by their date text, descending. As in
        /// dbReadOrderHistory, this matches time order only when the stored date format sorts
        /// lexically.
        /// </summary>
        public static List<serviceChargeClass> dbReadServiceCharge()
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM  service_charges order by service_charges_date desc";
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);

                List<serviceChargeClass> _cl = new List<serviceChargeClass>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    serviceChargeClass serviceChargeClass = new serviceChargeClass();
                    serviceChargeClass.service_charges_id = dt.Rows[i][0].ToString();
                    serviceChargeClass.service_charges_value = dt.Rows[i][1].ToString();
                    serviceChargeClass.service_charges_date = dt.Rows[i][2].ToString();
                    serviceChargeClass.service_charges_fullname = dt.Rows[i][3].ToString();
                    _cl.Add(serviceChargeClass);
                }
                return _cl;
            }
        }


        /// <summary>
        /// Adds a margins row from the four given texts. The date is not a parameter; it is stamped
        /// here at insert time.
        /// </summary>
        public static void dbAddMargins(string margins_left,
            string margins_right,
            string margins_top,
            string margins_bottom)
        {
            SQLiteCommand sqlc = new SQLiteCommand("insert into margins " +
                    "(" +
                     "margins_id , " +
                     "margins_left , " +
                     "margins_right , " +
                     "margins_top, " +
                     " margins_bottom, " +
                     "margins_date" +
                    ") values (" +
                   " NULL, " +
                    "@margins_left, "+
                    "@margins_right, " +
                    "@margins_top, " +
                    "@margins_bottom, " +
                    "@margins_date)", cnn);
            sqlc.Parameters.AddWithValue("@margins_left", margins_left);
            sqlc.Parameters.AddWithValue("@margins_right", margins_right);
            sqlc.Parameters.AddWithValue("@margins_top", margins_top);
            sqlc.Parameters.AddWithValue("@margins_bottom", margins_bottom);
            // DateTime.Now.ToString gives local time in the current culture's format, so the
            // stored text varies by machine settings. The readers sort margins by id, not by this
            // text.
            sqlc.Parameters.AddWithValue("@margins_date", DateTime.Now.ToString());
            sqlc.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns all margins rows with the highest id first. Because AUTOINCREMENT ids only grow,
        /// element 0 is the most recently added row, and an empty table gives an empty list.
        /// </summary>
        public static List<marginClass> dbReadMargins()
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM  margins order by margins_id desc";
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);

                List<marginClass> _cl = new List<marginClass>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    marginClass marginClass = new marginClass();
                    // Maps by position after SELECT *: id, left, right, top, bottom, date,
                    // following the CREATE TABLE column order.
                    marginClass.id = dt.Rows[i][0].ToString();
                    marginClass.left = dt.Rows[i][1].ToString();
                    marginClass.right = dt.Rows[i][2].ToString();
                    marginClass.top = dt.Rows[i][3].ToString();
                    marginClass.bottom = dt.Rows[i][4].ToString();
                    marginClass.date = dt.Rows[i][5].ToString();
                    _cl.Add(marginClass);
                }
                return _cl;
            }
        }

        /// <summary>
        /// Adds a config row with the remember flag and last-login value stored as text, and the id
        /// assigned by SQLite.
        /// </summary>
        public static void dbAddConfig(string config_isRemember,
           string user_accounts_id,
           string config_lastLogin)
        {
            SQLiteCommand sqlc = new SQLiteCommand("insert into config " +
                    "(" +
                     "config_id , " +
                     "config_isRemember , " +
                     "user_accounts_id , " +
                     "config_lastLogin" +
                    ") values (" +
                   " NULL, " +
                    "@config_isRemember, " +
                    "@user_accounts_id, " +
                    "@config_lastLogin)", cnn);
            sqlc.Parameters.AddWithValue("@config_isRemember", config_isRemember);
            // The id comes in as a string but is bound to an INTEGER column. No check is made that
            // a user with this id exists, because foreign keys are off on this connection.
            sqlc.Parameters.AddWithValue("@user_accounts_id", user_accounts_id);
            sqlc.Parameters.AddWithValue("@config_lastLogin", config_lastLogin);
            sqlc.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns all config rows, newest id first, so element 0 is the latest one added. Each
        /// value, including user_accounts_id, comes back as a string.
        /// </summary>
        public static List<configClass> dbReadConfig()
        {
            if (cnn.State != System.Data.ConnectionState.Open)
            {
                cnn.Open();
            }

            using (SQLiteCommand cmd = cnn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM  config order by config_id desc";
                SQLiteDataAdapter ad;
                DataTable dt = new DataTable();
                ad = new SQLiteDataAdapter(cmd);
                ad.Fill(dt);

                List<configClass> _cl = new List<configClass>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    configClass configClass = new configClass();
                    configClass.config_id = dt.Rows[i][0].ToString();
                    configClass.config_isRemember = dt.Rows[i][1].ToString();
                    configClass.user_accounts_id = dt.Rows[i][2].ToString();
                    configClass.config_lastLogin = dt.Rows[i][3].ToString();
                    _cl.Add(configClass);
                }
                return _cl;
            }
        }
    }
}
