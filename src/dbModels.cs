/*
 * Five plain row types with only string properties, which sqliteClass reads fill and the forms and
 * tests read field by field. Amounts, charges and margins stay text, so each caller parses them
 * itself, as mainForm does with int.Parse on the service charge value.
 */
namespace RALDETRO
{
	/// <summary>
	/// One row of each table, as sqliteClass reads it. Every column is kept as text.
	/// </summary>
	public class orderHistoryClass
	{
		public string order_history_id { get; set; }
		public string order_history_ref { get; set; }
		public string order_history_acc { get; set; }
		/// <summary>
		/// After the per-order charge dialog saves, this holds the order's base amount plus its
		/// charge.
		/// </summary>
		public string order_history_amt { get; set; }
		public string order_history_charge { get; set; }
		/// <summary>
		/// The tests store URL-encoded order JSON here, and the base amount for the total comes
		/// from it.
		/// </summary>
		public string order_history_val { get; set; }
		public string order_history_date { get; set; }
		public string order_history_cashier { get; set; }
	}

	public class userAccountClass
	{
		public string user_accounts_id { get; set; }
		public string user_accounts_fname { get; set; }
		public string user_accounts_mname { get; set; }
		public string user_accounts_lname { get; set; }
		public string user_accounts_username { get; set; }
		public string user_accounts_password { get; set; }
	}

	public class serviceChargeClass
	{
		public string service_charges_id { get; set; }
		public string service_charges_value { get; set; }
		public string service_charges_date { get; set; }
		public string service_charges_fullname { get; set; }
	}

	public class marginClass
	{
		public string id { get; set; }
		public string left { get; set; }
		public string right { get; set; }
		public string top { get; set; }
		public string bottom { get; set; }
		public string date { get; set; }
	}

	public class configClass
	{
		public string config_id { get; set; }
		/// <summary>
		/// Written from bool.ToString, so "True" or "False"; loginForm remembers the account only
		/// on "True".
		/// </summary>
		public string config_isRemember { get; set; }
		public string user_accounts_id { get; set; }
		public string config_lastLogin { get; set; }
	}
}
