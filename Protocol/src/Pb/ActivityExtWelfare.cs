/*
 * Defines three protobuf message classes for a welfare feature: ReceiveWelfareReq carries a
 * welfare id and a target id, ReceiveWelfareRes carries an award string, and ListWelfareReq
 * carries a relative id. Each one implements Google.Protobuf's IMessage. Parsing goes through the
 * static Parser into MergeFrom(CodedInputStream), and serialization uses CalculateSize and
 * WriteTo. Each class takes its descriptor from a fixed index in the shared
 * ActivityExtReflection.Descriptor.MessageTypes list. A field that holds its default (0 or an
 * empty string) is never written. Tags the class does not recognize are kept in _unknownFields and
 * written back out, so they survive a parse and reserialize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class ReceiveWelfareReq : pb::IMessage<ReceiveWelfareReq> {
  /// <summary>
  /// Holds wire fields whose tags this class does not handle. It stays null until the first such
  /// field is read or merged.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// One shared parser for all instances. Its factory lambda makes an empty message, which parsing
  /// then fills through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<ReceiveWelfareReq> _parser = new pb::MessageParser<ReceiveWelfareReq>(() => new ReceiveWelfareReq());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReceiveWelfareReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 70 must match this message's position in the reflection descriptor. If the two drift
    // apart, reflection and JSON formatting would use the wrong message's field layout.
    get { return global::Pb.ActivityExtReflection.Descriptor.MessageTypes[70]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReceiveWelfareReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReceiveWelfareReq(ReceiveWelfareReq other) : this() {
    welfareId_ = other.welfareId_;
    targetId_ = other.targetId_;
    // Both fields are value types and are copied directly. The unknown-field set is cloned, so
    // later merges into the copy do not touch the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReceiveWelfareReq Clone() {
    return new ReceiveWelfareReq(this);
  }

  /// <summary>Field number for the "welfareId" field.</summary>
  public const int WelfareIdFieldNumber = 1;
  private int welfareId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int WelfareId {
    get { return welfareId_; }
    set {
      welfareId_ = value;
    }
  }

  /// <summary>Field number for the "targetId" field.</summary>
  public const int TargetIdFieldNumber = 2;
  private long targetId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long TargetId {
    get { return targetId_; }
    set {
      targetId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ReceiveWelfareReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ReceiveWelfareReq other) {
    // A null argument, or a failed cast from the object overload, gives false rather than
    // throwing.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (WelfareId != other.WelfareId) return false;
    if (TargetId != other.TargetId) return false;
    // Unknown fields count toward equality. Two messages with the same WelfareId and TargetId but
    // different unrecognized data are unequal.
    return object.Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so an empty message hashes to 1. This
    // matches the rule that default values are treated as absent.
    int hash = 1;
    if (WelfareId != 0) hash ^= WelfareId.GetHashCode();
    if (TargetId != 0L) hash ^= TargetId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (WelfareId != 0) {
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0). A WelfareId of 0 writes nothing, so a
      // reader cannot tell 0 from a missing value.
      output.WriteRawTag(8);
      output.WriteInt32(WelfareId);
    }
    if (TargetId != 0L) {
      // Tag 16 is field 2 with varint wire type (2 << 3 | 0).
      output.WriteRawTag(16);
      output.WriteInt64(TargetId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (WelfareId != 0) {
      // One byte for the tag plus the varint length. For example, WelfareId 5 costs 1 + 1 = 2
      // bytes. A negative int32 is sign-extended and costs 1 + 10 = 11 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(WelfareId);
    }
    if (TargetId != 0L) {
      // TargetId 300 encodes as a two-byte varint, so it costs 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ReceiveWelfareReq other) {
    if (other == null) {
      return;
    }
    // Only non-zero values overwrite. Merging can set a field but can never reset it back to 0.
    if (other.WelfareId != 0) {
      WelfareId = other.WelfareId;
    }
    if (other.TargetId != 0L) {
      TargetId = other.TargetId;
    }
    // Combines both unknown-field sets, so data neither class understands is kept from both sides.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. When a tag repeats, the last
    // value read wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any unrecognized tag, including a known field number sent with an unexpected wire
          // type, is stored here and not dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          WelfareId = input.ReadInt32();
          break;
        }
        case 16: {
          TargetId = input.ReadInt64();
          break;
        }
      }
    }
  }

}

/// <summary>
///领福利
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class ReceiveWelfareRes : pb::IMessage<ReceiveWelfareRes> {
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Same parser pattern as the request class. Each parse starts from an empty ReceiveWelfareRes.
  /// </summary>
  private static readonly pb::MessageParser<ReceiveWelfareRes> _parser = new pb::MessageParser<ReceiveWelfareRes>(() => new ReceiveWelfareRes());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ReceiveWelfareRes> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 71 is this message's slot in the shared descriptor list.
    get { return global::Pb.ActivityExtReflection.Descriptor.MessageTypes[71]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReceiveWelfareRes() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReceiveWelfareRes(ReceiveWelfareRes other) : this() {
    // Strings are immutable, so sharing the reference is enough for an independent copy.
    award_ = other.award_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ReceiveWelfareRes Clone() {
    return new ReceiveWelfareRes(this);
  }

  /// <summary>Field number for the "award" field.</summary>
  public const int AwardFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string, not null. This lets Length checks elsewhere run without null
  /// guards.
  /// </summary>
  private string award_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Award {
    get { return award_; }
    set {
      // CheckNotNull throws ArgumentNullException on null. Award therefore always stays non-null,
      // and an empty string is how it reads as unset.
      award_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ReceiveWelfareRes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ReceiveWelfareRes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares by value with ordinal string equality, not by reference.
    if (Award != other.Award) return false;
    return object.Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // An empty Award adds nothing to the hash, in the same way that 0 is skipped for numeric
    // fields.
    if (Award.Length != 0) hash ^= Award.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Award.Length != 0) {
      // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2). A varint length prefix and
      // the UTF-8 bytes follow it.
      output.WriteRawTag(10);
      output.WriteString(Award);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Award.Length != 0) {
      // ComputeStringSize covers both the length prefix and the UTF-8 bytes. For example, "abc"
      // costs 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Award);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ReceiveWelfareRes other) {
    if (other == null) {
      return;
    }
    // An empty Award in the other message leaves the current value as it is.
    if (other.Award.Length != 0) {
      Award = other.Award;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // Parsed strings go through the Award setter. ReadString does not return null, so the null
        // check always passes here.
        case 10: {
          Award = input.ReadString();
          break;
        }
      }
    }
  }

}

/// <summary>
///获取福利状态
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class ListWelfareReq : pb::IMessage<ListWelfareReq> {
  private pb::UnknownFieldSet _unknownFields;

  private static readonly pb::MessageParser<ListWelfareReq> _parser = new pb::MessageParser<ListWelfareReq>(() => new ListWelfareReq());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ListWelfareReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 72 is this message's slot in the shared descriptor list.
    get { return global::Pb.ActivityExtReflection.Descriptor.MessageTypes[72]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ListWelfareReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ListWelfareReq(ListWelfareReq other) : this() {
    relativeId_ = other.relativeId_;
    // Cloning the unknown fields keeps the copy independent of this instance when either one is
    // merged later.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ListWelfareReq Clone() {
    return new ListWelfareReq(this);
  }

  /// <summary>Field number for the "relativeId" field.</summary>
  public const int RelativeIdFieldNumber = 1;
  private int relativeId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int RelativeId {
    get { return relativeId_; }
    set {
      relativeId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ListWelfareReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ListWelfareReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RelativeId != other.RelativeId) return false;
    return object.Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // A RelativeId of 0 is treated as unset and leaves the hash at 1.
    if (RelativeId != 0) hash ^= RelativeId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Uses the same tag 8 as ReceiveWelfareReq's WelfareId, because both are field 1 varints. The
    // bytes alone do not say which message they belong to.
    if (RelativeId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(RelativeId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (RelativeId != 0) {
      // One tag byte plus the varint. For example, RelativeId 200 costs 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(RelativeId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ListWelfareReq other) {
    if (other == null) {
      return;
    }
    // Only a non-zero RelativeId replaces the current value.
    if (other.RelativeId != 0) {
      RelativeId = other.RelativeId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0 at the end of the input. Any tag other than 8 is kept as an
    // unknown field.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          RelativeId = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
