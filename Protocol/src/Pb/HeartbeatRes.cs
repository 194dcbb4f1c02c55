/*
 * Defines a protobuf message with one unsigned field, TimeAt, stored under field number 2, along
 * with the standard Google.Protobuf plumbing for it. A shared MessageParser builds fresh
 * instances. MergeFrom(CodedInputStream) fills an instance from the wire, WriteTo and
 * CalculateSize produce and measure the encoded form, and Clone, Equals and GetHashCode copy and
 * compare by value. Tags the message does not know are kept in _unknownFields and written back
 * out, so fields it cannot read survive a round trip. A TimeAt of 0 is the proto3 default and is
 * never put on the wire.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using gpb = Google.Protobuf;
using pbc = Google.Protobuf.Collections;
using pbr = Google.Protobuf.Reflection;
using scg = System.Collections.Generic;
namespace Pb {

  public sealed class HeartbeatRes : gpb::IMessage<HeartbeatRes> {
    /// <summary>
    /// Every caller shares this parser through Parser; the factory lambda gives each parse a new
    /// empty instance, so parsed messages never share state.
    /// </summary>
    private static readonly gpb::MessageParser<HeartbeatRes> _parser = new gpb::MessageParser<HeartbeatRes>(() => new HeartbeatRes());
    /// <summary>
    /// Holds wire fields that MergeFrom has no case for. It stays null until such a field appears,
    /// which the null checks below rely on.
    /// </summary>
    private gpb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "timeAt" field.</summary>
    public const int TimeAtFieldNumber = 2;
    private uint timeAt_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static gpb::MessageParser<HeartbeatRes> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the message up at position 10 in the file descriptor's message list, so this index
      // must follow the order of messages in that descriptor.
      get { return global::Pb.UserStatusExtReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor gpb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeartbeatRes() {
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeartbeatRes(HeartbeatRes other) : this() {
      timeAt_ = other.timeAt_;
      // Clones the unknown-field set so the copy does not share it with the source message.
      _unknownFields = gpb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HeartbeatRes Clone() {
      return new HeartbeatRes(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint TimeAt {
      get { return timeAt_; }
      set {
        timeAt_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HeartbeatRes);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HeartbeatRes other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TimeAt != other.TimeAt) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A zero value adds nothing, matching WriteTo, so a default message with no unknown fields
      // hashes to 1.
      if (TimeAt != 0) hash ^= TimeAt.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return gpb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(gpb::CodedOutputStream output) {
      if (TimeAt != 0) {
        // Tag 16 is (field 2 << 3) | wire type 0, the varint key for TimeAt.
        output.WriteRawTag(16);
        output.WriteUInt32(TimeAt);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TimeAt != 0) {
        // Adds one byte for the tag plus the varint length; for example, TimeAt = 300 takes two
        // varint bytes, giving a size of 3.
        size += 1 + gpb::CodedOutputStream.ComputeUInt32Size(TimeAt);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HeartbeatRes other) {
      if (other == null) {
        return;
      }
      // Only a non-zero value overwrites, so merging a message whose TimeAt is 0 leaves the
      // current value in place.
      if (other.TimeAt != 0) {
        TimeAt = other.TimeAt;
      }
      _unknownFields = gpb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(gpb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a repeated tag 16
      // overwrites TimeAt with the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 16 is kept in the unknown-field set rather than dropped.
            _unknownFields = gpb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 16: {
            TimeAt = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
