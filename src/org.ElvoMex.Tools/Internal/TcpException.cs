/*
 * Exception types: TcpException prefixes its message with the ETcpExceptionType name, e.g.
 * "RequestIsNull: msg"; GameTcpException keeps a status of any type.
 */
using System;

namespace org.ElvoMex.Tools.Internal
{
	public enum ETcpExceptionType
	{
		RequestIsNull,
		ResponseIsNull,
	}

	public class TcpException : Exception
	{
		public TcpException(ETcpExceptionType type, string message) : base($"{type}: {message}")
		{
		}
	}

	// A refusal of the game server carrying its status.
	public class GameTcpException<TStatus> : Exception
	{
		public TStatus Status { get; }

		public GameTcpException(TStatus status, string message) : base(message)
		{
			Status = status;
		}
	}
}
