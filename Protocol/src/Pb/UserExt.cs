/*
 * Defines two protobuf response messages: one holds a pair of unsigned credit amounts and a limit
 * flag, and the other holds a bind-phone flag, a repeated list of BindPhonePlayer entries and two
 * more flags. Each class pairs a static parser and a descriptor, looked up by position in
 * UserExtReflection, with field properties, value equality, hashing and the wire methods. WriteTo
 * emits fields in field-number order, CalculateSize predicts the byte count of that output, and
 * the two MergeFrom overloads fold in another instance or a coded stream. Fields holding zero or
 * false count as unset, so they are neither written, hashed nor merged over existing values.
 * Unrecognized tags are kept in _unknownFields and written back out.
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
  ///可领取额度
  /// </summary>
  public sealed class CanRechargeCreditRes : pb::IMessage<CanRechargeCreditRes> {
    /// <summary>
    /// The shared parser builds each instance through the parameterless constructor and then fills
    /// it via MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<CanRechargeCreditRes> _parser = new pb::MessageParser<CanRechargeCreditRes>(() => new CanRechargeCreditRes());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle; it stays null until
    /// one arrives, so every use either checks for null or goes through UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CanRechargeCreditRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 88 selects this message's entry by its position in the descriptor's list of message
      // types, so it must stay aligned with that list.
      get { return global::Pb.UserExtReflection.Descriptor.MessageTypes[88]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public CanRechargeCreditRes() {
    }

    /// <summary>
    /// Scalars are copied by value and the unknown-field set is cloned, so the copy does not share
    /// that set with the source.
    /// </summary>
    public CanRechargeCreditRes(CanRechargeCreditRes other) : this() {
      dayRemainCredit_ = other.dayRemainCredit_;
      totalRemainCredit_ = other.totalRemainCredit_;
      isLimit_ = other.isLimit_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public CanRechargeCreditRes Clone() {
      return new CanRechargeCreditRes(this);
    }

    /// <summary>Field number for the "dayRemainCredit" field.</summary>
    public const int DayRemainCreditFieldNumber = 1;
    private uint dayRemainCredit_;
    /// <summary>
    ///可领额度
    /// </summary>
    public uint DayRemainCredit {
      get { return dayRemainCredit_; }
      set {
        dayRemainCredit_ = value;
      }
    }

    /// <summary>Field number for the "totalRemainCredit" field.</summary>
    public const int TotalRemainCreditFieldNumber = 2;
    private uint totalRemainCredit_;
    /// <summary>
    ///周期总额度
    /// </summary>
    public uint TotalRemainCredit {
      get { return totalRemainCredit_; }
      set {
        totalRemainCredit_ = value;
      }
    }

    /// <summary>Field number for the "isLimit" field.</summary>
    public const int IsLimitFieldNumber = 3;
    private bool isLimit_;
    /// <summary>
    ///是否进入限制
    /// </summary>
    public bool IsLimit {
      get { return isLimit_; }
      set {
        isLimit_ = value;
      }
    }

    public override bool Equals(object other) {
      // An argument of any other type becomes null through the as cast and so compares unequal.
      return Equals(other as CanRechargeCreditRes);
    }

    public bool Equals(CanRechargeCreditRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (DayRemainCredit != other.DayRemainCredit) return false;
      if (TotalRemainCredit != other.TotalRemainCredit) return false;
      if (IsLimit != other.IsLimit) return false;
      // Unknown fields take part in equality, so two messages with equal known fields still differ
      // if only one carried an unrecognized field.
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so an instance with every field at zero
      // or false and no unknown fields hashes to 1.
      int hash = 1;
      if (DayRemainCredit != 0) hash ^= DayRemainCredit.GetHashCode();
      if (TotalRemainCredit != 0) hash ^= TotalRemainCredit.GetHashCode();
      if (IsLimit != false) hash ^= IsLimit.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is (field number << 3) | wire type; varint fields 1, 2 and 3 give 8, 16 and 24.
      if (DayRemainCredit != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(DayRemainCredit);
      }
      if (TotalRemainCredit != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(TotalRemainCredit);
      }
      if (IsLimit != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsLimit);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (DayRemainCredit != 0) {
        // One byte for the tag plus the varint length of the value; for example, a DayRemainCredit
        // of 300 needs 2 varint bytes, so 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DayRemainCredit);
      }
      if (TotalRemainCredit != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalRemainCredit);
      }
      if (IsLimit != false) {
        // A bool costs a one-byte tag followed by a one-byte varint.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(CanRechargeCreditRes other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge can never reset a field back to zero or false;
      // assign the property directly for that.
      if (other.DayRemainCredit != 0) {
        DayRemainCredit = other.DayRemainCredit;
      }
      if (other.TotalRemainCredit != 0) {
        TotalRemainCredit = other.TotalRemainCredit;
      }
      if (other.IsLimit != false) {
        IsLimit = other.IsLimit;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; a field seen more than once keeps
      // the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below is stored rather than rejected, including a known field
            // number arriving with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            DayRemainCredit = input.ReadUInt32();
            break;
          }
          case 16: {
            TotalRemainCredit = input.ReadUInt32();
            break;
          }
          case 24: {
            IsLimit = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 显示绑定手机的用户信息
  /// </summary>
  public sealed class ShowBindPhoneIdsRes : pb::IMessage<ShowBindPhoneIdsRes> {
    private static readonly pb::MessageParser<ShowBindPhoneIdsRes> _parser = new pb::MessageParser<ShowBindPhoneIdsRes>(() => new ShowBindPhoneIdsRes());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<ShowBindPhoneIdsRes> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::Pb.UserExtReflection.Descriptor.MessageTypes[91]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ShowBindPhoneIdsRes() {
    }

    public ShowBindPhoneIdsRes(ShowBindPhoneIdsRes other) : this() {
      isBindPhone_ = other.isBindPhone_;
      // Cloning gives the copy its own list container, so adding to or removing from either
      // message's list leaves the other untouched.
      list_ = other.list_.Clone();
      changePower_ = other.changePower_;
      isOpen_ = other.isOpen_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ShowBindPhoneIdsRes Clone() {
      return new ShowBindPhoneIdsRes(this);
    }

    /// <summary>Field number for the "isBindPhone" field.</summary>
    public const int IsBindPhoneFieldNumber = 1;
    private bool isBindPhone_;
    /// <summary>
    /// 是否已绑定手机
    /// </summary>
    public bool IsBindPhone {
      get { return isBindPhone_; }
      set {
        isBindPhone_ = value;
      }
    }

    /// <summary>Field number for the "list" field.</summary>
    public const int ListFieldNumber = 2;
    /// <summary>
    /// The codec for field 2 uses tag 18, that is (2 &lt;&lt; 3) | 2 for the length-delimited wire
    /// type, and parses each element with BindPhonePlayer.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Pb.BindPhonePlayer> _repeated_list_codec
        = pb::FieldCodec.ForMessage(18, global::Pb.BindPhonePlayer.Parser);
    /// <summary>
    /// Read-only and never null; callers change the contents through the List property instead of
    /// replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Pb.BindPhonePlayer> list_ = new pbc::RepeatedField<global::Pb.BindPhonePlayer>();
    public pbc::RepeatedField<global::Pb.BindPhonePlayer> List {
      get { return list_; }
    }

    /// <summary>Field number for the "changePower" field.</summary>
    public const int ChangePowerFieldNumber = 3;
    private bool changePower_;
    /// <summary>
    /// 更换手机次数用尽
    /// </summary>
    public bool ChangePower {
      get { return changePower_; }
      set {
        changePower_ = value;
      }
    }

    /// <summary>Field number for the "isOpen" field.</summary>
    public const int IsOpenFieldNumber = 4;
    private bool isOpen_;
    public bool IsOpen {
      get { return isOpen_; }
      set {
        isOpen_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ShowBindPhoneIdsRes);
    }

    public bool Equals(ShowBindPhoneIdsRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsBindPhone != other.IsBindPhone) return false;
      // Compares the lists element by element, so the same entries in a different order make the
      // messages unequal.
      if(!list_.Equals(other.list_)) return false;
      if (ChangePower != other.ChangePower) return false;
      if (IsOpen != other.IsOpen) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (IsBindPhone != false) hash ^= IsBindPhone.GetHashCode();
      // The list is hashed unconditionally, so an empty list still contributes its own hash.
      hash ^= list_.GetHashCode();
      if (ChangePower != false) hash ^= ChangePower.GetHashCode();
      if (IsOpen != false) hash ^= IsOpen.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (IsBindPhone != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsBindPhone);
      }
      // Writes one tagged, length-prefixed entry per element and nothing for an empty list, placed
      // between fields 1 and 3 to keep field-number order.
      list_.WriteTo(output, _repeated_list_codec);
      if (ChangePower != false) {
        output.WriteRawTag(24);
        output.WriteBool(ChangePower);
      }
      if (IsOpen != false) {
        // Field 4 with the varint wire type gives tag 32.
        output.WriteRawTag(32);
        output.WriteBool(IsOpen);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (IsBindPhone != false) {
        size += 1 + 1;
      }
      // Counts the tag, the length prefix and the body of every element.
      size += list_.CalculateSize(_repeated_list_codec);
      if (ChangePower != false) {
        size += 1 + 1;
      }
      if (IsOpen != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(ShowBindPhoneIdsRes other) {
      if (other == null) {
        return;
      }
      if (other.IsBindPhone != false) {
        IsBindPhone = other.IsBindPhone;
      }
      // Appends the other message's entries instead of replacing this list, so merging the same
      // source twice duplicates its entries.
      list_.Add(other.list_);
      if (other.ChangePower != false) {
        ChangePower = other.ChangePower;
      }
      if (other.IsOpen != false) {
        IsOpen = other.IsOpen;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            IsBindPhone = input.ReadBool();
            break;
          }
          case 18: {
            // Each tag-18 occurrence adds to the list, so entries spread across the stream
            // accumulate rather than overwrite one another.
            list_.AddEntriesFrom(input, _repeated_list_codec);
            break;
          }
          case 24: {
            ChangePower = input.ReadBool();
            break;
          }
          case 32: {
            IsOpen = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
