/*
 * Holds four numeric balances as a protobuf message and converts them to and from the wire format.
 * Every field defaults to zero, and zero values are left out when writing, so CalculateSize and
 * WriteTo must skip exactly the same fields to agree on length. Reading loops over tags,
 * overwrites the matching fields, and keeps any unrecognised field in _unknownFields so it is
 * written back unchanged. The message descriptor comes from slot 1 of
 * AssetsExtReflection.Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>资产信息</summary>
  public sealed class AssetsMoney : pb::IMessage<AssetsMoney> {
    /// <summary>
    /// Parser creates a fresh instance through this factory and merges input into it, so parsing
    /// always starts from all-zero fields.
    /// </summary>
    private static readonly pb::MessageParser<AssetsMoney> _parser = new pb::MessageParser<AssetsMoney>(() => new AssetsMoney());
    /// <summary>
    /// Fields whose tags this class does not handle; stays null until one is read or merged, which
    /// is why every use checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AssetsMoney> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position in the file's message list and must agree with its
      // position in the reflection array of AssetsExtReflection.
      get { return global::Pb.AssetsExtReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AssetsMoney() {
    }

    /// <summary>
    /// Copy constructor behind Clone: the four value fields are copied directly, and the
    /// unknown-field set is cloned so the copy and other do not share it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AssetsMoney(AssetsMoney other) : this() {
      gold_ = other.gold_;
      silver_ = other.silver_;
      giftTicket_ = other.giftTicket_;
      charge_ = other.charge_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AssetsMoney Clone() {
      return new AssetsMoney(this);
    }

    /// <summary>金币</summary>
    public const int GoldFieldNumber = 1;
    private int gold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Gold {
      get { return gold_; }
      set {
        gold_ = value;
      }
    }

    /// <summary>银币</summary>
    public const int SilverFieldNumber = 2;
    private uint silver_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Silver {
      get { return silver_; }
      set {
        silver_ = value;
      }
    }

    /// <summary>礼券</summary>
    public const int GiftTicketFieldNumber = 3;
    private uint giftTicket_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint GiftTicket {
      get { return giftTicket_; }
      set {
        giftTicket_ = value;
      }
    }

    /// <summary>充值发财金（充值托管）</summary>
    public const int ChargeFieldNumber = 4;
    private uint charge_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Charge {
      get { return charge_; }
      set {
        charge_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AssetsMoney);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AssetsMoney other) {
      // A null argument is never equal, and neither is a non-AssetsMoney object, because the as
      // cast in Equals(object) turns it into null.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Gold != other.Gold) return false;
      if (Silver != other.Silver) return false;
      if (GiftTicket != other.GiftTicket) return false;
      if (Charge != other.Charge) return false;
      // Unknown fields take part in equality, so two messages with equal balances but different
      // unrecognised data compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only nonzero fields, mirroring the default-omitting rule; for
      // example, Gold = 5 with everything else zero gives 1 ^ 5 = 4, since an int hashes to
      // itself.
      int hash = 1;
      if (Gold != 0) hash ^= Gold.GetHashCode();
      if (Silver != 0) hash ^= Silver.GetHashCode();
      if (GiftTicket != 0) hash ^= GiftTicket.GetHashCode();
      if (Charge != 0) hash ^= Charge.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Gold != 0) {
        // A raw tag is the field number shifted left three bits plus wire type 0 (varint): 1<<3 =
        // 8 for Gold, and 16, 24 and 32 for the others. These values must match the case labels in
        // MergeFrom.
        output.WriteRawTag(8);
        output.WriteInt32(Gold);
      }
      if (Silver != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Silver);
      }
      if (GiftTicket != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(GiftTicket);
      }
      if (Charge != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Charge);
      }
      // Unknown fields are appended after the known ones, so unrecognised data survives a read and
      // write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Gold != 0) {
        // Each present field costs one tag byte, because every tag here is below 128, plus its
        // varint length. For example, Gold = 300 needs 2 value bytes, so 3 in total, while a
        // negative Gold is sign-extended to 10 value bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Gold);
      }
      if (Silver != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Silver);
      }
      if (GiftTicket != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GiftTicket);
      }
      if (Charge != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Charge);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AssetsMoney other) {
      // Merging null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only nonzero values overwrite, so a zero in other cannot clear a balance here; for
      // example, merging Gold = 0 into Gold = 7 keeps 7.
      if (other.Gold != 0) {
        Gold = other.Gold;
      }
      if (other.Silver != 0) {
        Silver = other.Silver;
      }
      if (other.GiftTicket != 0) {
        GiftTicket = other.GiftTicket;
      }
      if (other.Charge != 0) {
        Charge = other.Charge;
      }
      // Combines both unknown-field sets, keeping this message's entries and adding those of
      // other.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field that repeats
      // overwrites its earlier value, so the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not handled below is stored rather than dropped, including a known field
            // number sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Matches the tag WriteTo emits for Gold; ReadInt32 here and ReadUInt32 in the other
          // cases follow the declared property types.
          case 8: {
            Gold = input.ReadInt32();
            break;
          }
          case 16: {
            Silver = input.ReadUInt32();
            break;
          }
          case 24: {
            GiftTicket = input.ReadUInt32();
            break;
          }
          case 32: {
            Charge = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
