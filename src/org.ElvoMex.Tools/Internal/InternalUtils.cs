/*
 * Makes transaction ids from a new Guid's 16 bytes, and substitutes one whenever a given id is
 * null or empty.
 */
using System;
using Google.Protobuf;

namespace org.ElvoMex.Tools.Internal
{
	public static class InternalUtils
	{
		// A new transaction id (16 random bytes).
		public static ByteString CreateTrx() => ByteString.CopyFrom(Guid.NewGuid().ToByteArray());

		public static ByteString CheckAndGetTrx(ByteString trx) => trx == null || trx.IsEmpty ? CreateTrx() : trx;
	}
}
