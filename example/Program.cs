/*
 * Builds a PayOrder request from the command-line arguments, wraps it in an ApiCommand and prints
 * that command as JSON, then classifies a result code with ApiResult and prints the three checks.
 * The request is serialized first, so data carries its JSON as a string inside the outer command.
 */
using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using ApiProtocol;

namespace ApiProtocol.Example
{
	/// <summary>
	/// 利用例：注文開始コマンドを作り、結果コードを判定する
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			STORE_TYPE	store;
			int			code;
			// Enum.TryParse ignores case here, so apple also works. Fewer than four arguments or
			// any failed parse prints the usage line and exits with 1.
			if ((args.Length < 4) || !Enum.TryParse(args[1], true, out store) || !int.TryParse(args[3], out code))
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- <user_id> <GOOGLE|APPLE> <product_id> <result code>");
				return (1);
			}

			// 注文開始リクエスト
			var request = new ApiPayOrderRequest();
			request.user_id		= args[0];
			request.store_type	= store;
			request.product_id	= args[2];

			// フィールドを含め、引用符や日本語はそのまま読める形で出す
			var options	= new JsonSerializerOptions { IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
			// コマンド名はリクエストクラスの ProtocolMember から読む
			var member	= (ProtocolMember)Attribute.GetCustomAttribute(typeof(ApiPayOrderRequest), typeof(ProtocolMember));
			var command	= new ApiCommand();
			command.cmd		= member.Command;
			command.data	= JsonSerializer.Serialize(request, options);
			Console.WriteLine(JsonSerializer.Serialize(command, options));

			// 結果を判定
			var result = new ApiResult(code);
			Console.WriteLine($"code {result.code}: success={result.IsSuccess()} error={result.IsError()} network={result.IsNetworkError()}");
			return (0);
		}
	}

}	// namespace ApiProtocol.Example
