/*
 * Defines two protocol-buffer message classes for the Google.Protobuf runtime: one with four
 * integer fields, and one holding scalars, strings, a bool, a repeated string list and a repeated
 * list of PClientFlag messages. Each class writes itself through WriteTo, which hands off to
 * InternalWriteTo, and reads through MergeFrom(CodedInputStream) or the static Parser, both of
 * which reach InternalMergeFrom. Both follow proto3 rules: a field at its default (zero, false or
 * empty string) is not written, sized or hashed, and merging never overwrites with such a default.
 * Each Descriptor is fetched by position from StellarInstantFruitSlotsReflection, so the class
 * order must match that descriptor's message list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ZalmeNo.Internal.Proto.Stellar {

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class PInstantFruitSlotBetPlace : pb::IMessage<PInstantFruitSlotBetPlace>
      , pb::IBufferMessage {
    /// <summary>
    /// Shared across threads and calls; the factory lambda gives each parse a fresh empty instance
    /// that InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<PInstantFruitSlotBetPlace> _parser = new pb::MessageParser<PInstantFruitSlotBetPlace>(() => new PInstantFruitSlotBetPlace());
    /// <summary>
    /// Holds any tag the reading switch does not recognise, so such data is written back out
    /// unchanged; it stays null until the first unknown field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PInstantFruitSlotBetPlace> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 ties this class to the first message in the file descriptor; reordering the
      // schema's messages without updating this index would mismatch reflection and JSON
      // formatting.
      get { return global::ZalmeNo.Internal.Proto.Stellar.StellarInstantFruitSlotsReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotBetPlace() {
      OnConstruction();
    }

    /// <summary>
    /// Partial hook with no body here; if no other part of the class implements it, the C# compiler
    /// drops the call in the constructor entirely.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotBetPlace(PInstantFruitSlotBetPlace other) : this() {
      // Plain value copies suffice for these four fields because they are all integer types with
      // no shared state.
      symbol_ = other.symbol_;
      betCount_ = other.betCount_;
      multi_ = other.multi_;
      win_ = other.win_;
      // The unknown-field set is cloned rather than shared, so later merges into the copy do not
      // alter the source message.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotBetPlace Clone() {
      return new PInstantFruitSlotBetPlace(this);
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 1;
    /// <summary>
    /// Field 1, a signed 32-bit varint on the wire; a negative value such as -1 costs ten bytes of
    /// payload because int32 is sign-extended to 64 bits.
    /// </summary>
    private int symbol_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Symbol {
      get { return symbol_; }
      set {
        symbol_ = value;
      }
    }

    /// <summary>Field number for the "betCount" field.</summary>
    public const int BetCountFieldNumber = 2;
    /// <summary>
    /// Field 2, unsigned; stored and written as a plain varint, so 300 takes two bytes.
    /// </summary>
    private uint betCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint BetCount {
      get { return betCount_; }
      set {
        betCount_ = value;
      }
    }

    /// <summary>Field number for the "multi" field.</summary>
    public const int MultiFieldNumber = 3;
    private int multi_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Multi {
      get { return multi_; }
      set {
        multi_ = value;
      }
    }

    /// <summary>Field number for the "win" field.</summary>
    public const int WinFieldNumber = 4;
    private uint win_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Win {
      get { return win_; }
      set {
        win_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast turns any object of another type into null, which the typed overload answers
      // with false.
      return Equals(other as PInstantFruitSlotBetPlace);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PInstantFruitSlotBetPlace other) {
      // Null check first, then the reference shortcut; field-by-field comparison only runs for two
      // distinct instances.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Symbol != other.Symbol) return false;
      if (BetCount != other.BetCount) return false;
      if (Multi != other.Multi) return false;
      if (Win != other.Win) return false;
      // Two messages that agree on every known field still differ if one carries unknown fields
      // the other lacks.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, matching Equals so that equal messages
      // hash equal; a message with all zeros and no unknown fields hashes to 1.
      int hash = 1;
      if (Symbol != 0) hash ^= Symbol.GetHashCode();
      if (BetCount != 0) hash ^= BetCount.GetHashCode();
      if (Multi != 0) hash ^= Multi.GetHashCode();
      if (Win != 0) hash ^= Win.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes back into InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag byte is the field number shifted left three bits with wire type 0 (varint): 1
      // gives 8, 2 gives 16, 3 gives 24, 4 gives 32; fields equal to zero are skipped entirely.
      if (Symbol != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Symbol);
      }
      if (BetCount != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(BetCount);
      }
      if (Multi != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Multi);
      }
      if (Win != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Win);
      }
      // Unknown fields go last, after all known fields in ascending number order.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo, since the runtime uses this total to size
      // buffers and length prefixes.
      int size = 0;
      if (Symbol != 0) {
        // One byte for the tag plus the varint length: Symbol = 5 adds 2, Symbol = -1 adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Symbol);
      }
      if (BetCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BetCount);
      }
      if (Multi != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Multi);
      }
      if (Win != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Win);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PInstantFruitSlotBetPlace other) {
      // A null source is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Non-zero values overwrite; zero in the source is indistinguishable from unset, so merging
      // can never reset a field back to zero.
      if (other.Symbol != 0) {
        Symbol = other.Symbol;
      }
      if (other.BetCount != 0) {
        BetCount = other.BetCount;
      }
      if (other.Multi != 0) {
        Multi = other.Multi;
      }
      if (other.Win != 0) {
        Win = other.Win;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage routes into InternalMergeFrom below, which adds to whatever this instance
      // already holds.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop; a field repeated in the input simply overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not matched below, including a known field number arriving with an unexpected
          // wire type, is stored in _unknownFields instead of being dropped.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Symbol = input.ReadInt32();
            break;
          }
          case 16: {
            BetCount = input.ReadUInt32();
            break;
          }
          case 24: {
            Multi = input.ReadInt32();
            break;
          }
          case 32: {
            Win = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class PInstantFruitSlotInfo : pb::IMessage<PInstantFruitSlotInfo>
      , pb::IBufferMessage {
    /// <summary>
    /// Same static-parser pattern as the first class, producing empty PInstantFruitSlotInfo
    /// instances for InternalMergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<PInstantFruitSlotInfo> _parser = new pb::MessageParser<PInstantFruitSlotInfo>(() => new PInstantFruitSlotInfo());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PInstantFruitSlotInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 binds this class to the second message type in the same file descriptor.
      get { return global::ZalmeNo.Internal.Proto.Stellar.StellarInstantFruitSlotsReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotInfo() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotInfo(PInstantFruitSlotInfo other) : this() {
      // Strings are immutable, so sharing the references is enough; only the two repeated fields
      // below need their own list objects.
      bet_ = other.bet_;
      valueFormat_ = other.valueFormat_;
      // Cloning the list gives the copy its own RepeatedField, so adding or removing entries on
      // one message leaves the other alone.
      messages_ = other.messages_.Clone();
      stateName_ = other.stateName_;
      logoUrl_ = other.logoUrl_;
      language_ = other.language_;
      disableLogo_ = other.disableLogo_;
      bannerUrl_ = other.bannerUrl_;
      flags_ = other.flags_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PInstantFruitSlotInfo Clone() {
      return new PInstantFruitSlotInfo(this);
    }

    /// <summary>Field number for the "bet" field.</summary>
    public const int BetFieldNumber = 1;
    private uint bet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Bet {
      get { return bet_; }
      set {
        bet_ = value;
      }
    }

    /// <summary>Field number for the "valueFormat" field.</summary>
    public const int ValueFormatFieldNumber = 5;
    /// <summary>
    /// Strings start as empty, never null; the setters keep them that way, which lets Equals,
    /// GetHashCode and InternalWriteTo call Length without a null check.
    /// </summary>
    private string valueFormat_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ValueFormat {
      get { return valueFormat_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so clearing a string field means
        // assigning an empty string.
        valueFormat_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "messages" field.</summary>
    public const int MessagesFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 with wire type 2 (length-delimited): 7 shifted left three is 56, plus 2;
    /// each string is written with its own tag and length prefix.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_messages_codec
        = pb::FieldCodec.ForString(58);
    /// <summary>
    /// Readonly and exposed only by a getter, so callers change contents in place but cannot
    /// replace or null the list.
    /// </summary>
    private readonly pbc::RepeatedField<string> messages_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> Messages {
      get { return messages_; }
    }

    /// <summary>Field number for the "stateName" field.</summary>
    public const int StateNameFieldNumber = 8;
    private string stateName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string StateName {
      get { return stateName_; }
      set {
        stateName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "logoUrl" field.</summary>
    public const int LogoUrlFieldNumber = 9;
    private string logoUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string LogoUrl {
      get { return logoUrl_; }
      set {
        logoUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "language" field.</summary>
    public const int LanguageFieldNumber = 10;
    private string language_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Language {
      get { return language_; }
      set {
        language_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "disableLogo" field.</summary>
    public const int DisableLogoFieldNumber = 11;
    /// <summary>
    /// Field 11 is a varint bool; only true is written, as tag 88 followed by a single byte.
    /// </summary>
    private bool disableLogo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool DisableLogo {
      get { return disableLogo_; }
      set {
        disableLogo_ = value;
      }
    }

    /// <summary>Field number for the "bannerUrl" field.</summary>
    public const int BannerUrlFieldNumber = 12;
    private string bannerUrl_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string BannerUrl {
      get { return bannerUrl_; }
      set {
        bannerUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "flags" field.</summary>
    public const int FlagsFieldNumber = 16;
    /// <summary>
    /// Tag 130 is field 16 with wire type 2: 16 shifted left three is 128, plus 2; field numbers
    /// above 15 need a two-byte tag varint, which the codec accounts for when sizing.
    /// </summary>
    private static readonly pb::FieldCodec<global::ZalmeNo.Internal.Proto.Stellar.PClientFlag> _repeated_flags_codec
        = pb::FieldCodec.ForMessage(130, global::ZalmeNo.Internal.Proto.Stellar.PClientFlag.Parser);
    /// <summary>
    /// Each element is a full PClientFlag message, parsed through that type's own Parser when the
    /// codec reads an entry.
    /// </summary>
    private readonly pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Stellar.PClientFlag> flags_ = new pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Stellar.PClientFlag>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::ZalmeNo.Internal.Proto.Stellar.PClientFlag> Flags {
      get { return flags_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PInstantFruitSlotInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PInstantFruitSlotInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Bet != other.Bet) return false;
      if (ValueFormat != other.ValueFormat) return false;
      // RepeatedField equality compares length and then elements in order, so the same strings in
      // a different order make the messages unequal.
      if(!messages_.Equals(other.messages_)) return false;
      if (StateName != other.StateName) return false;
      if (LogoUrl != other.LogoUrl) return false;
      if (Language != other.Language) return false;
      if (DisableLogo != other.DisableLogo) return false;
      if (BannerUrl != other.BannerUrl) return false;
      if(!flags_.Equals(other.flags_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Bet != 0) hash ^= Bet.GetHashCode();
      // String fields join the hash only when non-empty, mirroring how they are written.
      if (ValueFormat.Length != 0) hash ^= ValueFormat.GetHashCode();
      // The repeated fields are always hashed, even when empty, since RepeatedField supplies its
      // own hash over its contents.
      hash ^= messages_.GetHashCode();
      if (StateName.Length != 0) hash ^= StateName.GetHashCode();
      if (LogoUrl.Length != 0) hash ^= LogoUrl.GetHashCode();
      if (Language.Length != 0) hash ^= Language.GetHashCode();
      if (DisableLogo != false) hash ^= DisableLogo.GetHashCode();
      if (BannerUrl.Length != 0) hash ^= BannerUrl.GetHashCode();
      hash ^= flags_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order: 1, 5, 7, 8, 9, 10, 11, 12, 16, then
      // unknowns.
      if (Bet != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Bet);
      }
      // Tag 42 is field 5 with wire type 2; WriteString emits the UTF-8 byte length and then the
      // bytes.
      if (ValueFormat.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ValueFormat);
      }
      // Writes one tagged entry per string; an empty list writes nothing.
      messages_.WriteTo(ref output, _repeated_messages_codec);
      if (StateName.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(StateName);
      }
      if (LogoUrl.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(LogoUrl);
      }
      if (Language.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(Language);
      }
      if (DisableLogo != false) {
        output.WriteRawTag(88);
        output.WriteBool(DisableLogo);
      }
      if (BannerUrl.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(BannerUrl);
      }
      // Each PClientFlag is written as a length-delimited sub-message under the two-byte tag.
      flags_.WriteTo(ref output, _repeated_flags_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Bet != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Bet);
      }
      if (ValueFormat.Length != 0) {
        // ComputeStringSize covers the length prefix plus UTF-8 bytes, so ValueFormat = "ab" adds
        // 1 tag byte + 1 length byte + 2 data bytes = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ValueFormat);
      }
      size += messages_.CalculateSize(_repeated_messages_codec);
      if (StateName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StateName);
      }
      if (LogoUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LogoUrl);
      }
      if (Language.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
      }
      if (DisableLogo != false) {
        // One tag byte plus one byte for the encoded true.
        size += 1 + 1;
      }
      if (BannerUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(BannerUrl);
      }
      // The codec counts the two-byte tag, each sub-message's length prefix and its body for every
      // flag entry.
      size += flags_.CalculateSize(_repeated_flags_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PInstantFruitSlotInfo other) {
      if (other == null) {
        return;
      }
      if (other.Bet != 0) {
        Bet = other.Bet;
      }
      if (other.ValueFormat.Length != 0) {
        ValueFormat = other.ValueFormat;
      }
      // Repeated fields append the source's entries after the existing ones instead of replacing
      // them, so merging a message into itself or twice duplicates entries.
      messages_.Add(other.messages_);
      if (other.StateName.Length != 0) {
        StateName = other.StateName;
      }
      if (other.LogoUrl.Length != 0) {
        LogoUrl = other.LogoUrl;
      }
      if (other.Language.Length != 0) {
        Language = other.Language;
      }
      if (other.DisableLogo != false) {
        DisableLogo = other.DisableLogo;
      }
      if (other.BannerUrl.Length != 0) {
        BannerUrl = other.BannerUrl;
      }
      // The same append rule applies to flags; the merged list holds the source's flag objects.
      flags_.Add(other.flags_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Same read loop as the first class; later occurrences of a singular field overwrite, while
      // repeated fields keep accumulating entries.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Bet = input.ReadUInt32();
            break;
          }
          case 42: {
            ValueFormat = input.ReadString();
            break;
          }
          // AddEntriesFrom reads one string per tag occurrence and appends it, so strings spread
          // across the input end up in arrival order.
          case 58: {
            messages_.AddEntriesFrom(ref input, _repeated_messages_codec);
            break;
          }
          case 66: {
            StateName = input.ReadString();
            break;
          }
          case 74: {
            LogoUrl = input.ReadString();
            break;
          }
          case 82: {
            Language = input.ReadString();
            break;
          }
          case 88: {
            DisableLogo = input.ReadBool();
            break;
          }
          case 98: {
            BannerUrl = input.ReadString();
            break;
          }
          // Tag 130 arrives as a two-byte varint but ReadTag returns it as the single number 130;
          // each occurrence parses one PClientFlag and appends it.
          case 130: {
            flags_.AddEntriesFrom(ref input, _repeated_flags_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion
