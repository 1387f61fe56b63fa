/*
 * Attribute marking a class or enum with a command name string, read back at runtime through
 * Command; one type may carry several, and subclasses do not inherit it.
 */
using System;

namespace ApiProtocol
{
	/// <summary>
	/// プロトコルの情報
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Enum, AllowMultiple = true, Inherited = false)]
	public sealed class ProtocolMember : Attribute
	{
		// コンストラクタ
		public ProtocolMember (string cmd)
		{
			command = cmd;
		}

		/// <summary>
		/// コマンド名（実行時の参照に使用）
		/// </summary>
		private string	command			= null;
		/// <summary>
		/// The public setter allows the constructor's name to be overridden as a named attribute
		/// argument.
		/// </summary>
		public string Command
		{
			set{
				command				= value;
			}
			get{
				return (command);
			}
		}
	}

}	// namespace ApiProtocol
