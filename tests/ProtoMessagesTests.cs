/*
 * Checks that each protobuf message type in the assembly of PWebModuleRequest, under a namespace
 * containing .Internal.Proto., comes back unchanged after serialization. Messages feeds the type
 * names to the theory. RoundTrips creates one instance per name, fills it through Fill and Value,
 * writes it to bytes and parses it with the descriptor's parser. It then compares equality, text
 * form, descriptor name and CLR type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using SolreTec.Internal.Proto.GalleNo;
using Xunit;

namespace Tests
{
	// every generated message (first commit + rebuilt): filled, serialized, parsed back, same descriptor name
	public class ProtoMessagesTests
	{
		/// <summary>
		/// Types are passed by full name and looked up again in RoundTrips. They are sorted so the
		/// cases keep a stable order.
		/// </summary>
		public static IEnumerable<object[]> Messages() => typeof(PWebModuleRequest).Assembly.GetTypes()
			.Where(t => t.Namespace != null && t.Namespace.Contains(".Internal.Proto.") && typeof(IMessage).IsAssignableFrom(t))
			.OrderBy(t => t.FullName).Select(t => new object[] { t.FullName });

		[Theory, MemberData(nameof(Messages))]
		public void RoundTrips(string typeName)
		{
			var type = typeof(PWebModuleRequest).Assembly.GetType(typeName);
			var message = (IMessage)Activator.CreateInstance(type);
			// Depth 1 fills the top-level fields and one level of nested messages. Nested messages
			// get depth 0 and leave their own message fields unset, which ends the recursion even
			// for types that contain themselves.
			Fill(message, 1);
			Assert.Equal(type.Name, message.Descriptor.Name);
			Assert.Equal(type, message.Descriptor.ClrType);
			var parsed = message.Descriptor.Parser.ParseFrom(message.ToByteArray());
			Assert.Equal(message, parsed);
			Assert.Equal(message.ToString(), parsed.ToString());
			// For a message that has fields, filling must make it differ from a fresh instance,
			// and the first field's JSON name must appear in its text form.
			if (message.Descriptor.Fields.InDeclarationOrder().Count > 0)
			{
				Assert.NotEqual(Activator.CreateInstance(type), message);
				Assert.Contains(message.Descriptor.Fields.InDeclarationOrder()[0].JsonName, message.ToString());
			}
		}

		private static void Fill(IMessage message, int depth)
		{
			foreach (var field in message.Descriptor.Fields.InDeclarationOrder())
			{
				if (field.FieldType == FieldType.Message && depth == 0)
					continue;
				var value = Value(field, depth);
				// A repeated field gets one element appended, and a singular field is set.
				if (field.IsRepeated)
					((IList)field.Accessor.GetValue(message)).Add(value);
				else
					field.Accessor.SetValue(message, value);
			}
		}

		private static object Value(FieldDescriptor field, int depth)
		{
			// Values are derived from the field number plus 40, so field 3 gives s43, -43 or 43.5,
			// none of which is the default for its type.
			int n = field.FieldNumber + 40;
			switch (field.FieldType)
			{
				case FieldType.Bool: return true;
				case FieldType.String: return "s" + n;
				case FieldType.Bytes: return ByteString.CopyFrom(1, 2, (byte)n);
				case FieldType.Double: return n + 0.5;
				case FieldType.Float: return n + 0.5f;
				case FieldType.Int32: case FieldType.SInt32: case FieldType.SFixed32: return -n;
				case FieldType.Int64: case FieldType.SInt64: case FieldType.SFixed64: return -(long)n;
				case FieldType.UInt32: case FieldType.Fixed32: return (uint)n;
				case FieldType.UInt64: case FieldType.Fixed64: return (ulong)n;
				case FieldType.Enum:
					// enums known only by their zero value get an open (unnamed) value
					int number = field.EnumType.Values.Last().Number;
					return Enum.ToObject(field.EnumType.ClrType, number == 0 ? 7 : number);
				case FieldType.Message:
					var nested = (IMessage)Activator.CreateInstance(field.MessageType.ClrType);
					Fill(nested, depth - 1);
					return nested;
				// A field type that is not listed throws, which fails that message's case.
				default: throw new NotSupportedException(field.FieldType.ToString());
			}
		}
	}
}
