/*
 * Defines one protobuf message with an account number, a type enum, a signed win, a place number
 * and four text fields (currency, format, customer and game), all single values with no lists.
 * Serialization goes through WriteTo into InternalWriteTo, and parsing goes through MergeFrom into
 * InternalMergeFrom, using tags derived from the field numbers. Its descriptor is taken by
 * position from GalleNoModulePiggyReflection, which ToString and reflection rely on. Zero,
 * zero-valued enums and empty strings count as unset throughout: they are not written, not merged
 * and not hashed.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SolreTec.Internal.Proto.GalleNo {

#region Messages
/// <summary>
/// Numbers default to 0 and strings to empty. Those defaults are what every check below treats as
/// unset.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGenerated]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed class PPiggyBigWin : pb::IMessage<PPiggyBigWin>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<PPiggyBigWin> _parser = new pb::MessageParser<PPiggyBigWin>(() => new PPiggyBigWin());
  /// <summary>
  /// Stays null until parsing meets a tag this class does not handle. Those fields are then kept
  /// for re-serialization.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<PPiggyBigWin> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looked up by position 0 in GalleNoModulePiggyReflection's message list, so this type has to
    // stay first in that list.
    get { return global::SolreTec.Internal.Proto.GalleNo.GalleNoModulePiggyReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>Field numbers for the fields defined in PPiggyBigWin.</summary>
  public const int AccountIdFieldNumber = 1;
  private ulong accountId_;
  public const int TypeFieldNumber = 2;
  /// <summary>
  /// Starts at the enum's zero value, which counts as unset.
  /// </summary>
  private global::SolreTec.Internal.Proto.GalleNo.PPiggyBigWinType type_ = 0;
  public const int WinFieldNumber = 3;
  /// <summary>
  /// Signed 64-bit. A negative win is written as a ten-byte varint.
  /// </summary>
  private long win_;
  public const int CurrencyFieldNumber = 4;
  /// <summary>
  /// Strings start empty and the setters reject null, so the Length checks below need no null test.
  /// </summary>
  private string currency_ = "";
  public const int FormatFieldNumber = 5;
  private string format_ = "";
  public const int CustomerFieldNumber = 6;
  private string customer_ = "";
  public const int PlaceFieldNumber = 7;
  private uint place_;
  public const int GameFieldNumber = 8;
  private string game_ = "";

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPiggyBigWin() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPiggyBigWin(PPiggyBigWin other) : this() {
    accountId_ = other.accountId_;
    type_ = other.type_;
    win_ = other.win_;
    // Strings are immutable, so copying the references is enough. Only the unknown fields need
    // cloning.
    currency_ = other.currency_;
    format_ = other.format_;
    customer_ = other.customer_;
    place_ = other.place_;
    game_ = other.game_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public PPiggyBigWin Clone() {
    // Returns a copy that re-serializes to the same bytes as this instance.
    return new PPiggyBigWin(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong AccountId {
    get { return accountId_; }
    set {
      accountId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::SolreTec.Internal.Proto.GalleNo.PPiggyBigWinType Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public long Win {
    get { return win_; }
    set {
      win_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Currency {
    get { return currency_; }
    set {
      // Null is rejected with an exception. Assign an empty string to mark the field unset.
      currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Format {
    get { return format_; }
    set {
      format_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Customer {
    get { return customer_; }
    set {
      customer_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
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
  public string Game {
    get { return game_; }
    set {
      game_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // A null argument or one of another type compares unequal.
    return Equals(other as PPiggyBigWin);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(PPiggyBigWin other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AccountId != other.AccountId) return false;
    // Compared as enum values, so a numeric value with no named member still compares by its
    // number.
    if (Type != other.Type) return false;
    if (Win != other.Win) return false;
    // String comparison with != is ordinal and case-sensitive.
    if (Currency != other.Currency) return false;
    if (Format != other.Format) return false;
    if (Customer != other.Customer) return false;
    if (Place != other.Place) return false;
    if (Game != other.Game) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (AccountId != 0UL) hash ^= AccountId.GetHashCode();
    // Zero enums, zero numbers and empty strings are skipped, so a message with every field at its
    // default and no unknown fields hashes to 1.
    if (Type != 0) hash ^= Type.GetHashCode();
    if (Win != 0L) hash ^= Win.GetHashCode();
    if (Currency.Length != 0) hash ^= Currency.GetHashCode();
    if (Format.Length != 0) hash ^= Format.GetHashCode();
    if (Customer.Length != 0) hash ^= Customer.GetHashCode();
    if (Place != 0) hash ^= Place.GetHashCode();
    if (Game.Length != 0) hash ^= Game.GetHashCode();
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
    // Goes through WriteRawMessage into InternalWriteTo.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (AccountId != 0UL) {
      output.WriteRawTag(8);
      output.WriteUInt64(AccountId);
    }
    // Tag 16 is field 2 as a varint, and the enum is written as its int value.
    if (Type != 0) {
      output.WriteRawTag(16);
      output.WriteEnum((int) Type);
    }
    if (Win != 0L) {
      output.WriteRawTag(24);
      // Example: Win = -5 is written as tag 24 plus ten bytes, while Win = 5 takes tag 24 plus one
      // byte.
      output.WriteInt64(Win);
    }
    if (Currency.Length != 0) {
      // Tag 34 is field 4 with wire type 2, computed as (4 << 3) | 2: a length prefix, then the
      // UTF-8 bytes.
      output.WriteRawTag(34);
      output.WriteString(Currency);
    }
    if (Format.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Format);
    }
    if (Customer.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(Customer);
    }
    if (Place != 0) {
      // Tag 56 is field 7 as a varint.
      output.WriteRawTag(56);
      output.WriteUInt32(Place);
    }
    if (Game.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(Game);
    }
    if (_unknownFields != null) {
      // Unknown fields are written last, after all the known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Must match InternalWriteTo. Example: AccountId = 1 and Currency = "ABC" give (1 + 1) + (1 +
    // 1 + 3), which is 7 bytes.
    int size = 0;
    if (AccountId != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(AccountId);
    }
    if (Type != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (Win != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(Win);
    }
    if (Currency.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
    }
    if (Format.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Format);
    }
    if (Customer.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Customer);
    }
    if (Place != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Place);
    }
    if (Game.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Game);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(PPiggyBigWin other) {
    // Merging null does nothing and throws no error.
    if (other == null) {
      return;
    }
    if (other.AccountId != 0UL) {
      AccountId = other.AccountId;
    }
    if (other.Type != 0) {
      Type = other.Type;
    }
    if (other.Win != 0L) {
      Win = other.Win;
    }
    // An empty source string cannot clear a value set here; only non-empty strings overwrite.
    if (other.Currency.Length != 0) {
      Currency = other.Currency;
    }
    if (other.Format.Length != 0) {
      Format = other.Format;
    }
    if (other.Customer.Length != 0) {
      Customer = other.Customer;
    }
    if (other.Place != 0) {
      Place = other.Place;
    }
    if (other.Game.Length != 0) {
      Game = other.Game;
    }
    // Unknown fields from both sides are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Goes through ReadRawMessage into InternalMergeFrom. Values already set are overwritten only
    // by fields present in the input.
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
            // Unlisted tags are kept rather than rejected, so a newer sender's extra fields
            // survive a round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            AccountId = input.ReadUInt64();
            break;
          }
          case 16: {
            // The cast keeps any number, including values with no named enum member, so
            // unrecognized types survive a parse and re-serialize unchanged.
            Type = (global::SolreTec.Internal.Proto.GalleNo.PPiggyBigWinType) input.ReadEnum();
            break;
          }
          case 24: {
            Win = input.ReadInt64();
            break;
          }
          case 34: {
            // ReadString decodes UTF-8. If field 4 appears again, the later value replaces the
            // earlier one.
            Currency = input.ReadString();
            break;
          }
          case 42: {
            Format = input.ReadString();
            break;
          }
          case 50: {
            Customer = input.ReadString();
            break;
          }
          case 56: {
            Place = input.ReadUInt32();
            break;
          }
          case 66: {
            // Like the other strings, a repeated tag 66 leaves the last value read.
            Game = input.ReadString();
            break;
          }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
