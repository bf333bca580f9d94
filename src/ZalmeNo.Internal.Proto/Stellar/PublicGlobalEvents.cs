/*
 * Defines two protobuf message classes that turn a jackpot configuration and an activation request
 * to and from the proto3 wire format, and compare, hash, clone and merge them. Both classes work
 * the same way. A static parser creates an empty instance, and InternalMergeFrom fills it by
 * reading tags in a loop and dispatching on each one. InternalWriteTo writes the set fields in
 * field-number order, and CalculateSize adds up the same bytes. A field holding its default value
 * (0, "", false or a null sub-message) is skipped when writing, sizing, hashing and merging, so on
 * the wire "default" and "absent" look the same. Tags that are not recognised are kept in an
 * unknown-field set and written back out unchanged.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace ZalmeNo.Internal.Proto.Stellar
{
	/// <summary>
	/// Configuration message made only of an enum, two strings, two 64-bit and two 32-bit unsigned
	/// numbers and a flag, so every field is either a value type or an immutable string.
	/// </summary>
	public sealed class PEventCommunityJackpotConfiguration : IMessage<PEventCommunityJackpotConfiguration>, IMessage, System.IEquatable<PEventCommunityJackpotConfiguration>, IDeepCloneable<PEventCommunityJackpotConfiguration>, IBufferMessage
	{
		/// <summary>
		/// Shared parser; its factory makes a blank instance that parsing then fills through
		/// MergeFrom, so each parse gets its own object.
		/// </summary>
		private static readonly MessageParser<PEventCommunityJackpotConfiguration> _parser = new MessageParser<PEventCommunityJackpotConfiguration>(() => new PEventCommunityJackpotConfiguration());

		/// <summary>
		/// Stays null until a field with an unrecognised tag is read or merged in; every use checks
		/// for null first.
		/// </summary>
		private UnknownFieldSet _unknownFields;

		/// <summary>
		/// Each field-number constant must match the wire tags used below: tag = (number &lt;&lt;
		/// 3) | wire type, so field 1 as a varint gives tag 8.
		/// </summary>
		public const int ModuleFieldNumber = 1;

		private PModule module_;

		public const int GeneratorFieldNumber = 2;

		private string generator_ = "";

		public const int CurrencyFieldNumber = 3;

		private string currency_ = "";

		public const int BorderMinFieldNumber = 4;

		private ulong borderMin_;

		public const int BorderMaxFieldNumber = 5;

		private ulong borderMax_;

		public const int PercentFieldNumber = 6;

		private uint percent_;

		public const int DropKfFieldNumber = 7;

		private uint dropKf_;

		public const int DeleteFieldNumber = 8;

		private bool delete_;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static MessageParser<PEventCommunityJackpotConfiguration> Parser
		{
			get
			{
				return _parser;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static MessageDescriptor Descriptor
		{
			get
			{
				// The index must match this message's position among the message types of the
				// StellarEventsReflection descriptor, or reflection and JSON formatting will
				// describe the wrong message.
				return StellarEventsReflection.Descriptor.MessageTypes[0];
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		MessageDescriptor Google.Protobuf.IMessage.Descriptor
		{
			get
			{
				return Descriptor;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PEventCommunityJackpotConfiguration()
		{
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PEventCommunityJackpotConfiguration(PEventCommunityJackpotConfiguration other)
			: this()
		{
			// A plain field copy is enough here because the only reference fields are immutable
			// strings; only the unknown-field set is cloned, so the copy does not share it.
			module_ = other.module_;
			generator_ = other.generator_;
			currency_ = other.currency_;
			borderMin_ = other.borderMin_;
			borderMax_ = other.borderMax_;
			percent_ = other.percent_;
			dropKf_ = other.dropKf_;
			delete_ = other.delete_;
			_unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PEventCommunityJackpotConfiguration Clone()
		{
			return new PEventCommunityJackpotConfiguration(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PModule Module
		{
			get
			{
				return module_;
			}
			set
			{
				module_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public string Generator
		{
			get
			{
				return generator_;
			}
			set
			{
				// Null is refused with an exception, which keeps every string field non-null; the
				// Length checks in hashing, writing and merging rely on that.
				generator_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public string Currency
		{
			get
			{
				return currency_;
			}
			set
			{
				currency_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public ulong BorderMin
		{
			get
			{
				return borderMin_;
			}
			set
			{
				borderMin_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public ulong BorderMax
		{
			get
			{
				return borderMax_;
			}
			set
			{
				borderMax_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public uint Percent
		{
			get
			{
				return percent_;
			}
			set
			{
				percent_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public uint DropKf
		{
			get
			{
				return dropKf_;
			}
			set
			{
				dropKf_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Delete
		{
			get
			{
				return delete_;
			}
			set
			{
				delete_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as PEventCommunityJackpotConfiguration);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(PEventCommunityJackpotConfiguration other)
		{
			if (other == null)
			{
				return false;
			}
			if (object.ReferenceEquals(other, this))
			{
				return true;
			}
			// Fields are compared one by one in field order, and the first difference returns
			// false.
			if (Module != other.Module)
			{
				return false;
			}
			if (Generator != other.Generator)
			{
				return false;
			}
			if (Currency != other.Currency)
			{
				return false;
			}
			if (BorderMin != other.BorderMin)
			{
				return false;
			}
			if (BorderMax != other.BorderMax)
			{
				return false;
			}
			if (Percent != other.Percent)
			{
				return false;
			}
			if (DropKf != other.DropKf)
			{
				return false;
			}
			if (Delete != other.Delete)
			{
				return false;
			}
			// This is the static two-argument Equals, so two messages that both have no unknown
			// fields (both null) still count as equal.
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			// Starts at 1 and XORs in the hash of each non-default field only, so fields left at
			// their default add nothing and equal messages get equal hashes.
			int num = 1;
			if (Module != 0)
			{
				num ^= Module.GetHashCode();
			}
			if (Generator.Length != 0)
			{
				num ^= Generator.GetHashCode();
			}
			if (Currency.Length != 0)
			{
				num ^= Currency.GetHashCode();
			}
			if (BorderMin != 0)
			{
				num ^= BorderMin.GetHashCode();
			}
			if (BorderMax != 0)
			{
				num ^= BorderMax.GetHashCode();
			}
			if (Percent != 0)
			{
				num ^= Percent.GetHashCode();
			}
			if (DropKf != 0)
			{
				num ^= DropKf.GetHashCode();
			}
			if (Delete)
			{
				num ^= Delete.GetHashCode();
			}
			if (_unknownFields != null)
			{
				num ^= _unknownFields.GetHashCode();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalWriteTo(ref WriteContext output)
		{
			// Fields are written in ascending field-number order, and each one only when it is not
			// its default; an all-default message writes no bytes at all.
			if (Module != 0)
			{
				// Tag 8 is field 1 with wire type 0 (varint); the enum is written as its int
				// value.
				output.WriteRawTag(8);
				output.WriteEnum((int)Module);
			}
			if (Generator.Length != 0)
			{
				// Tag 18 = (2 << 3) | 2, the length-delimited type, so the string goes out as a
				// length prefix followed by its UTF-8 bytes.
				output.WriteRawTag(18);
				output.WriteString(Generator);
			}
			if (Currency.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Currency);
			}
			if (BorderMin != 0)
			{
				// Tag 32 = (4 << 3) | 0; a value such as 300 takes two varint bytes, three bytes
				// with the tag.
				output.WriteRawTag(32);
				output.WriteUInt64(BorderMin);
			}
			if (BorderMax != 0)
			{
				output.WriteRawTag(40);
				output.WriteUInt64(BorderMax);
			}
			if (Percent != 0)
			{
				output.WriteRawTag(48);
				output.WriteUInt32(Percent);
			}
			if (DropKf != 0)
			{
				output.WriteRawTag(56);
				output.WriteUInt32(DropKf);
			}
			if (Delete)
			{
				// Tag 64 = (8 << 3) | 0; only true is ever written, as a single byte 1.
				output.WriteRawTag(64);
				output.WriteBool(Delete);
			}
			// Unknown fields go after the known ones, so data from fields this class does not
			// define survives a read and write round trip.
			if (_unknownFields != null)
			{
				_unknownFields.WriteTo(ref output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize()
		{
			// Must add up exactly the bytes that InternalWriteTo writes, using the same
			// non-default tests.
			int num = 0;
			if (Module != 0)
			{
				// The leading 1 is the tag byte: every field number here is below 16, so each tag
				// fits in one varint byte.
				num += 1 + CodedOutputStream.ComputeEnumSize((int)Module);
			}
			if (Generator.Length != 0)
			{
				// ComputeStringSize includes the length prefix; for "abc" that is 1 + 3, so this
				// adds 5 with the tag.
				num += 1 + CodedOutputStream.ComputeStringSize(Generator);
			}
			if (Currency.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(Currency);
			}
			if (BorderMin != 0)
			{
				num += 1 + CodedOutputStream.ComputeUInt64Size(BorderMin);
			}
			if (BorderMax != 0)
			{
				num += 1 + CodedOutputStream.ComputeUInt64Size(BorderMax);
			}
			if (Percent != 0)
			{
				num += 1 + CodedOutputStream.ComputeUInt32Size(Percent);
			}
			if (DropKf != 0)
			{
				num += 1 + CodedOutputStream.ComputeUInt32Size(DropKf);
			}
			if (Delete)
			{
				// A true flag always takes 2 bytes: one tag byte (64) and one value byte.
				num += 2;
			}
			if (_unknownFields != null)
			{
				num += _unknownFields.CalculateSize();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(PEventCommunityJackpotConfiguration other)
		{
			// A null source leaves this message unchanged.
			if (other == null)
			{
				return;
			}
			// Only non-default values in the source overwrite this one, so merging cannot reset a
			// field: with Percent 5 here and 0 in the source, Percent stays 5.
			if (other.Module != 0)
			{
				Module = other.Module;
			}
			if (other.Generator.Length != 0)
			{
				Generator = other.Generator;
			}
			if (other.Currency.Length != 0)
			{
				Currency = other.Currency;
			}
			if (other.BorderMin != 0)
			{
				BorderMin = other.BorderMin;
			}
			if (other.BorderMax != 0)
			{
				BorderMax = other.BorderMax;
			}
			if (other.Percent != 0)
			{
				Percent = other.Percent;
			}
			if (other.DropKf != 0)
			{
				DropKf = other.DropKf;
			}
			// Because false is the default, merging can set Delete to true but never back to
			// false.
			if (other.Delete)
			{
				Delete = other.Delete;
			}
			// Unknown fields from both messages are combined instead of replaced.
			_unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(CodedInputStream input)
		{
			// The stream calls back into InternalMergeFrom below; calling this on a message that
			// already holds data merges into it rather than clearing it.
			input.ReadRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref ParseContext input)
		{
			uint num;
			// ReadTag returns 0 at the end of the input or of the current length-limited section,
			// which ends the loop.
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				// Any tag not matched below goes here, including a known field number sent with an
				// unexpected wire type; for example tag 9 (field 1, wire type 1) is kept as an
				// unknown field instead of being read as Module.
				default:
					_unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
					break;
				case 8u:
					// The raw int is cast without a range check, so a number that PModule does not
					// name is kept as that number.
					Module = (PModule)input.ReadEnum();
					break;
				case 18u:
					// When a field appears more than once, each later occurrence overwrites the
					// earlier one, so the last value wins.
					Generator = input.ReadString();
					break;
				case 26u:
					Currency = input.ReadString();
					break;
				case 32u:
					BorderMin = input.ReadUInt64();
					break;
				case 40u:
					BorderMax = input.ReadUInt64();
					break;
				case 48u:
					Percent = input.ReadUInt32();
					break;
				case 56u:
					DropKf = input.ReadUInt32();
					break;
				case 64u:
					Delete = input.ReadBool();
					break;
				}
			}
		}
	}
	/// <summary>
	/// Activation message with three scalar or string fields, two nested sub-messages and a
	/// group-name string; the sub-messages are reference types, so presence is tracked by null.
	/// </summary>
	public sealed class PEventActivate : IMessage<PEventActivate>, IMessage, System.IEquatable<PEventActivate>, IDeepCloneable<PEventActivate>, IBufferMessage
	{
		private static readonly MessageParser<PEventActivate> _parser = new MessageParser<PEventActivate>(() => new PEventActivate());

		private UnknownFieldSet _unknownFields;

		public const int PinFieldNumber = 1;

		private string pin_ = "";

		public const int CurrencyFieldNumber = 2;

		private string currency_ = "";

		public const int AccountIdFieldNumber = 3;

		private ulong accountId_;

		public const int ConfigurationFieldNumber = 4;

		/// <summary>
		/// Null means "not present"; an empty instance counts as present and is written as a tag
		/// plus a zero length.
		/// </summary>
		private PEventConfigurationAccount configuration_;

		public const int FinalBonusFieldNumber = 5;

		private PEventFinalBonusConfiguration finalBonus_;

		public const int JackpotGroupNameFieldNumber = 6;

		private string jackpotGroupName_ = "";

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static MessageParser<PEventActivate> Parser
		{
			get
			{
				return _parser;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public static MessageDescriptor Descriptor
		{
			get
			{
				return StellarEventsReflection.Descriptor.MessageTypes[1];
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		MessageDescriptor Google.Protobuf.IMessage.Descriptor
		{
			get
			{
				return Descriptor;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PEventActivate()
		{
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PEventActivate(PEventActivate other)
			: this()
		{
			pin_ = other.pin_;
			currency_ = other.currency_;
			accountId_ = other.accountId_;
			// The sub-messages are cloned, not shared, so changing a nested configuration on the
			// copy does not affect the original.
			configuration_ = ((other.configuration_ != null) ? other.configuration_.Clone() : null);
			finalBonus_ = ((other.finalBonus_ != null) ? other.finalBonus_.Clone() : null);
			jackpotGroupName_ = other.jackpotGroupName_;
			_unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PEventActivate Clone()
		{
			return new PEventActivate(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public string Pin
		{
			get
			{
				return pin_;
			}
			set
			{
				// Null is rejected so that Pin, like the other strings, can always be tested with
				// Length.
				pin_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public string Currency
		{
			get
			{
				return currency_;
			}
			set
			{
				currency_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public ulong AccountId
		{
			get
			{
				return accountId_;
			}
			set
			{
				accountId_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PEventConfigurationAccount Configuration
		{
			get
			{
				return configuration_;
			}
			set
			{
				configuration_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public PEventFinalBonusConfiguration FinalBonus
		{
			get
			{
				return finalBonus_;
			}
			set
			{
				finalBonus_ = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public string JackpotGroupName
		{
			get
			{
				return jackpotGroupName_;
			}
			set
			{
				jackpotGroupName_ = ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override bool Equals(object other)
		{
			return Equals(other as PEventActivate);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public bool Equals(PEventActivate other)
		{
			if (other == null)
			{
				return false;
			}
			if (object.ReferenceEquals(other, this))
			{
				return true;
			}
			if (Pin != other.Pin)
			{
				return false;
			}
			if (Currency != other.Currency)
			{
				return false;
			}
			if (AccountId != other.AccountId)
			{
				return false;
			}
			// The static object.Equals treats two nulls as equal and otherwise calls the
			// sub-message's own field-by-field Equals.
			if (!object.Equals(Configuration, other.Configuration))
			{
				return false;
			}
			if (!object.Equals(FinalBonus, other.FinalBonus))
			{
				return false;
			}
			if (JackpotGroupName != other.JackpotGroupName)
			{
				return false;
			}
			return Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int num = 1;
			if (Pin.Length != 0)
			{
				num ^= Pin.GetHashCode();
			}
			if (Currency.Length != 0)
			{
				num ^= Currency.GetHashCode();
			}
			if (AccountId != 0)
			{
				num ^= AccountId.GetHashCode();
			}
			// Presence is checked on the backing field, so an empty but non-null sub-message still
			// adds its hash and is told apart from a missing one.
			if (configuration_ != null)
			{
				num ^= Configuration.GetHashCode();
			}
			if (finalBonus_ != null)
			{
				num ^= FinalBonus.GetHashCode();
			}
			if (JackpotGroupName.Length != 0)
			{
				num ^= JackpotGroupName.GetHashCode();
			}
			if (_unknownFields != null)
			{
				num ^= _unknownFields.GetHashCode();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public override string ToString()
		{
			return JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void WriteTo(CodedOutputStream output)
		{
			output.WriteRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalWriteTo(ref WriteContext output)
		{
			if (Pin.Length != 0)
			{
				// Tag 10 = (1 << 3) | 2, the length-delimited type for the Pin string.
				output.WriteRawTag(10);
				output.WriteString(Pin);
			}
			if (Currency.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Currency);
			}
			if (AccountId != 0)
			{
				// Tag 24 = (3 << 3) | 0; the account id is written as a varint.
				output.WriteRawTag(24);
				output.WriteUInt64(AccountId);
			}
			if (configuration_ != null)
			{
				// Tag 34 = (4 << 3) | 2; WriteMessage writes the sub-message's length and then its
				// bytes, so an empty configuration takes 2 bytes.
				output.WriteRawTag(34);
				output.WriteMessage(Configuration);
			}
			if (finalBonus_ != null)
			{
				output.WriteRawTag(42);
				output.WriteMessage(FinalBonus);
			}
			if (JackpotGroupName.Length != 0)
			{
				output.WriteRawTag(50);
				output.WriteString(JackpotGroupName);
			}
			if (_unknownFields != null)
			{
				_unknownFields.WriteTo(ref output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public int CalculateSize()
		{
			int num = 0;
			if (Pin.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(Pin);
			}
			if (Currency.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(Currency);
			}
			if (AccountId != 0)
			{
				num += 1 + CodedOutputStream.ComputeUInt64Size(AccountId);
			}
			if (configuration_ != null)
			{
				// ComputeMessageSize covers the length prefix plus the nested size; for an empty
				// sub-message this adds 1 + 1 = 2.
				num += 1 + CodedOutputStream.ComputeMessageSize(Configuration);
			}
			if (finalBonus_ != null)
			{
				num += 1 + CodedOutputStream.ComputeMessageSize(FinalBonus);
			}
			if (JackpotGroupName.Length != 0)
			{
				num += 1 + CodedOutputStream.ComputeStringSize(JackpotGroupName);
			}
			if (_unknownFields != null)
			{
				num += _unknownFields.CalculateSize();
			}
			return num;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(PEventActivate other)
		{
			if (other == null)
			{
				return;
			}
			if (other.Pin.Length != 0)
			{
				Pin = other.Pin;
			}
			if (other.Currency.Length != 0)
			{
				Currency = other.Currency;
			}
			if (other.AccountId != 0)
			{
				AccountId = other.AccountId;
			}
			// Nested messages are merged field by field rather than replaced, so fields set here
			// and left at their default in the source are kept.
			if (other.configuration_ != null)
			{
				// An empty instance is created first so that the source's fields have somewhere to
				// merge into.
				if (configuration_ == null)
				{
					Configuration = new PEventConfigurationAccount();
				}
				Configuration.MergeFrom(other.Configuration);
			}
			if (other.finalBonus_ != null)
			{
				if (finalBonus_ == null)
				{
					FinalBonus = new PEventFinalBonusConfiguration();
				}
				FinalBonus.MergeFrom(other.FinalBonus);
			}
			if (other.JackpotGroupName.Length != 0)
			{
				JackpotGroupName = other.JackpotGroupName;
			}
			_unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		public void MergeFrom(CodedInputStream input)
		{
			input.ReadRawMessage(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
		void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref ParseContext input)
		{
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				default:
					_unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
					break;
				case 10u:
					Pin = input.ReadString();
					break;
				case 18u:
					Currency = input.ReadString();
					break;
				case 24u:
					AccountId = input.ReadUInt64();
					break;
				// A second occurrence of tag 34 merges into the configuration already read rather
				// than replacing it, matching how protobuf treats repeated sub-message fields.
				case 34u:
					if (configuration_ == null)
					{
						Configuration = new PEventConfigurationAccount();
					}
					input.ReadMessage(Configuration);
					break;
				case 42u:
					if (finalBonus_ == null)
					{
						FinalBonus = new PEventFinalBonusConfiguration();
					}
					input.ReadMessage(FinalBonus);
					break;
				// Tag 50 = (6 << 3) | 2; as with the other strings, the last occurrence wins.
				case 50u:
					JackpotGroupName = input.ReadString();
					break;
				}
			}
		}
	}
}
