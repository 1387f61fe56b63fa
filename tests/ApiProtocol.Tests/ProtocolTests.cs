/*
 * Checks the protocol library the way callers use it. Command names are read from the
 * ProtocolMember attribute by reflection, result codes are classified through both ApiResult
 * constructors, and a request is wrapped in an ApiCommand, sent through JSON and read back.
 */
using System;
using System.Text.Json;
using ApiProtocol;
using Xunit;

namespace ApiProtocol.Tests
{
	/// <summary>
	/// 呼び出し側と同じ使い方でライブラリを確かめる
	/// </summary>
	public class ProtocolTests
	{
		private static readonly JsonSerializerOptions	options	= new JsonSerializerOptions { IncludeFields = true };

		/// <summary>
		/// Returns null when the type has no ProtocolMember, which is why CommandNames reads
		/// Command through ?. and expects null for the notify types.
		/// </summary>
		private static ProtocolMember MemberOf(Type type)
		{
			return ((ProtocolMember)Attribute.GetCustomAttribute(type, typeof(ProtocolMember)));
		}

		/// <summary>
		/// リクエストはコマンド名を持ち、通知は持たない
		/// </summary>
		[Theory]
		[InlineData(typeof(ApiPayOrderRequest),		"PayOrder")]
		[InlineData(typeof(ApiPayCancelRequest),	"PayCancel")]
		[InlineData(typeof(ApiPayCompleteRequest),	"PayComplete")]
		[InlineData(typeof(ApiPayOrderNotify),		null)]
		[InlineData(typeof(ApiPayCancelNotify),		null)]
		[InlineData(typeof(ApiPayCompleteNotify),	null)]
		public void CommandNames(Type type, string command)
		{
			Assert.Equal(command, MemberOf(type)?.Command);
		}

		/// <summary>
		/// 結果コードの判定（ErrorType と int のコンストラクタは同じ結果）
		/// </summary>
		[Theory]
		[InlineData(0,		true,	false,	false)]		// Successed
		[InlineData(1,		false,	true,	true)]		// NetworkError
		[InlineData(599,	false,	true,	true)]
		[InlineData(600,	false,	true,	false)]
		[InlineData(1001,	false,	true,	false)]		// DataBaseError
		[InlineData(-1,		false,	true,	false)]		// UnknownError
		public void ResultRules(int code, bool success, bool error, bool network)
		{
			// Each row runs through both constructors. Casting to ErrorType keeps values that have
			// no named member, such as 599 or 600, and the rows show 1 to 599 as network errors
			// while 600, 1001 and -1 are only errors.
			foreach (var result in new[] { new ApiResult((ErrorType)code, "msg"), new ApiResult(code, "msg") })
			{
				Assert.Equal(code,		result.code);
				Assert.Equal("msg",		result.message);
				Assert.Equal(success,	result.IsSuccess());
				Assert.Equal(error,		result.IsError());
				Assert.Equal(network,	result.IsNetworkError());
			}
		}

		/// <summary>
		/// 既定の結果はエラーとして読まれる
		/// </summary>
		[Fact]
		public void DefaultResultReadsAsError()
		{
			var result = new ApiResult();
			// The code equals Successed, yet unlike new ApiResult(0) in ResultRules this result is
			// an error, so IsSuccess depends on more than code.
			Assert.Equal((int)ErrorType.Successed, result.code);
			Assert.True(result.IsError());
			Assert.False(result.IsSuccess());
		}

		/// <summary>
		/// 注文リクエストを ApiCommand に包んで送受信し、全フィールドが残る
		/// </summary>
		[Fact]
		public void PayOrderRoundTrip()
		{
			var request = new ApiPayOrderRequest { user_id = "u1", store_type = STORE_TYPE.APPLE, product_id = "gem_100" };
			var command = new ApiCommand { cmd = MemberOf(request.GetType()).Command, seed = 7, data = JsonSerializer.Serialize(request, options) };

			// Serializing the command and reading it back stands in for sending it. data stays a
			// string and is parsed separately with the same options.
			var received	= JsonSerializer.Deserialize<ApiCommand>(JsonSerializer.Serialize(command, options), options);
			var read		= JsonSerializer.Deserialize<ApiPayOrderRequest>(received.data, options);

			Assert.Equal("PayOrder",			received.cmd);
			Assert.Equal(7,						received.seed);
			Assert.Equal("u1",					read.user_id);
			Assert.Equal(STORE_TYPE.APPLE,		read.store_type);
			Assert.Equal("gem_100",				read.product_id);
		}
	}

}	// namespace ApiProtocol.Tests
