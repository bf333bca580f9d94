/*
 * Defines two protocol buffer message types for jackpot settings: a flat record of numeric limits,
 * a name, an order, module and cron string lists and drop flags, plus a container that pairs a
 * string key with a list of those records. Each type keeps its state in private fields behind
 * properties and follows one cycle: InternalMergeFrom reads tagged fields from a parse context
 * into those fields, InternalWriteTo writes them back in field-number order, and CalculateSize
 * must predict exactly the bytes InternalWriteTo emits. Fields holding their default value (zero,
 * false, empty string, empty list) are neither written nor counted nor hashed. Tags these types do
 * not recognise are kept in an unknown-field set and written back after the known fields. The
 * container reads and writes its records through the record type's parser and codec, so both types
 * share one wire format.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.GalleNo {

  /// <summary>
  /// A jackpot record with fifteen fields; scalar fields are plain get/set properties, and the two
  /// string lists are exposed as live collections that callers fill in place.
  /// </summary>
  public sealed class PJackpotConfiguration : pb::IMessage<PJackpotConfiguration>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser that builds a fresh empty instance and then merges input into it; the
    /// container type's codec uses this same parser to read nested records.
    /// </summary>
    private static readonly pb::MessageParser<PJackpotConfiguration> _parser = new pb::MessageParser<PJackpotConfiguration>(() => new PJackpotConfiguration());
    /// <summary>
    /// Holds tags met while parsing that match no case below; it stays null until the first such
    /// tag, and every method that touches it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PJackpotConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Resolves the descriptor by position, taking the first message type listed in the shared
      // file descriptor; the second type in this file takes the entry after it.
      get { return global::SolreTec.Internal.Proto.GalleNo.GalleNoCommonReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PJackpotConfiguration() {
    }

    /// <summary>
    /// Copy constructor: scalar fields and the immutable name string are assigned directly, while
    /// the two lists and the unknown-field set go through their Clone calls so the copy gets its
    /// own containers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PJackpotConfiguration(PJackpotConfiguration other) : this() {
      id_ = other.id_;
      borderMax_ = other.borderMax_;
      borderMin_ = other.borderMin_;
      startValue_ = other.startValue_;
      percent_ = other.percent_;
      minBet_ = other.minBet_;
      minKf_ = other.minKf_;
      name_ = other.name_;
      order_ = other.order_;
      // A plain assignment would make both messages share one list object, so that adding a module
      // to the copy would also change the source.
      modules_ = other.modules_.Clone();
      cronStrings_ = other.cronStrings_.Clone();
      dropKf_ = other.dropKf_;
      minPlayers_ = other.minPlayers_;
      maxPlayers_ = other.maxPlayers_;
      dropOnWin_ = other.dropOnWin_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a copy built by the copy constructor, so it has the same field values without
    /// sharing the list objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PJackpotConfiguration Clone() {
      return new PJackpotConfiguration(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Unsigned 64-bit field written as a varint under tag 8 (field 1, wire type 0); zero means
    /// unset and is never put on the wire.
    /// </summary>
    private ulong id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "borderMax" field.</summary>
    public const int BorderMaxFieldNumber = 2;
    /// <summary>
    /// Signed 64-bit field; a negative value still encodes as a plain ten-byte varint, so it costs
    /// more on the wire than a small positive one.
    /// </summary>
    private long borderMax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long BorderMax {
      get { return borderMax_; }
      set {
        borderMax_ = value;
      }
    }

    /// <summary>Field number for the "borderMin" field.</summary>
    public const int BorderMinFieldNumber = 3;
    private long borderMin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long BorderMin {
      get { return borderMin_; }
      set {
        borderMin_ = value;
      }
    }

    /// <summary>Field number for the "startValue" field.</summary>
    public const int StartValueFieldNumber = 4;
    private ulong startValue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong StartValue {
      get { return startValue_; }
      set {
        startValue_ = value;
      }
    }

    /// <summary>Field number for the "percent" field.</summary>
    public const int PercentFieldNumber = 5;
    private long percent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long Percent {
      get { return percent_; }
      set {
        percent_ = value;
      }
    }

    /// <summary>Field number for the "minBet" field.</summary>
    public const int MinBetFieldNumber = 6;
    private long minBet_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long MinBet {
      get { return minBet_; }
      set {
        minBet_ = value;
      }
    }

    /// <summary>Field number for the "minKf" field.</summary>
    public const int MinKfFieldNumber = 7;
    private long minKf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long MinKf {
      get { return minKf_; }
      set {
        minKf_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 8;
    /// <summary>
    /// Starts as an empty string rather than null, which lets Equals, GetHashCode and the writer
    /// call Length without a null check.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so the field can never become null;
        // assign an empty string to clear it.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "order" field.</summary>
    public const int OrderFieldNumber = 9;
    private int order_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int Order {
      get { return order_; }
      set {
        order_ = value;
      }
    }

    /// <summary>Field number for the "modules" field.</summary>
    public const int ModulesFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10 with wire type 2 (length-delimited); every module string is written as
    /// its own tag-plus-length entry, not packed together.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_modules_codec
        = pb::FieldCodec.ForString(82);
    /// <summary>
    /// Readonly with a getter-only property: callers change the contents through Add, Remove or
    /// Clear, but can never swap the list object itself.
    /// </summary>
    private readonly pbc::RepeatedField<string> modules_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> Modules {
      get { return modules_; }
    }

    /// <summary>Field number for the "cronStrings" field.</summary>
    public const int CronStringsFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 with wire type 2, handled the same way as the module list.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_cronStrings_codec
        = pb::FieldCodec.ForString(90);
    private readonly pbc::RepeatedField<string> cronStrings_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> CronStrings {
      get { return cronStrings_; }
    }

    /// <summary>Field number for the "dropKf" field.</summary>
    public const int DropKfFieldNumber = 12;
    private int dropKf_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int DropKf {
      get { return dropKf_; }
      set {
        dropKf_ = value;
      }
    }

    /// <summary>Field number for the "minPlayers" field.</summary>
    public const int MinPlayersFieldNumber = 13;
    private long minPlayers_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long MinPlayers {
      get { return minPlayers_; }
      set {
        minPlayers_ = value;
      }
    }

    /// <summary>Field number for the "maxPlayers" field.</summary>
    public const int MaxPlayersFieldNumber = 14;
    private long maxPlayers_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long MaxPlayers {
      get { return maxPlayers_; }
      set {
        maxPlayers_ = value;
      }
    }

    /// <summary>Field number for the "dropOnWin" field.</summary>
    public const int DropOnWinFieldNumber = 15;
    /// <summary>
    /// Written only when true, as tag 120 followed by a one-byte value.
    /// </summary>
    private bool dropOnWin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool DropOnWin {
      get { return dropOnWin_; }
      set {
        dropOnWin_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PJackpotConfiguration);
    }

    /// <summary>
    /// Compares field by field in declaration order and returns false at the first difference; the
    /// lists compare element by element in order, so the same strings in another order count as
    /// unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PJackpotConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (BorderMax != other.BorderMax) return false;
      if (BorderMin != other.BorderMin) return false;
      if (StartValue != other.StartValue) return false;
      if (Percent != other.Percent) return false;
      if (MinBet != other.MinBet) return false;
      if (MinKf != other.MinKf) return false;
      if (Name != other.Name) return false;
      if (Order != other.Order) return false;
      if(!modules_.Equals(other.modules_)) return false;
      if(!cronStrings_.Equals(other.cronStrings_)) return false;
      if (DropKf != other.DropKf) return false;
      if (MinPlayers != other.MinPlayers) return false;
      if (MaxPlayers != other.MaxPlayers) return false;
      if (DropOnWin != other.DropOnWin) return false;
      // Unknown fields count toward equality, so two records with the same known values but
      // different unrecognised tags are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Begins with 1 and XORs in the hash of each field that differs from its default, so default
    /// fields add nothing, matching what is serialised; the two lists are always mixed in, and an
    /// empty list still adds its own hash.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Id != 0UL) hash ^= Id.GetHashCode();
      if (BorderMax != 0L) hash ^= BorderMax.GetHashCode();
      if (BorderMin != 0L) hash ^= BorderMin.GetHashCode();
      if (StartValue != 0UL) hash ^= StartValue.GetHashCode();
      if (Percent != 0L) hash ^= Percent.GetHashCode();
      if (MinBet != 0L) hash ^= MinBet.GetHashCode();
      if (MinKf != 0L) hash ^= MinKf.GetHashCode();
      // Example: Name "" is skipped, while Name "A" XORs the string's hash into the running value.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Order != 0) hash ^= Order.GetHashCode();
      hash ^= modules_.GetHashCode();
      hash ^= cronStrings_.GetHashCode();
      if (DropKf != 0) hash ^= DropKf.GetHashCode();
      if (MinPlayers != 0L) hash ^= MinPlayers.GetHashCode();
      if (MaxPlayers != 0L) hash ^= MaxPlayers.GetHashCode();
      if (DropOnWin != false) hash ^= DropOnWin.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Gives the message as diagnostic JSON text through the library's formatter; meant for logs
    /// and debugging, not for parsing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Public entry point: hands the message to the output stream, which comes back through
    /// InternalWriteTo with a write context.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes each non-default field in ascending field-number order as a one-byte tag followed by
    /// its value; field numbers 1 to 15 keep every tag at one byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is (1 << 3) | 0: field 1, varint; the other scalar tags follow the same rule, for
      // example 16 is field 2 and 120 is field 15.
      if (Id != 0UL) {
        output.WriteRawTag(8);
        output.WriteUInt64(Id);
      }
      if (BorderMax != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(BorderMax);
      }
      if (BorderMin != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(BorderMin);
      }
      if (StartValue != 0UL) {
        output.WriteRawTag(32);
        output.WriteUInt64(StartValue);
      }
      if (Percent != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(Percent);
      }
      if (MinBet != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(MinBet);
      }
      if (MinKf != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(MinKf);
      }
      // Tag 66 is (8 << 3) | 2: field 8 as length-delimited UTF-8, written only when the name is
      // non-empty.
      if (Name.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Name);
      }
      if (Order != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Order);
      }
      // Each list writes one tagged entry per element through its codec; an empty list writes
      // nothing.
      modules_.WriteTo(ref output, _repeated_modules_codec);
      cronStrings_.WriteTo(ref output, _repeated_cronStrings_codec);
      if (DropKf != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(DropKf);
      }
      if (MinPlayers != 0L) {
        output.WriteRawTag(104);
        output.WriteInt64(MinPlayers);
      }
      if (MaxPlayers != 0L) {
        output.WriteRawTag(112);
        output.WriteInt64(MaxPlayers);
      }
      if (DropOnWin != false) {
        output.WriteRawTag(120);
        output.WriteBool(DropOnWin);
      }
      // Unrecognised tags kept from an earlier parse are written last, after every known field,
      // whatever their original position in the input.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must add up exactly the bytes InternalWriteTo emits, field for field under the same
    /// conditions; adding a field to one method without the other breaks the length prefixes
    /// written for nested messages.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id != 0UL) {
        // The leading 1 is the one-byte tag; the varint adds 1 to 10 bytes, for example Id 300
        // needs 2 bytes, so 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Id);
      }
      if (BorderMax != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BorderMax);
      }
      if (BorderMin != 0L) {
        // A negative value such as BorderMin -1 is sign-extended to ten varint bytes, so this adds
        // 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BorderMin);
      }
      if (StartValue != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(StartValue);
      }
      if (Percent != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Percent);
      }
      if (MinBet != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MinBet);
      }
      if (MinKf != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MinKf);
      }
      if (Name.Length != 0) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes: Name "abc" adds 1 + 1 +
        // 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Order != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Order);
      }
      // Each list contributes its tag byte, length prefix and bytes per element; for example
      // modules ["x","yz"] adds (1+1+1) + (1+1+2) = 7.
      size += modules_.CalculateSize(_repeated_modules_codec);
      size += cronStrings_.CalculateSize(_repeated_cronStrings_codec);
      if (DropKf != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DropKf);
      }
      if (MinPlayers != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MinPlayers);
      }
      if (MaxPlayers != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxPlayers);
      }
      if (DropOnWin != false) {
        // One byte for tag 120 and one byte for the encoded true value.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overlays another record onto this one with protobuf merge rules: non-default scalars and a
    /// non-empty name replace the current values, lists append, and unknown fields merge; a null
    /// argument does nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PJackpotConfiguration other) {
      if (other == null) {
        return;
      }
      // Because zero is skipped, merging can never reset a field to zero: a source with Id 0
      // leaves this Id as it was.
      if (other.Id != 0UL) {
        Id = other.Id;
      }
      if (other.BorderMax != 0L) {
        BorderMax = other.BorderMax;
      }
      if (other.BorderMin != 0L) {
        BorderMin = other.BorderMin;
      }
      if (other.StartValue != 0UL) {
        StartValue = other.StartValue;
      }
      if (other.Percent != 0L) {
        Percent = other.Percent;
      }
      if (other.MinBet != 0L) {
        MinBet = other.MinBet;
      }
      if (other.MinKf != 0L) {
        MinKf = other.MinKf;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Order != 0) {
        Order = other.Order;
      }
      // Appends rather than replaces: merging modules ["b"] into ["a"] gives ["a","b"], and
      // merging the same source twice adds duplicates.
      modules_.Add(other.modules_);
      cronStrings_.Add(other.cronStrings_);
      if (other.DropKf != 0) {
        DropKf = other.DropKf;
      }
      if (other.MinPlayers != 0L) {
        MinPlayers = other.MinPlayers;
      }
      if (other.MaxPlayers != 0L) {
        MaxPlayers = other.MaxPlayers;
      }
      if (other.DropOnWin != false) {
        DropOnWin = other.DropOnWin;
      }
      // Merges the two unknown-field sets; the result stays null only when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Public entry point: reads the whole stream into this instance through InternalMergeFrom,
    /// keeping values already set unless the input overrides them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at end of input; scalar fields repeated in the input end
    /// up with the last value read, and list fields append every entry.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag without a case below, including a known field sent with another wire type, is
          // stored in the unknown-field set so it survives a read-write round trip.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Id = input.ReadUInt64();
            break;
          }
          case 16: {
            BorderMax = input.ReadInt64();
            break;
          }
          case 24: {
            BorderMin = input.ReadInt64();
            break;
          }
          case 32: {
            StartValue = input.ReadUInt64();
            break;
          }
          case 40: {
            Percent = input.ReadInt64();
            break;
          }
          case 48: {
            MinBet = input.ReadInt64();
            break;
          }
          case 56: {
            MinKf = input.ReadInt64();
            break;
          }
          // Name goes through its property setter; ReadString returns an empty string, never null,
          // for a zero-length value, so the null check passes.
          case 66: {
            Name = input.ReadString();
            break;
          }
          case 72: {
            Order = input.ReadInt32();
            break;
          }
          // Each tag 82 occurrence adds one entry through the codec; values read here are appended
          // after whatever the list already held.
          case 82: {
            modules_.AddEntriesFrom(ref input, _repeated_modules_codec);
            break;
          }
          case 90: {
            cronStrings_.AddEntriesFrom(ref input, _repeated_cronStrings_codec);
            break;
          }
          case 96: {
            DropKf = input.ReadInt32();
            break;
          }
          case 104: {
            MinPlayers = input.ReadInt64();
            break;
          }
          case 112: {
            MaxPlayers = input.ReadInt64();
            break;
          }
          // Tag 120 is (15 << 3) | 0, the highest field number here and the last one whose tag
          // fits in a single byte.
          case 120: {
            DropOnWin = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A container record: one string key plus an ordered list of jackpot records, each stored on the
  /// wire as a length-delimited nested message.
  /// </summary>
  public sealed class PTemplateJackpotConfiguration : pb::IMessage<PTemplateJackpotConfiguration>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser that builds a fresh empty container and then merges input into it.
    /// </summary>
    private static readonly pb::MessageParser<PTemplateJackpotConfiguration> _parser = new pb::MessageParser<PTemplateJackpotConfiguration>(() => new PTemplateJackpotConfiguration());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PTemplateJackpotConfiguration> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Second message type in the shared file descriptor, after the jackpot record.
      get { return global::SolreTec.Internal.Proto.GalleNo.GalleNoCommonReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTemplateJackpotConfiguration() {
    }

    /// <summary>
    /// Copy constructor: the key string is assigned directly and the jackpot list goes through
    /// Clone, so the copy gets its own list and its own unknown-field set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTemplateJackpotConfiguration(PTemplateJackpotConfiguration other) : this() {
      key_ = other.key_;
      jackpots_ = other.jackpots_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PTemplateJackpotConfiguration Clone() {
      return new PTemplateJackpotConfiguration(this);
    }

    /// <summary>Field number for the "key" field.</summary>
    public const int KeyFieldNumber = 1;
    /// <summary>
    /// Empty by default and guarded against null by the setter below, so Key.Length is always safe
    /// to read.
    /// </summary>
    private string key_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Key {
      get { return key_; }
      set {
        key_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "jackpots" field.</summary>
    public const int JackpotsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2; the codec reads and writes each jackpot record as a
    /// length-prefixed nested message through the record type's parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::SolreTec.Internal.Proto.GalleNo.PJackpotConfiguration> _repeated_jackpots_codec
        = pb::FieldCodec.ForMessage(18, global::SolreTec.Internal.Proto.GalleNo.PJackpotConfiguration.Parser);
    /// <summary>
    /// Readonly and getter-only like the record's lists: callers edit the contents but cannot
    /// replace the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PJackpotConfiguration> jackpots_ = new pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PJackpotConfiguration>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PJackpotConfiguration> Jackpots {
      get { return jackpots_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PTemplateJackpotConfiguration);
    }

    /// <summary>
    /// Equal only when the keys match, the jackpot lists hold equal records in the same order, and
    /// the unknown fields match; each record is compared with the record type's Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PTemplateJackpotConfiguration other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Key != other.Key) return false;
      if(!jackpots_.Equals(other.jackpots_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the key hash only for a non-empty key, then always mixes in the
      // list hash built from the record hashes, so a change in any nested field changes this value
      // too.
      int hash = 1;
      if (Key.Length != 0) hash ^= Key.GetHashCode();
      hash ^= jackpots_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes the key under tag 10 when non-empty, then one tag-18 entry per jackpot record, then
    /// any kept unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Key.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Key);
      }
      // For each record the codec writes the tag, the record's CalculateSize result as a length
      // prefix, then the record's own fields, so every nested size must be right.
      jackpots_.WriteTo(ref output, _repeated_jackpots_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must match InternalWriteTo byte for byte; the list part adds each record's tag, length
    /// prefix and nested size.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Key.Length != 0) {
        // Key "k1" adds 1 tag byte + 1 length byte + 2 UTF-8 bytes = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Key);
      }
      // A record holding only Id 1 costs 2 bytes inside, so as a list entry it adds 1 tag + 1
      // length + 2 = 4.
      size += jackpots_.CalculateSize(_repeated_jackpots_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A non-empty key replaces the current one, jackpot records are appended (not matched up by Id
    /// or merged field by field), and unknown fields merge; null does nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PTemplateJackpotConfiguration other) {
      if (other == null) {
        return;
      }
      if (other.Key.Length != 0) {
        Key = other.Key;
      }
      // Appends the source's records to this list; two records with the same Id both stay.
      jackpots_.Add(other.jackpots_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until end of input; each tag 18 parses one nested jackpot record and appends it,
    /// and a repeated tag 10 leaves the last key read.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unrecognised tags are kept in the unknown-field set and written back after the known
          // fields.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Key = input.ReadString();
            break;
          }
          // Each occurrence parses one length-delimited record with the record type's parser and
          // appends it, so the list order follows the input order.
          case 18: {
            jackpots_.AddEntriesFrom(ref input, _repeated_jackpots_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
