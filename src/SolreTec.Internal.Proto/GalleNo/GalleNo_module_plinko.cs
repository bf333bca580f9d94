/*
 * Defines three protobuf message types for Google.Protobuf and a static holder that builds the
 * file descriptor they share. PModulePlinkoConfiguration holds a list of bets and a maximum win.
 * PModulePlinkoState holds scalar totals, a list of PPlinkoDropResult entries and two unsigned
 * lists. Each drop result holds its own totals, a bucket index, event strings and multipliers.
 * Every message serializes through WriteTo into InternalWriteTo and parses through MergeFrom into
 * InternalMergeFrom, using tags and codecs tied to the field numbers. Descriptor lookups index the
 * holder's message list by position, so reflection, ToString and JSON depend on that order.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.GalleNo {

/// <summary>Holder for reflection information generated from GalleNo_module_plinko.proto</summary>
public static class GalleNoModulePlinkoReflection {

  #region Descriptor
  /// <summary>File descriptor for GalleNo_module_plinko.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Reading this property first runs the static constructor, so the descriptor is built exactly
    // once before any message class can hand out its own Descriptor.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor; the message classes reach it through Descriptor and
  /// pick MessageTypes 0, 1 and 2 from it by position.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first access to Descriptor. If the embedded bytes fail to parse, the
  /// type initializer fails and every later use of this class throws.
  /// </summary>
  static GalleNoModulePlinkoReflection() {
    // The serialized description of the proto file is stored as Base64 text, split into pieces
    // that are concatenated before decoding. The text must stay intact, because the decoded bytes
    // are parsed as a descriptor.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Ch5TdGVsbGFyV2ViX21vZHVsZV9wbGlua28ucHJvdG8SGmNvbS5TdGVsbGFy",
          "QXBwcy5TdGVsbGFyV2ViIjsKGlBNb2R1bGVQbGlua29Db25maWd1cmF0aW9u",
          "EgwKBGJldHMYASADKAQSDwoHbWF4X3dpbhgCIAEoBCLXAQoSUE1vZHVsZVBs",
          "aW5rb1N0YXRlEg0KBXBsYWNlGAEgASgNEgsKA2JldBgCIAEoBBIRCgl0b3Rh",
          "bF93aW4YAyABKAQSEQoJdG90YWxfcGF5GAQgASgEEg0KBXNoaWZ0GAUgASgF",
          "EjwKBWRyb3BzGAYgAygLMi0uY29tLlN0ZWxsYXJBcHBzLlN0ZWxsYXJXZWIu",
          "UFBsaW5rb0Ryb3BSZXN1bHQSGgoSYnVja2V0X211bHRpcGxpZXJzGAcgAygN",
          "EhYKDmJ1Y2tldF9pbmRleGVzGAggAygNIogBChFQUGxpbmtvRHJvcFJlc3Vs",
          "dBILCgN3aW4YASABKAQSEQoJdG90YWxfd2luGAIgASgEEhEKCXRvdGFsX3Bh",
          "eRgDIAEoBBIUCgxidWNrZXRfaW5kZXgYBCABKAUSDgoGZXZlbnRzGAUgAygJ",
          "EhoKEmJ1Y2tldF9tdWx0aXBsaWVycxgGIAMoDUJGChpjb20uU3RlbGxhckFw",
          "cHMuU3RlbGxhcldlYlABqgIlU3RlbGxhckFwcHMuSW50ZXJuYWwuUHJvdG8u",
          "U3RlbGxhcldlYmIGcHJvdG8z"));
    // Builds the file descriptor with an empty dependency list and binds each described message to
    // its CLR type, parser and property names. The three entries are matched to the described
    // messages by position, and the name lists are looked up as properties on each class, so both
    // must stay in step with the classes below.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.GalleNo.PModulePlinkoConfiguration), global::SolreTec.Internal.Proto.GalleNo.PModulePlinkoConfiguration.Parser, new[]{ "Bets", "MaxWin" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.GalleNo.PModulePlinkoState), global::SolreTec.Internal.Proto.GalleNo.PModulePlinkoState.Parser, new[]{ "Place", "Bet", "TotalWin", "TotalPay", "Shift", "Drops", "BucketMultipliers", "BucketIndexes" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SolreTec.Internal.Proto.GalleNo.PPlinkoDropResult), global::SolreTec.Internal.Proto.GalleNo.PPlinkoDropResult.Parser, new[]{ "Win", "TotalWin", "TotalPay", "BucketIndex", "Events", "BucketMultipliers" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
/// <summary>
/// Holds a list of unsigned 64-bit bets and one MaxWin value. An empty list and a zero MaxWin are
/// the defaults, and neither takes any bytes on the wire.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGenerated]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class PModulePlinkoConfiguration : pb::IMessage<PModulePlinkoConfiguration>
    , pb::IBufferMessage
{
  /// <summary>
  /// One shared parser whose factory makes a new empty instance for each parse, so every parsed
  /// message is filled into its own object.
  /// </summary>
  private static readonly pb::MessageParser<PModulePlinkoConfiguration> _parser = new pb::MessageParser<PModulePlinkoConfiguration>(() => new PModulePlinkoConfiguration());
  /// <summary>
  /// Stays null until input contains a tag this class does not handle. Those fields are then kept,
  /// so they are written back out on re-serialization.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Entry point for parsing, for example Parser.ParseFrom on bytes, which creates an instance and
  /// merges the input into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PModulePlinkoConfiguration> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the first of the three types registered in the reflection holder.
    get { return global::SolreTec.Internal.Proto.GalleNo.GalleNoModulePlinkoReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit interface form, so generic IMessage code gets the same static descriptor.
    get { return Descriptor; }
  }

  /// <summary>Field numbers for the fields defined in PModulePlinkoConfiguration.</summary>
  public const int BetsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2, computed as (1 &lt;&lt; 3) | 2. Bets are therefore written
  /// packed: one tag, one length, then the varints.
  /// </summary>
  private static readonly pb::FieldCodec<ulong> _repeated_bets_codec
      = pb::FieldCodec.ForUInt64(10);
  /// <summary>
  /// Readonly and created up front, so Bets is never null. Callers change its contents in place
  /// rather than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<ulong> bets_ = new pbc::RepeatedField<ulong>();
  public const int MaxWinFieldNumber = 2;
  /// <summary>
  /// Zero counts as unset under proto3 rules and is not serialized.
  /// </summary>
  private ulong maxWin_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PModulePlinkoConfiguration() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PModulePlinkoConfiguration(PModulePlinkoConfiguration other) : this() {
    // The list is cloned, so adding to the copy's bets leaves the source's bets unchanged.
    bets_ = other.bets_.Clone();
    maxWin_ = other.maxWin_;
    // Unknown fields are cloned as well, so the copy re-serializes the same extra data as the
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PModulePlinkoConfiguration Clone() {
    // Returns a copy that shares no list with this instance.
    return new PModulePlinkoConfiguration(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<ulong> Bets {
    // No setter. To replace the contents, call Clear on the list and then Add the new values.
    get { return bets_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong MaxWin {
    // The setter accepts any value. Setting 0 makes the field count as unset for writing, merging
    // and hashing.
    get { return maxWin_; }
    set {
      maxWin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // A null argument or one of another type becomes null through 'as' and therefore compares
    // unequal.
    return Equals(other as PModulePlinkoConfiguration);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PModulePlinkoConfiguration other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // List equality compares the count and then each element in order, so [1, 2] and [2, 1] are
    // unequal.
    if(!bets_.Equals(other.bets_)) return false;
    if (MaxWin != other.MaxWin) return false;
    // Unknown fields count too. Two messages parsed from inputs with different extra fields are
    // unequal even when all known fields match.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default scalars, so equal messages hash the same. A zero
    // MaxWin contributes nothing, just as it adds no bytes.
    int hash = 1;
    hash ^= bets_.GetHashCode();
    if (MaxWin != 0UL) hash ^= MaxWin.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces the JSON form using the descriptor, so it needs the reflection holder to have built
    // successfully.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Goes through WriteRawMessage, which ends up in InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Writes nothing for an empty list. Example: bets 5 and 300 give tag 10, length 3 (one byte
    // for 5, two bytes for 300), then the three payload bytes.
    bets_.WriteTo(ref output, _repeated_bets_codec);
    // Tag 16 is field 2 as a varint, computed as (2 << 3) | 0. Zero is skipped, so the default
    // costs no bytes.
    if (MaxWin != 0UL) {
      output.WriteRawTag(16);
      output.WriteUInt64(MaxWin);
    }
    if (_unknownFields != null) {
      // Unknown fields are written last, after all known fields in field-number order.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Must agree byte for byte with InternalWriteTo, because output buffers are sized from this
    // value. Example: only MaxWin = 300 set gives 1 tag byte plus 2 varint bytes, which is 3.
    int size = 0;
    // The packed size includes the tag and the length prefix. An empty list adds 0.
    size += bets_.CalculateSize(_repeated_bets_codec);
    if (MaxWin != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(MaxWin);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PModulePlinkoConfiguration other) {
    // Merging null does nothing and throws no error.
    if (other == null) {
      return;
    }
    // Appends rather than replaces: bets [1] merged with bets [1] become [1, 1].
    bets_.Add(other.bets_);
    // A zero MaxWin in the source cannot clear a value set here; only nonzero values overwrite.
    if (other.MaxWin != 0UL) {
      MaxWin = other.MaxWin;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Goes through ReadRawMessage into InternalMergeFrom. Fields already set are overwritten or
    // appended to, never reset first.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag, including field 2 arriving with an unexpected wire type such as 18,
            // is kept in the unknown fields instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag 8 accepts bets written one varint per tag, and tag 10 accepts the packed form.
          // AddEntriesFrom handles both, so either encoding fills the same list.
          case 8:
          case 10: {
            bets_.AddEntriesFrom(ref input, _repeated_bets_codec);
            break;
          }
          case 16: {
            // If field 2 appears more than once, each read overwrites the last, so the final value
            // wins.
            MaxWin = input.ReadUInt64();
            break;
          }
      }
    }
  }
}

/// <summary>
/// Holds a place number, a bet, two totals, a signed shift, the list of drop results and two
/// unsigned lists. The five scalars are single values and the three lists are repeated fields.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGenerated]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class PModulePlinkoState : pb::IMessage<PModulePlinkoState>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<PModulePlinkoState> _parser = new pb::MessageParser<PModulePlinkoState>(() => new PModulePlinkoState());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PModulePlinkoState> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 is the second type registered in the reflection holder.
    get { return global::SolreTec.Internal.Proto.GalleNo.GalleNoModulePlinkoReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Field numbers for the fields defined in PModulePlinkoState.</summary>
  public const int PlaceFieldNumber = 1;
  private uint place_;
  public const int BetFieldNumber = 2;
  private ulong bet_;
  public const int TotalWinFieldNumber = 3;
  private ulong totalWin_;
  public const int TotalPayFieldNumber = 4;
  private ulong totalPay_;
  public const int ShiftFieldNumber = 5;
  /// <summary>
  /// Signed 32-bit. A negative value is written as a ten-byte varint, unlike the unsigned fields
  /// next to it.
  /// </summary>
  private int shift_;
  public const int DropsFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 with wire type 2. Each drop is written as its own length-delimited nested
  /// message; message lists are not packed.
  /// </summary>
  private static readonly pb::FieldCodec<global::SolreTec.Internal.Proto.GalleNo.PPlinkoDropResult> _repeated_drops_codec
      = pb::FieldCodec.ForMessage(50, global::SolreTec.Internal.Proto.GalleNo.PPlinkoDropResult.Parser);
  private readonly pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PPlinkoDropResult> drops_ = new pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PPlinkoDropResult>();
  public const int BucketMultipliersFieldNumber = 7;
  /// <summary>
  /// Tag 58 is field 7 packed, computed as (7 &lt;&lt; 3) | 2. Bucket indexes below use 66 for
  /// field 8 in the same way.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_bucketMultipliers_codec
      = pb::FieldCodec.ForUInt32(58);
  private readonly pbc::RepeatedField<uint> bucketMultipliers_ = new pbc::RepeatedField<uint>();
  public const int BucketIndexesFieldNumber = 8;
  private static readonly pb::FieldCodec<uint> _repeated_bucketIndexes_codec
      = pb::FieldCodec.ForUInt32(66);
  private readonly pbc::RepeatedField<uint> bucketIndexes_ = new pbc::RepeatedField<uint>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PModulePlinkoState() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PModulePlinkoState(PModulePlinkoState other) : this() {
    place_ = other.place_;
    bet_ = other.bet_;
    totalWin_ = other.totalWin_;
    totalPay_ = other.totalPay_;
    shift_ = other.shift_;
    // Each list is cloned, so the copy can be changed without touching the source. For the drop
    // list, the clone also clones each drop message.
    drops_ = other.drops_.Clone();
    bucketMultipliers_ = other.bucketMultipliers_.Clone();
    bucketIndexes_ = other.bucketIndexes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PModulePlinkoState Clone() {
    // Returns a copy whose lists and drops are separate from this instance's.
    return new PModulePlinkoState(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Place {
    get { return place_; }
    set {
      place_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Bet {
    get { return bet_; }
    set {
      bet_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong TotalWin {
    get { return totalWin_; }
    set {
      totalWin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong TotalPay {
    get { return totalPay_; }
    set {
      totalPay_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int Shift {
    get { return shift_; }
    set {
      shift_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PPlinkoDropResult> Drops {
    // Returns the live list. Drops added here are serialized in insertion order.
    get { return drops_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<uint> BucketMultipliers {
    get { return bucketMultipliers_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<uint> BucketIndexes {
    get { return bucketIndexes_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // A null argument or one of another type compares unequal.
    return Equals(other as PModulePlinkoState);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PModulePlinkoState other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars are checked first, then the lists in order, then the unknown fields. The first
    // mismatch returns false.
    if (Place != other.Place) return false;
    if (Bet != other.Bet) return false;
    if (TotalWin != other.TotalWin) return false;
    if (TotalPay != other.TotalPay) return false;
    if (Shift != other.Shift) return false;
    // Drops are compared one by one, using each drop result's own Equals.
    if(!drops_.Equals(other.drops_)) return false;
    if(!bucketMultipliers_.Equals(other.bucketMultipliers_)) return false;
    if(!bucketIndexes_.Equals(other.bucketIndexes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Each scalar contributes only when nonzero, matching the way defaults are skipped on the
    // wire.
    if (Place != 0) hash ^= Place.GetHashCode();
    if (Bet != 0UL) hash ^= Bet.GetHashCode();
    if (TotalWin != 0UL) hash ^= TotalWin.GetHashCode();
    if (TotalPay != 0UL) hash ^= TotalPay.GetHashCode();
    if (Shift != 0) hash ^= Shift.GetHashCode();
    // List hashes are always XORed in. An empty list still contributes its own fixed hash.
    hash ^= drops_.GetHashCode();
    hash ^= bucketMultipliers_.GetHashCode();
    hash ^= bucketIndexes_.GetHashCode();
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
    // Scalars are written in field-number order with tags 8, 16, 24, 32 and 40, and each is
    // skipped when zero.
    if (Place != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(Place);
    }
    if (Bet != 0UL) {
      output.WriteRawTag(16);
      output.WriteUInt64(Bet);
    }
    if (TotalWin != 0UL) {
      output.WriteRawTag(24);
      output.WriteUInt64(TotalWin);
    }
    if (TotalPay != 0UL) {
      output.WriteRawTag(32);
      output.WriteUInt64(TotalPay);
    }
    if (Shift != 0) {
      output.WriteRawTag(40);
      // WriteInt32 sign-extends negative values, so Shift = -1 takes the tag plus 10 bytes.
      output.WriteInt32(Shift);
    }
    // Each drop is written as tag 50, its byte length, then its own encoding, once per entry.
    drops_.WriteTo(ref output, _repeated_drops_codec);
    bucketMultipliers_.WriteTo(ref output, _repeated_bucketMultipliers_codec);
    bucketIndexes_.WriteTo(ref output, _repeated_bucketIndexes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Mirrors InternalWriteTo. Example: Place = 1, Bet = 100 and Shift = -1 give (1 + 1) + (1 + 1)
    // + (1 + 10), which is 15 bytes before the lists.
    int size = 0;
    if (Place != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
    }
    if (Bet != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Bet);
    }
    if (TotalWin != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TotalWin);
    }
    if (TotalPay != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TotalPay);
    }
    if (Shift != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Shift);
    }
    // For each drop this adds the tag, the length prefix and that drop's own CalculateSize.
    size += drops_.CalculateSize(_repeated_drops_codec);
    size += bucketMultipliers_.CalculateSize(_repeated_bucketMultipliers_codec);
    size += bucketIndexes_.CalculateSize(_repeated_bucketIndexes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PModulePlinkoState other) {
    if (other == null) {
      return;
    }
    // Only nonzero source scalars overwrite, so merging cannot reset Place, Bet, the totals or
    // Shift to zero. Set those directly to clear them.
    if (other.Place != 0) {
      Place = other.Place;
    }
    if (other.Bet != 0UL) {
      Bet = other.Bet;
    }
    if (other.TotalWin != 0UL) {
      TotalWin = other.TotalWin;
    }
    if (other.TotalPay != 0UL) {
      TotalPay = other.TotalPay;
    }
    if (other.Shift != 0) {
      Shift = other.Shift;
    }
    // Lists are appended, not replaced: merging a state with two drops into one that has three
    // leaves five.
    drops_.Add(other.drops_);
    bucketMultipliers_.Add(other.bucketMultipliers_);
    bucketIndexes_.Add(other.bucketIndexes_);
    // Unknown fields from both sides are combined rather than replaced.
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
    // Reading stops when ReadTag returns 0 at the end of the input.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Place = input.ReadUInt32();
            break;
          }
          case 16: {
            Bet = input.ReadUInt64();
            break;
          }
          case 24: {
            TotalWin = input.ReadUInt64();
            break;
          }
          case 32: {
            TotalPay = input.ReadUInt64();
            break;
          }
          case 40: {
            // ReadInt32 decodes the sign-extended form written above back into the same negative
            // value.
            Shift = input.ReadInt32();
            break;
          }
          case 50: {
            // Each tag 50 parses one nested drop and appends it, so drops accumulate across
            // repeated tags.
            drops_.AddEntriesFrom(ref input, _repeated_drops_codec);
            break;
          }
          // 58 is the packed form and 56 the one-value-per-tag form of field 7. Both append to the
          // same list.
          case 58:
          case 56: {
            bucketMultipliers_.AddEntriesFrom(ref input, _repeated_bucketMultipliers_codec);
            break;
          }
          // Field 8 is handled the same way: 66 is packed and 64 holds one value per tag.
          case 66:
          case 64: {
            bucketIndexes_.AddEntriesFrom(ref input, _repeated_bucketIndexes_codec);
            break;
          }
      }
    }
  }
}

/// <summary>
/// Holds one drop's result: a win, two totals, a signed bucket index, a list of event strings and a
/// list of multipliers. It appears nested in PModulePlinkoState.Drops.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGenerated]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class PPlinkoDropResult : pb::IMessage<PPlinkoDropResult>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<PPlinkoDropResult> _parser = new pb::MessageParser<PPlinkoDropResult>(() => new PPlinkoDropResult());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPlinkoDropResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 is the third registered type.
    get { return global::SolreTec.Internal.Proto.GalleNo.GalleNoModulePlinkoReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Field numbers for the fields defined in PPlinkoDropResult.</summary>
  public const int WinFieldNumber = 1;
  private ulong win_;
  public const int TotalWinFieldNumber = 2;
  private ulong totalWin_;
  public const int TotalPayFieldNumber = 3;
  private ulong totalPay_;
  public const int BucketIndexFieldNumber = 4;
  /// <summary>
  /// BucketIndex 0 is the default and is not written. A drop in bucket 0 and a drop with no bucket
  /// set therefore look the same on the wire.
  /// </summary>
  private int bucketIndex_;
  public const int EventsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 with wire type 2. Strings cannot be packed, so each event gets its own tag.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_events_codec
      = pb::FieldCodec.ForString(42);
  private readonly pbc::RepeatedField<string> events_ = new pbc::RepeatedField<string>();
  public const int BucketMultipliersFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 packed here. In PModulePlinkoState the same tag number means drops, because
  /// tag numbers only have meaning inside one message.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_bucketMultipliers_codec
      = pb::FieldCodec.ForUInt32(50);
  private readonly pbc::RepeatedField<uint> bucketMultipliers_ = new pbc::RepeatedField<uint>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPlinkoDropResult() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPlinkoDropResult(PPlinkoDropResult other) : this() {
    win_ = other.win_;
    totalWin_ = other.totalWin_;
    totalPay_ = other.totalPay_;
    bucketIndex_ = other.bucketIndex_;
    // Strings are immutable, so cloning the list is enough to keep the two event lists apart.
    events_ = other.events_.Clone();
    bucketMultipliers_ = other.bucketMultipliers_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPlinkoDropResult Clone() {
    // Returns a copy whose two lists are separate from this instance's.
    return new PPlinkoDropResult(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong Win {
    get { return win_; }
    set {
      win_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong TotalWin {
    get { return totalWin_; }
    set {
      totalWin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong TotalPay {
    get { return totalPay_; }
    set {
      totalPay_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int BucketIndex {
    get { return bucketIndex_; }
    set {
      bucketIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<string> Events {
    // Returns the live list. Events are written in the order they were added.
    get { return events_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<uint> BucketMultipliers {
    get { return bucketMultipliers_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as PPlinkoDropResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPlinkoDropResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars are compared first, then events and multipliers in order, then unknown fields.
    if (Win != other.Win) return false;
    if (TotalWin != other.TotalWin) return false;
    if (TotalPay != other.TotalPay) return false;
    if (BucketIndex != other.BucketIndex) return false;
    if(!events_.Equals(other.events_)) return false;
    if(!bucketMultipliers_.Equals(other.bucketMultipliers_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Zero scalars are skipped, so a drop with every field at its default hashes only from the two
    // empty lists.
    int hash = 1;
    if (Win != 0UL) hash ^= Win.GetHashCode();
    if (TotalWin != 0UL) hash ^= TotalWin.GetHashCode();
    if (TotalPay != 0UL) hash ^= TotalPay.GetHashCode();
    if (BucketIndex != 0) hash ^= BucketIndex.GetHashCode();
    hash ^= events_.GetHashCode();
    hash ^= bucketMultipliers_.GetHashCode();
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
    // Fields are written in order: Win, TotalWin and TotalPay with tags 8, 16 and 24, then
    // BucketIndex with tag 32, then the lists.
    if (Win != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(Win);
    }
    if (TotalWin != 0UL) {
      output.WriteRawTag(16);
      output.WriteUInt64(TotalWin);
    }
    if (TotalPay != 0UL) {
      output.WriteRawTag(24);
      output.WriteUInt64(TotalPay);
    }
    if (BucketIndex != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(BucketIndex);
    }
    // Each event becomes tag 42, a UTF-8 byte length, then the bytes. An empty string in the list
    // is still written, with length 0.
    events_.WriteTo(ref output, _repeated_events_codec);
    bucketMultipliers_.WriteTo(ref output, _repeated_bucketMultipliers_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Example: Win = 200 and BucketIndex = 3 with empty lists give (1 + 2) + (1 + 1), which is 5
    // bytes.
    int size = 0;
    if (Win != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Win);
    }
    if (TotalWin != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TotalWin);
    }
    if (TotalPay != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TotalPay);
    }
    if (BucketIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BucketIndex);
    }
    size += events_.CalculateSize(_repeated_events_codec);
    size += bucketMultipliers_.CalculateSize(_repeated_bucketMultipliers_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPlinkoDropResult other) {
    if (other == null) {
      return;
    }
    if (other.Win != 0UL) {
      Win = other.Win;
    }
    if (other.TotalWin != 0UL) {
      TotalWin = other.TotalWin;
    }
    if (other.TotalPay != 0UL) {
      TotalPay = other.TotalPay;
    }
    // A zero bucket index in the source leaves this drop's index unchanged.
    if (other.BucketIndex != 0) {
      BucketIndex = other.BucketIndex;
    }
    // Both lists are appended to, so events from the source follow the existing ones.
    events_.Add(other.events_);
    bucketMultipliers_.Add(other.bucketMultipliers_);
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
    // Reading stops when ReadTag returns 0 at the end of this drop's bytes or of the input.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Win = input.ReadUInt64();
            break;
          }
          case 16: {
            TotalWin = input.ReadUInt64();
            break;
          }
          case 24: {
            TotalPay = input.ReadUInt64();
            break;
          }
          case 32: {
            // ReadInt32 returns the signed value, so a negative index written as ten bytes comes
            // back negative.
            BucketIndex = input.ReadInt32();
            break;
          }
          case 42: {
            // Each tag 42 reads one string and appends it, keeping the order in which the events
            // arrived.
            events_.AddEntriesFrom(ref input, _repeated_events_codec);
            break;
          }
          // 50 is the packed form and 48 holds one value per tag. Both forms fill the same list.
          case 50:
          case 48: {
            bucketMultipliers_.AddEntriesFrom(ref input, _repeated_bucketMultipliers_codec);
            break;
          }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
