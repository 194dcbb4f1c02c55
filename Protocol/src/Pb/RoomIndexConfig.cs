/*
 * Holds a room count and an optional nested IndexTips message, and converts them to and from the
 * protobuf wire format. Parsing goes through the static Parser or MergeFrom(CodedInputStream),
 * which fills the fields by tag and keeps unrecognised fields in _unknownFields. WriteTo and
 * CalculateSize use the same skip-if-default rules, so the size they report matches the bytes
 * written. Cloning, equality, hashing and merging all treat the unknown-field set as part of the
 * message state.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace Pb {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RoomIndexConfig : pb::IMessage<RoomIndexConfig> {
    /// <summary>
    /// Each parse creates a fresh empty instance through this factory and then merges the input
    /// into it.
    /// </summary>
    private static readonly pb::MessageParser<RoomIndexConfig> _parser = new pb::MessageParser<RoomIndexConfig>(() => new RoomIndexConfig());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RoomIndexConfig> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Pb.CommonExtReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RoomIndexConfig() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RoomIndexConfig(RoomIndexConfig other) : this() {
      roomNums_ = other.roomNums_;
      // The nested message and the unknown fields are cloned rather than shared, so later changes
      // to the copy do not reach the source.
      indexTips_ = other.indexTips_ != null ? other.indexTips_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RoomIndexConfig Clone() {
      return new RoomIndexConfig(this);
    }

    /// <summary>Field number for the "RoomNums" field.</summary>
    public const int RoomNumsFieldNumber = 1;
    private int roomNums_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int RoomNums {
      get { return roomNums_; }
      set {
        roomNums_ = value;
      }
    }

    /// <summary>Field number for the "IndexTips" field.</summary>
    public const int IndexTipsFieldNumber = 2;
    private global::Pb.IndexTips indexTips_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Pb.IndexTips IndexTips {
      get { return indexTips_; }
      set {
        indexTips_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RoomIndexConfig);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RoomIndexConfig other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared by value, and IndexTips uses its own Equals; two null values count as
      // equal.
      if (RoomNums != other.RoomNums) return false;
      if (!object.Equals(IndexTips, other.IndexTips)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // A zero count is left out of the hash, the same way WriteTo leaves it out of the output.
      if (RoomNums != 0) hash ^= RoomNums.GetHashCode();
      if (indexTips_ != null) hash ^= IndexTips.GetHashCode();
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
      if (RoomNums != 0) {
        // Each tag is the field number shifted left by three, joined with the wire type: (1<<3)|0
        // gives 8 for a varint.
        output.WriteRawTag(8);
        output.WriteInt32(RoomNums);
      }
      if (indexTips_ != null) {
        // (2<<3)|2 gives 18, meaning length-delimited, so the nested message is written with a
        // length prefix.
        output.WriteRawTag(18);
        output.WriteMessage(IndexTips);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (RoomNums != 0) {
        // A one-byte tag plus the varint length: RoomNums 300 needs two varint bytes, so this adds
        // 3, and any negative value takes ten varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoomNums);
      }
      if (indexTips_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(IndexTips);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RoomIndexConfig other) {
      if (other == null) {
        return;
      }
      // A zero count in other is treated as unset, so it never overwrites a nonzero value here.
      if (other.RoomNums != 0) {
        RoomNums = other.RoomNums;
      }
      if (other.indexTips_ != null) {
        if (indexTips_ == null) {
          IndexTips = new global::Pb.IndexTips();
        }
        // The nested message is merged field by field rather than replaced, so values already set
        // here survive unless other sets them.
        IndexTips.MergeFrom(other.IndexTips);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are kept so that WriteTo can write them out again unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            RoomNums = input.ReadInt32();
            break;
          }
          case 18: {
            // If IndexTips appears more than once, each occurrence merges into the same instance
            // instead of replacing it.
            if (indexTips_ == null) {
              IndexTips = new global::Pb.IndexTips();
            }
            input.ReadMessage(IndexTips);
            break;
          }
        }
      }
    }

  }

}

#endregion Messages
#endregion Designer generated code
