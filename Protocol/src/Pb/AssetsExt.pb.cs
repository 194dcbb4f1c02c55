/*
 * Defines four protobuf message classes for effect data: an empty request, a response holding a
 * map from int keys to EffectConfig entries, a response with a flag, a player id and a list of
 * Effect messages, and a tip describing one effect. Each class reads bytes through
 * MergeFrom(CodedInputStream), which loops over wire tags and routes each one to a field. Each
 * class writes through WriteTo, whose byte count CalculateSize must predict field for field.
 * Scalar and enum fields holding their default are neither written nor merged, so a default value
 * and an absent field look the same on the wire. Tags that no case knows are kept in
 * _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

#region Messages
/// <summary>
/// Has no fields of its own, so every tag read lands in _unknownFields. Equality, hashing, size and
/// output all depend only on that set, and two freshly built instances compare equal with hash 1.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class EffectConfigReq : pb::IMessage<EffectConfigReq> {
  /// <summary>
  /// The parser is shared by all callers. Its factory builds an empty instance that is then filled
  /// through MergeFrom, so parsing always starts from default values.
  /// </summary>
  private static readonly pb::MessageParser<EffectConfigReq> _parser = new pb::MessageParser<EffectConfigReq>(() => new EffectConfigReq());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<EffectConfigReq> Parser { get { return _parser; } }
  /// <summary>
  /// Stays null until a tag without a known case is read or merged, and every method that touches
  /// it checks for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Picks this message by its position in the AssetsExtReflection file descriptor's message
    // list, so the index must follow the order of messages in that descriptor. A wrong index hands
    // reflection and JSON formatting the layout of a different message.
    get { return global::Pb.AssetsExtReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectConfigReq() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectConfigReq(EffectConfigReq other) : this() {
    // Cloning the unknown set keeps the copy independent, so later merges into either instance do
    // not change the other's retained bytes.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectConfigReq Clone() {
    return new EffectConfigReq(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as EffectConfigReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(EffectConfigReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // With no known fields, two instances are equal exactly when their unknown sets are equal, and
    // a null set counts as equal only to another null.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each part, so an instance with nothing unknown hashes to 1.
    int hash = 1;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Renders the message as JSON for logs and debugging; it is not the wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes the retained unknown fields back verbatim, so parsing and then writing this message
    // keeps bytes it could not interpret.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(EffectConfigReq other) {
    if (other == null) {
      return;
    }
    // Appends the other message's unknown fields to this one's; a null argument leaves this
    // instance untouched.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. Every other tag is consumed
    // together with its value, so the stream stays aligned.
    while ((tag = input.ReadTag()) != 0) {
      _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
    }
  }

}

/// <summary>
/// Holds one map field, number 1. The map is exposed only through a getter, so callers edit it in
/// place and cannot replace it.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class EffectConfigRes : pb::IMessage<EffectConfigRes> {
  private static readonly pb::MessageParser<EffectConfigRes> _parser = new pb::MessageParser<EffectConfigRes>(() => new EffectConfigRes());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<EffectConfigRes> Parser { get { return _parser; } }
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Pb.AssetsExtReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectConfigRes() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectConfigRes(EffectConfigRes other) : this() {
    list_ = other.list_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectConfigRes Clone() {
    return new EffectConfigRes(this);
  }

  /// <summary>Field number for the "list" field.</summary>
  public const int ListFieldNumber = 1;
  /// <summary>
  /// Each pair is encoded as a nested message: the key under tag 8 (field 1, varint), the value
  /// under tag 18 (field 2, length-delimited), and the whole entry under tag 10 (1 &lt;&lt; 3 | 2 =
  /// 10).
  /// </summary>
  private static readonly pbc::MapField<int, global::Pb.EffectConfig>.Codec _map_list_codec
      = new pbc::MapField<int, global::Pb.EffectConfig>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Pb.EffectConfig.Parser), 10);
  /// <summary>
  /// Readonly and created with the instance, so List is never null and an empty map writes no
  /// bytes.
  /// </summary>
  private readonly pbc::MapField<int, global::Pb.EffectConfig> list_ = new pbc::MapField<int, global::Pb.EffectConfig>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::MapField<int, global::Pb.EffectConfig> List {
    get { return list_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as EffectConfigRes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(EffectConfigRes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Map equality compares keys and their values, not the order in which they were inserted.
    if (!List.Equals(other.List)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= List.GetHashCode();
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
    // Each pair becomes its own tag-10 record, so a map with three keys writes three records, then
    // any unknown fields.
    list_.WriteTo(output, _map_list_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    // Must count the same records WriteTo emits, since a buffer is sized from this result before
    // writing.
    size += list_.CalculateSize(_map_list_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(EffectConfigRes other) {
    if (other == null) {
      return;
    }
    // Uses MapField.Add, which raises an exception for a key this map already holds instead of
    // replacing its value. Overlapping keys between the two responses therefore do not combine.
    list_.Add(other.list_);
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
        // Each tag-10 record carries a single entry, so a map arrives as many such records. When
        // the same key occurs twice in the input, the later value replaces the earlier one.
        case 10: {
          list_.AddEntriesFrom(input, _map_list_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Carries Flag (field 1), PlayerId (field 2) and a repeated list of Effect messages (field 3).
/// Zero is the default for both scalars and is never put on the wire.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class GetEffectRes : pb::IMessage<GetEffectRes> {
  private static readonly pb::MessageParser<GetEffectRes> _parser = new pb::MessageParser<GetEffectRes>(() => new GetEffectRes());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<GetEffectRes> Parser { get { return _parser; } }
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Pb.AssetsExtReflection.Descriptor.MessageTypes[11]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetEffectRes() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetEffectRes(GetEffectRes other) : this() {
    flag_ = other.flag_;
    playerId_ = other.playerId_;
    // Cloning the list also clones each Effect, so editing elements of the copy does not reach the
    // source. The two scalars are plain value copies.
    effect_ = other.effect_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public GetEffectRes Clone() {
    return new GetEffectRes(this);
  }

  /// <summary>Field number for the "flag" field.</summary>
  public const int FlagFieldNumber = 1;
  private int flag_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Flag {
    get { return flag_; }
    set {
      flag_ = value;
    }
  }

  /// <summary>Field number for the "playerId" field.</summary>
  public const int PlayerIdFieldNumber = 2;
  private long playerId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long PlayerId {
    get { return playerId_; }
    set {
      playerId_ = value;
    }
  }

  /// <summary>Field number for the "effect" field.</summary>
  public const int EffectFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), and each Effect is written as its own
  /// length-prefixed record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Pb.Effect> _repeated_effect_codec
      = pb::FieldCodec.ForMessage(26, global::Pb.Effect.Parser);
  private readonly pbc::RepeatedField<global::Pb.Effect> effect_ = new pbc::RepeatedField<global::Pb.Effect>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::Pb.Effect> Effect {
    get { return effect_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as GetEffectRes);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(GetEffectRes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // List equality requires the same elements in the same order.
    if (Flag != other.Flag) return false;
    if (PlayerId != other.PlayerId) return false;
    if(!effect_.Equals(other.effect_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Zero scalars are skipped, so an instance whose Flag was set to 0 hashes the same as one
    // where Flag was never touched, in step with Equals treating them as equal.
    if (Flag != 0) hash ^= Flag.GetHashCode();
    if (PlayerId != 0L) hash ^= PlayerId.GetHashCode();
    hash ^= effect_.GetHashCode();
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
    // Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint. Because zeros are skipped,
    // an all-default GetEffectRes with no effects writes zero bytes.
    if (Flag != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Flag);
    }
    if (PlayerId != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(PlayerId);
    }
    effect_.WriteTo(output, _repeated_effect_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Flag != 0) {
      // One byte for the tag plus the varint length. Flag 300 takes 2 varint bytes, giving 3,
      // while any negative Flag takes 10 varint bytes, giving 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Flag);
    }
    if (PlayerId != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(PlayerId);
    }
    size += effect_.CalculateSize(_repeated_effect_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(GetEffectRes other) {
    if (other == null) {
      return;
    }
    // Non-default scalars from the other message overwrite these, and a zero there cannot clear a
    // value here. The effect list is appended rather than replaced, so merging 2 effects into 3
    // leaves 5.
    if (other.Flag != 0) {
      Flag = other.Flag;
    }
    if (other.PlayerId != 0L) {
      PlayerId = other.PlayerId;
    }
    effect_.Add(other.effect_);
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
        // A repeated tag for the same scalar is assigned again, so a stream holding Flag twice
        // ends with the second value.
        case 8: {
          Flag = input.ReadInt32();
          break;
        }
        case 16: {
          PlayerId = input.ReadInt64();
          break;
        }
        // Each tag-26 record parses one Effect and appends it, so list order follows the order of
        // records in the input.
        case 26: {
          effect_.AddEntriesFrom(input, _repeated_effect_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Describes one effect tip through eight fields. Strings default to empty and numbers to 0, and
/// each field is hashed only when it differs from its default, so an untouched instance hashes like
/// any instance equal to it.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class EffectTips : pb::IMessage<EffectTips> {
  private static readonly pb::MessageParser<EffectTips> _parser = new pb::MessageParser<EffectTips>(() => new EffectTips());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<EffectTips> Parser { get { return _parser; } }
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Pb.AssetsExtReflection.Descriptor.MessageTypes[12]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectTips() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectTips(EffectTips other) : this() {
    effectId_ = other.effectId_;
    effectName_ = other.effectName_;
    tipType_ = other.tipType_;
    timeout_ = other.timeout_.Clone();
    timeoutSecond_ = other.timeoutSecond_;
    type_ = other.type_;
    timeType_ = other.timeType_;
    msg_ = other.msg_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EffectTips Clone() {
    return new EffectTips(this);
  }

  /// <summary>Field number for the "effectId" field.</summary>
  public const int EffectIdFieldNumber = 1;
  private int effectId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int EffectId {
    get { return effectId_; }
    set {
      effectId_ = value;
    }
  }

  /// <summary>Field number for the "effectName" field.</summary>
  public const int EffectNameFieldNumber = 2;
  /// <summary>
  /// Starts as empty rather than null, and the setter refuses null, so the Length checks in the
  /// hash, write, size and merge steps never meet a null.
  /// </summary>
  private string effectName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string EffectName {
    get { return effectName_; }
    set {
      // CheckNotNull throws ArgumentNullException for null; to clear the field, assign an empty
      // string.
      effectName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "tipType" field.</summary>
  public const int TipTypeFieldNumber = 3;
  /// <summary>
  /// Initialised to the same member that the write and size steps skip, so a fresh instance writes
  /// nothing for this field.
  /// </summary>
  private global::Pb.EffectTipsType tipType_ = global::Pb.EffectTipsType.Gain;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Pb.EffectTipsType TipType {
    get { return tipType_; }
    set {
      tipType_ = value;
    }
  }

  /// <summary>Field number for the "timeout" field.</summary>
  public const int TimeoutFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 with wire type 2, so the list is written packed: one tag, a byte-length
  /// prefix, then the varints back to back. For example, [1, 2] becomes 34, 2, 1, 2 (four bytes),
  /// and an empty list writes nothing.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_timeout_codec
      = pb::FieldCodec.ForInt32(34);
  private readonly pbc::RepeatedField<int> timeout_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<int> Timeout {
    get { return timeout_; }
  }

  /// <summary>Field number for the "timeoutSecond" field.</summary>
  public const int TimeoutSecondFieldNumber = 5;
  private int timeoutSecond_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int TimeoutSecond {
    get { return timeoutSecond_; }
    set {
      timeoutSecond_ = value;
    }
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 6;
  private global::Pb.EffectType type_ = global::Pb.EffectType.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Pb.EffectType Type {
    get { return type_; }
    set {
      type_ = value;
    }
  }

  /// <summary>Field number for the "timeType" field.</summary>
  public const int TimeTypeFieldNumber = 7;
  private global::Pb.EffectTimeType timeType_ = global::Pb.EffectTimeType.Awary;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Pb.EffectTimeType TimeType {
    get { return timeType_; }
    set {
      timeType_ = value;
    }
  }

  /// <summary>Field number for the "msg" field.</summary>
  public const int MsgFieldNumber = 8;
  private string msg_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Msg {
    get { return msg_; }
    set {
      msg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as EffectTips);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(EffectTips other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (EffectId != other.EffectId) return false;
    if (EffectName != other.EffectName) return false;
    if (TipType != other.TipType) return false;
    // Order matters here: [5, 10] and [10, 5] are unequal.
    if(!timeout_.Equals(other.timeout_)) return false;
    if (TimeoutSecond != other.TimeoutSecond) return false;
    if (Type != other.Type) return false;
    if (TimeType != other.TimeType) return false;
    if (Msg != other.Msg) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (EffectId != 0) hash ^= EffectId.GetHashCode();
    if (EffectName.Length != 0) hash ^= EffectName.GetHashCode();
    if (TipType != global::Pb.EffectTipsType.Gain) hash ^= TipType.GetHashCode();
    hash ^= timeout_.GetHashCode();
    if (TimeoutSecond != 0) hash ^= TimeoutSecond.GetHashCode();
    if (Type != global::Pb.EffectType.None) hash ^= Type.GetHashCode();
    if (TimeType != global::Pb.EffectTimeType.Awary) hash ^= TimeType.GetHashCode();
    if (Msg.Length != 0) hash ^= Msg.GetHashCode();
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
    if (EffectId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(EffectId);
    }
    if (EffectName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(EffectName);
    }
    if (TipType != global::Pb.EffectTipsType.Gain) {
      output.WriteRawTag(24);
      output.WriteEnum((int) TipType);
    }
    // Placed between TipType and TimeoutSecond so the output stays in field-number order from 1 to
    // 8.
    timeout_.WriteTo(output, _repeated_timeout_codec);
    if (TimeoutSecond != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(TimeoutSecond);
    }
    if (Type != global::Pb.EffectType.None) {
      output.WriteRawTag(48);
      output.WriteEnum((int) Type);
    }
    if (TimeType != global::Pb.EffectTimeType.Awary) {
      output.WriteRawTag(56);
      output.WriteEnum((int) TimeType);
    }
    if (Msg.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(Msg);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (EffectId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EffectId);
    }
    if (EffectName.Length != 0) {
      // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix. For "ab"
      // that is 1 + 2 = 3, plus one tag byte, so 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(EffectName);
    }
    if (TipType != global::Pb.EffectTipsType.Gain) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TipType);
    }
    size += timeout_.CalculateSize(_repeated_timeout_codec);
    if (TimeoutSecond != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeoutSecond);
    }
    if (Type != global::Pb.EffectType.None) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
    }
    if (TimeType != global::Pb.EffectTimeType.Awary) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TimeType);
    }
    if (Msg.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Msg);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(EffectTips other) {
    if (other == null) {
      return;
    }
    if (other.EffectId != 0) {
      EffectId = other.EffectId;
    }
    if (other.EffectName.Length != 0) {
      EffectName = other.EffectName;
    }
    // Gain, None and Awary are the values treated as unset, both when writing and when
    // merging.
    if (other.TipType != global::Pb.EffectTipsType.Gain) {
      TipType = other.TipType;
    }
    // Timeouts are appended rather than replaced, unlike every scalar field in this method.
    timeout_.Add(other.timeout_);
    if (other.TimeoutSecond != 0) {
      TimeoutSecond = other.TimeoutSecond;
    }
    if (other.Type != global::Pb.EffectType.None) {
      Type = other.Type;
    }
    if (other.TimeType != global::Pb.EffectTimeType.Awary) {
      TimeType = other.TimeType;
    }
    if (other.Msg.Length != 0) {
      Msg = other.Msg;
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
        case 8: {
          EffectId = input.ReadInt32();
          break;
        }
        case 18: {
          EffectName = input.ReadString();
          break;
        }
        case 24: {
          // Stores the cast value straight into the backing field. Any int from the wire is kept,
          // including numbers with no named member, and is written back unchanged by WriteTo.
          tipType_ = (global::Pb.EffectTipsType) input.ReadEnum();
          break;
        }
        // Accepts both wire forms of field 4: tag 34 (packed, wire type 2) and tag 32 (one varint
        // per tag, wire type 0). AddEntriesFrom checks the tag to pick the form, so senders using
        // either style fill the same list.
        case 34:
        case 32: {
          timeout_.AddEntriesFrom(input, _repeated_timeout_codec);
          break;
        }
        case 40: {
          TimeoutSecond = input.ReadInt32();
          break;
        }
        case 48: {
          type_ = (global::Pb.EffectType) input.ReadEnum();
          break;
        }
        case 56: {
          timeType_ = (global::Pb.EffectTimeType) input.ReadEnum();
          break;
        }
        case 66: {
          Msg = input.ReadString();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
