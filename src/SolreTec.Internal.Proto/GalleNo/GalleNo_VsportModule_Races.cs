/*
 * Holds a cashdesk response with six fields (state, receipt, recent receipts, requested receipt,
 * round results and payout info) and moves it to and from the protobuf wire format. Writing goes
 * through WriteTo, which hands the buffer to InternalWriteTo. CalculateSize must give the same
 * byte count that InternalWriteTo emits. Reading goes through MergeFrom(CodedInputStream) into
 * InternalMergeFrom, which dispatches on each tag and keeps unrecognized fields in _unknownFields
 * so they are written back out. Clone, Equals and GetHashCode cover the same six fields plus the
 * unknown-field set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SolreTec.Internal.Proto.GalleNo {

  /// <summary>
  /// Response with information about state of cashdesk
  /// </summary>
  public sealed class PRacesCashdeskResponse : pb::IMessage<PRacesCashdeskResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory yields an empty instance that parsing then fills in.
    /// </summary>
    private static readonly pb::MessageParser<PRacesCashdeskResponse> _parser = new pb::MessageParser<PRacesCashdeskResponse>(() => new PRacesCashdeskResponse());
    /// <summary>
    /// Holds fields read with tags this class does not recognize. It stays null until one is seen,
    /// and it is written after the known fields so such data survives a read-then-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<PRacesCashdeskResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects the first message type in the Races reflection descriptor, so reordering
      // messages there would change which descriptor this returns.
      get { return global::SolreTec.Internal.Proto.GalleNo.GalleNoVsportModuleRacesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PRacesCashdeskResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PRacesCashdeskResponse(PRacesCashdeskResponse other) : this() {
      // Sub-messages are cloned rather than shared, so edits to the copy never reach the source,
      // and a null field stays null.
      state_ = other.state_ != null ? other.state_.Clone() : null;
      receipt_ = other.receipt_ != null ? other.receipt_.Clone() : null;
      // Repeated fields are never null, so they are cloned without a null check.
      recentReceipts_ = other.recentReceipts_.Clone();
      requestedReceipt_ = other.requestedReceipt_ != null ? other.requestedReceipt_.Clone() : null;
      results_ = other.results_.Clone();
      payoutInfo_ = other.payoutInfo_ != null ? other.payoutInfo_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public PRacesCashdeskResponse Clone() {
      return new PRacesCashdeskResponse(this);
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 1;
    private global::SolreTec.Internal.Proto.GalleNo.PRacesState state_;
    /// <summary>
    /// User last state
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::SolreTec.Internal.Proto.GalleNo.PRacesState State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "receipt" field.</summary>
    public const int ReceiptFieldNumber = 2;
    private global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt receipt_;
    /// <summary>
    ///User last place bet
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt Receipt {
      get { return receipt_; }
      set {
        receipt_ = value;
      }
    }

    /// <summary>Field number for the "recent_receipts" field.</summary>
    public const int RecentReceiptsFieldNumber = 3;
    /// <summary>
    /// Codec tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2 = 26), the length-delimited form
    /// used to write and read each receipt entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt> _repeated_recentReceipts_codec
        = pb::FieldCodec.ForMessage(26, global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt.Parser);
    /// <summary>
    /// The list is readonly and has no setter, so callers add, remove and clear entries in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt> recentReceipts_ = new pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt>();
    /// <summary>
    /// List of recent receipts
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt> RecentReceipts {
      get { return recentReceipts_; }
    }

    /// <summary>Field number for the "requested_receipt" field.</summary>
    public const int RequestedReceiptFieldNumber = 4;
    private global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt requestedReceipt_;
    /// <summary>
    /// Requested receipt
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt RequestedReceipt {
      get { return requestedReceipt_; }
      set {
        requestedReceipt_ = value;
      }
    }

    /// <summary>Field number for the "results" field.</summary>
    public const int ResultsFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2 = 42), used for each round result
    /// entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::SolreTec.Internal.Proto.GalleNo.PRacesRoundResult> _repeated_results_codec
        = pb::FieldCodec.ForMessage(42, global::SolreTec.Internal.Proto.GalleNo.PRacesRoundResult.Parser);
    private readonly pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PRacesRoundResult> results_ = new pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PRacesRoundResult>();
    /// <summary>
    /// List of results from last rounds
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::SolreTec.Internal.Proto.GalleNo.PRacesRoundResult> Results {
      get { return results_; }
    }

    /// <summary>Field number for the "payout_info" field.</summary>
    public const int PayoutInfoFieldNumber = 6;
    private global::SolreTec.Internal.Proto.GalleNo.PCashdeskPayoutInfo payoutInfo_;
    /// <summary>
    /// PayoutInfo of user
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::SolreTec.Internal.Proto.GalleNo.PCashdeskPayoutInfo PayoutInfo {
      get { return payoutInfo_; }
      set {
        payoutInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as PRacesCashdeskResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(PRacesCashdeskResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set message as unequal, so an
      // unset field differs from a present but empty one.
      if (!object.Equals(State, other.State)) return false;
      if (!object.Equals(Receipt, other.Receipt)) return false;
      // Repeated fields compare element by element in order, so the same receipts in a different
      // order make the messages unequal.
      if(!recentReceipts_.Equals(other.recentReceipts_)) return false;
      if (!object.Equals(RequestedReceipt, other.RequestedReceipt)) return false;
      if(!results_.Equals(other.results_)) return false;
      if (!object.Equals(PayoutInfo, other.PayoutInfo)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in each present field's hash. Unset sub-messages are
      // skipped, while repeated fields contribute even when empty.
      int hash = 1;
      if (state_ != null) hash ^= State.GetHashCode();
      if (receipt_ != null) hash ^= Receipt.GetHashCode();
      hash ^= recentReceipts_.GetHashCode();
      if (requestedReceipt_ != null) hash ^= RequestedReceipt.GetHashCode();
      hash ^= results_.GetHashCode();
      if (payoutInfo_ != null) hash ^= PayoutInfo.GetHashCode();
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
      // WriteRawMessage routes the output into InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each present sub-message is written as a one-byte tag (10 is field 1, wire type 2)
      // followed by its length-prefixed bytes, and null fields are omitted entirely.
      if (state_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(State);
      }
      if (receipt_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Receipt);
      }
      // Each entry is written with its own tag 26, and an empty list writes nothing.
      recentReceipts_.WriteTo(ref output, _repeated_recentReceipts_codec);
      if (requestedReceipt_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(RequestedReceipt);
      }
      results_.WriteTo(ref output, _repeated_results_codec);
      if (payoutInfo_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(PayoutInfo);
      }
      // Unknown fields go last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (state_ != null) {
        // The 1 is the tag byte. Field numbers 1 to 6 with wire type 2 give tags below 128, so
        // each tag fits in one varint byte, and ComputeMessageSize adds the length prefix and the
        // body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(State);
      }
      if (receipt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Receipt);
      }
      // The codec counts a tag and a length prefix for every entry, so the list needs no separate
      // 1 added.
      size += recentReceipts_.CalculateSize(_repeated_recentReceipts_codec);
      if (requestedReceipt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RequestedReceipt);
      }
      size += results_.CalculateSize(_repeated_results_codec);
      if (payoutInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PayoutInfo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(PRacesCashdeskResponse other) {
      // A null source makes the merge a no-op.
      if (other == null) {
        return;
      }
      if (other.state_ != null) {
        // An unset local sub-message is created first, and the incoming one is then merged into it
        // field by field. If state_ is already set, fields present in other overwrite their
        // counterparts and the rest are kept.
        if (state_ == null) {
          State = new global::SolreTec.Internal.Proto.GalleNo.PRacesState();
        }
        State.MergeFrom(other.State);
      }
      if (other.receipt_ != null) {
        if (receipt_ == null) {
          Receipt = new global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt();
        }
        Receipt.MergeFrom(other.Receipt);
      }
      // Repeated entries are appended, not replaced, so merging responses holding 2 and 3 recent
      // receipts leaves 5.
      recentReceipts_.Add(other.recentReceipts_);
      if (other.requestedReceipt_ != null) {
        if (requestedReceipt_ == null) {
          RequestedReceipt = new global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt();
        }
        RequestedReceipt.MergeFrom(other.RequestedReceipt);
      }
      results_.Add(other.results_);
      if (other.payoutInfo_ != null) {
        if (payoutInfo_ == null) {
          PayoutInfo = new global::SolreTec.Internal.Proto.GalleNo.PCashdeskPayoutInfo();
        }
        PayoutInfo.MergeFrom(other.PayoutInfo);
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage leads into InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed is stored in _unknownFields instead of causing a failure. This
            // includes a known field number with an unexpected wire type, such as field 1 sent as
            // a varint with tag 8.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated occurrence of the same field merges into the existing sub-message instead
            // of replacing it.
            if (state_ == null) {
              State = new global::SolreTec.Internal.Proto.GalleNo.PRacesState();
            }
            input.ReadMessage(State);
            break;
          }
          case 18: {
            if (receipt_ == null) {
              Receipt = new global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt();
            }
            input.ReadMessage(Receipt);
            break;
          }
          case 26: {
            // Each tag-26 occurrence appends to the list, so entries spread across the input are
            // gathered in order.
            recentReceipts_.AddEntriesFrom(ref input, _repeated_recentReceipts_codec);
            break;
          }
          case 34: {
            if (requestedReceipt_ == null) {
              RequestedReceipt = new global::SolreTec.Internal.Proto.GalleNo.PRacesReceipt();
            }
            input.ReadMessage(RequestedReceipt);
            break;
          }
          case 42: {
            results_.AddEntriesFrom(ref input, _repeated_results_codec);
            break;
          }
          case 50: {
            if (payoutInfo_ == null) {
              PayoutInfo = new global::SolreTec.Internal.Proto.GalleNo.PCashdeskPayoutInfo();
            }
            input.ReadMessage(PayoutInfo);
            break;
          }
        }
      }
    }
  }
}
