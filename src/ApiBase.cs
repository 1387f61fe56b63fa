using System;

namespace ApiProtocol
{
	/// <summary>
	/// リクエストメッセージ
	/// </summary>
	[Serializable()]
	public class BaseRequest
	{}

	/// <summary>
	/// 通知メッセージ
	/// </summary>
	[Serializable()]
	public class BaseNotify
	{}

	/// <summary>
	/// API署名
	/// </summary>
	[Serializable()]
	public class ApiSignature
	{
		public string			aid;
		public string			sig;
		public string			data;
	}

	/// <summary>
	/// APIコマンド
	/// </summary>
	[Serializable()]
	public class ApiCommand
	{
		public string		cmd;
		public int			seed;
		public string		data;
	}

	/// <summary>
	/// APIレスポンス
	/// </summary>
	[Serializable()]
	public class ApiResult
	{
		public bool			success;
		public int			code;
		public string		message;
		public string		data;

		/// <summary>
		/// The default constructor leaves success false while code is 0 (Successed), so a default
		/// result reads as an error.
		/// </summary>
		public ApiResult()
		{}

		/// <summary>
		/// success is derived from the code alone: only Successed (0) gives true, so UnknownError
		/// (-1) also counts as failure.
		/// </summary>
		public ApiResult(ErrorType _error, string _message = null)
		{
			code	= (int)_error;
			message	= _message;
			success	= (_error == ErrorType.Successed);
		}
		public ApiResult(int _error, string _message = null)
		{
			code	= _error;
			message	= _message;
			success	= (code == (int)ErrorType.Successed);
		}

		/// <summary>
		/// 結果を判定
		/// </summary>
		public bool IsSuccess()
		{
			return (success == true);
		}
		/// <summary>
		/// エラー判定
		/// </summary>
		public bool IsError()
		{
			// This checks the success flag, not code, so a result with code 0 but success false
			// still reports an error.
			return (success != true);
		}
		/// <summary>
		/// 通信エラー判定
		/// </summary>
		public bool IsNetworkError()
		{
			// True only for codes 1 to 599, which covers NetworkError (1). Server codes from 1000
			// up, 0 and -1 give false; 1001, for example, gives false.
			return ((0 < code) && (code < 600));
		}
	}

	/// <summary>
	/// API署名データ
	/// </summary>
	[Serializable()]
	public class ApiSession
	{
		public	string		pid;		// プレイヤーID
		public	string		sid;		// セッションID
	}

	/// <summary>
	/// エラーコード
	/// </summary>
	public enum ErrorType
	{
		UnknownError				= -1,		// エラー：不明なエラー

		Successed					= 0,		// 成功
		NetworkError				= 1,		// エラー：ネットワークエラー

		NotFoundCommand				= 1000,		// エラー：存在しない命令
		DataBaseError				= 1001,		// エラー：データベースエラー
		DataConvertError			= 1002,		// エラー：送受信データの変換エラー

		NotDataFormat				= 1003,		// エラー：送受信データが不正なフォーマットである
		NotExistsParameter			= 1004,		// エラー：存在しないパラメータをアクセスした
		NotAllowData				= 1005,		// エラー：不正な値を設定できない


		NotExistsUser				= 2001,		// エラー：存在しないユーザーデータ
		NotExistsData				= 2002,		// エラー：存在しないデータ
	};

	/// <summary>
	/// 注文状態
	/// </summary>
	public enum ORDER_STATE
	{
		NONE						= 0,		// 何も無い
		ORDER						= 1,		// 購入処理開始
		CANCEL						= 2,		// キャンセル
		REFUND						= 3,		// 返金
		COMPLETE					= 4,		// 購入完了
	}

}	// namespace ApiProtocol
