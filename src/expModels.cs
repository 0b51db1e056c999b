/*
 * Plain property classes with no logic, whose snake_case names mirror the keys of an order-lookup
 * payload. orderClass is the root: it holds one Order summary, a list of SellOrder records and a
 * success flag. Each SellOrder nests the payment account and its outlet and required fields, the
 * incoming payments, a settlement detail, a list of settlements with their confirmation data, and
 * the requesting user agent. Amounts, rates and times are kept as strings, so any arithmetic or
 * date logic has to parse them first.
 */
using System.Collections.Generic;
using System;

namespace RALDETRO
{
	/// <summary>
	/// Favorite metadata for an order; favorite_id is typed object, so it accepts whatever value
	/// arrives, null included.
	/// </summary>
	public class OrderDetails
	{
		public object favorite_id { get; set; }
		public string id { get; set; }
		public bool is_favorite { get; set; }
		public string type { get; set; }
	}

	/// <summary>
	/// Short summary of an order; its fields overlap SellOrder, but both are kept separately under
	/// orderClass.
	/// </summary>
	public class Order
	{
		/// <summary>
		/// Held as text, so a caller comparing or summing amounts must parse it, e.g. "0.0015" into
		/// a decimal.
		/// </summary>
		public string btc_amount { get; set; }
		public string created_at { get; set; }
		public string currency_amount { get; set; }
		public string currency_iso { get; set; }
		public string id { get; set; }
		public OrderDetails order_details { get; set; }
		public string rate { get; set; }
		public string status { get; set; }
	}

	/// <summary>
	/// Destination details copied onto a sell order; SellOrder also carries its own account_no and
	/// phone_number.
	/// </summary>
	public class Fields
	{
		public string account_no { get; set; }
		public string phone_number { get; set; }
	}

	/// <summary>
	/// Has no members, so any metadata content is ignored and only presence or absence is kept.
	/// </summary>
	public class Metadata
	{
	}

	public class PaymentOutlet
	{
		public string id { get; set; }
		public string name { get; set; }
	}

	public class RequiredField
	{
		public string legend { get; set; }
		public string name { get; set; }
		public string value { get; set; }
	}

	public class PaymentAccount
	{
		public string id { get; set; }
		public PaymentOutlet payment_outlet { get; set; }
		/// <summary>
		/// Each entry pairs a field name and its label (legend) with the value supplied for it.
		/// </summary>
		public List<RequiredField> required_fields { get; set; }
	}

	/// <summary>
	/// One transaction reference recorded against a sell order.
	/// </summary>
	public class Payment
	{
		public string transaction_ref { get; set; }
		public string transaction_type { get; set; }
	}

	public class Reference
	{
	}

	/// <summary>
	/// How a settlement was delivered, with the confirmation code and free-text notes.
	/// </summary>
	public class SettlementDetail
	{
		public string actual_deposit_amount { get; set; }
		public string confirmation_code { get; set; }
		public string delivered_by { get; set; }
		public string notes { get; set; }
		public string type { get; set; }
	}

	public class ConfirmationData
	{
		public string receipt_validation_no { get; set; }
		public string result_code { get; set; }
		public string result_message { get; set; }
		/// <summary>
		/// This is the only DateTime in these models. It is nullable, since a settlement that is
		/// not confirmed yet carries a JSON null here.
		/// </summary>
		public DateTime? result_transaction_datetime { get; set; }
		public string result_transaction_no { get; set; }
		public string tpa_id { get; set; }
	}

	/// <summary>
	/// One payout attempt; failure_reason and confirmation_data describe its outcome.
	/// </summary>
	public class Settlement
	{
		public string amount { get; set; }
		public ConfirmationData confirmation_data { get; set; }
		public string currency { get; set; }
		public string failure_reason { get; set; }
		public string id { get; set; }
		public string settled_at { get; set; }
		public string status { get; set; }
	}

	public class UserAgent
	{
		public string browser { get; set; }
		public string device { get; set; }
		public string platform { get; set; }
		public string user_agent { get; set; }
	}

	/// <summary>
	/// Full record of one sell order, from the bitcoin due and received to the fiat fees, the net
	/// amount and the settlement.
	/// </summary>
	public class SellOrder
	{
		public string account_no { get; set; }
		public string amount { get; set; }
		public string btc_amount { get; set; }
		public string btc_pending { get; set; }
		public string btc_received { get; set; }
		public string confirmation_code { get; set; }
		/// <summary>
		/// Element type is object, so the confirmation entries keep no structure.
		/// </summary>
		public List<object> confirmations { get; set; }
		public string created_time { get; set; }
		public string currency { get; set; }
		public string currency_amount { get; set; }
		public string currency_amount_locked { get; set; }
		public string currency_amount_received { get; set; }
		public string currency_fees { get; set; }
		public string currency_fees_locked { get; set; }
		public string currency_net { get; set; }
		public string currency_settled { get; set; }
		public string due_btc_amount { get; set; }
		public string estimated_delivery_time { get; set; }
		/// <summary>
		/// Both expiry values are strings; turning them into a deadline requires parsing them
		/// first.
		/// </summary>
		public string expires_epoch { get; set; }
		public string expires_in_seconds { get; set; }
		public object external_transaction_id { get; set; }
		public object favorite_id { get; set; }
		public Fields fields { get; set; }
		public string id { get; set; }
		public string instructions { get; set; }
		public bool is_claiming_details_resend_enabled { get; set; }
		public bool is_claiming_details_resendable { get; set; }
		public bool is_express { get; set; }
		public bool is_favorite { get; set; }
		public bool is_refunded { get; set; }
		public Metadata metadata { get; set; }
		public PaymentAccount payment_account { get; set; }
		public string payment_outlet_id { get; set; }
		public string payment_outlet_name { get; set; }
		public string payment_outlet_type_id { get; set; }
		public List<Payment> payments { get; set; }
		public string payout_duration { get; set; }
		public string phone_number { get; set; }
		public string qr_img_uri { get; set; }
		public string qr_img_url { get; set; }
		public string rate { get; set; }
		/// <summary>
		/// Has no members, like Metadata, so reference content is dropped.
		/// </summary>
		public Reference reference { get; set; }
		public string region { get; set; }
		public SettlementDetail settlement_detail { get; set; }
		/// <summary>
		/// A list, so one order can hold several settlements, and it may be empty.
		/// </summary>
		public List<Settlement> settlements { get; set; }
		public string source_account_currency { get; set; }
		public string status { get; set; }
		public UserAgent user_agent { get; set; }
		public string user_id { get; set; }
		public string user_uri { get; set; }
		public string wallet_address { get; set; }
	}

	/// <summary>
	/// Root of the payload; sell_orders may be null if the key is absent, so check it before
	/// iterating.
	/// </summary>
	public class orderClass
	{
		public Order order { get; set; }
		public List<SellOrder> sell_orders { get; set; }
		public bool success { get; set; }
	}

}
