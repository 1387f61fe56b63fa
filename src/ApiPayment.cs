using System;

namespace ApiProtocol
{
	/// <summary>
	/// 課金：注文開始リクエスト
	/// </summary>
	[ApiProtocol.ProtocolMember("PayOrder")]
	[Serializable()]
	public class ApiPayOrderRequest : BaseRequest
	{
		public string			user_id;						// ユーザーID
		/// <summary>
		/// Left unset, this is NONE (0), which names neither store.
		/// </summary>
		public STORE_TYPE		store_type;						// ストア
		public string			product_id;						// プロダクトID
	}

	/// <summary>
	/// 課金：注文開始通知
	/// </summary>
	[Serializable()]
	public class ApiPayOrderNotify : BaseNotify
	{
		public string			order_id;						// 注文ID
	}

	
	/// <summary>
	/// 課金：注文キャンセルリクエスト
	/// </summary>
	[ApiProtocol.ProtocolMember("PayCancel")]
	[Serializable()]
	public class ApiPayCancelRequest : BaseRequest
	{
		public string			order_id;						// 注文ID
	}
	
	/// <summary>
	/// 課金：注文キャンセル通知
	/// </summary>
	[Serializable()]
	public class ApiPayCancelNotify : BaseNotify
	{
		public string			order_id;						// 注文ID
	}

	
	/// <summary>
	/// 課金：完了通知
	/// </summary>
	[ApiProtocol.ProtocolMember("PayComplete")]
	[Serializable()]
	public class ApiPayCompleteRequest : BaseRequest
	{
		/// <summary>
		/// This should be the order_id returned in ApiPayOrderNotify by the earlier PayOrder
		/// command.
		/// </summary>
		public string			order_id;						// 注文ID
		public string			receipt;						// ストアから発行される決済完了の証明書
		/// <summary>
		/// Per the field note this applies to Android purchases, so it may be empty for Apple.
		/// </summary>
		public string			signature;						// 購入データの署名（android）
	}

	/// <summary>
	/// 課金：完了通知
	/// </summary>
	[Serializable()]
	public class ApiPayCompleteNotify : BaseNotify
	{
		public string			order_id;						// 注文ID
	}

	
	/// <summary>
	/// ストア種別
	/// </summary>
	public enum STORE_TYPE
	{
		/// <summary>
		/// Enum fields default to this value when the sender leaves them unset.
		/// </summary>
		NONE						= 0,		// 何も無し
		GOOGLE						= 1,		// Google
		APPLE						= 2,		// Apple
	}

}	// namespace ApiProtocol
