using System;

namespace org.ElvoMex.Tools.Internal
{
	public enum ETcpExceptionType
	{
		RequestIsNull,
		ResponseIsNull,
		GameStatus,
	}

	public class TcpException : Exception
	{
		public ETcpExceptionType Type { get; }

		public TcpException(ETcpExceptionType type, string message) : base(message)
		{
			Type = type;
		}
	}

	// A refusal of the game server carrying its status.
	public class GameTcpException<TStatus> : TcpException
	{
		public TStatus Status { get; }

		public GameTcpException(TStatus status, string message) : base(ETcpExceptionType.GameStatus, message)
		{
			Status = status;
		}
	}
}
