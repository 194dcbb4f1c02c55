/*
 * Serializes and deserializes a protobuf message with one optional nested OnOffStatus field at
 * field number 1, and supports cloning, equality and hashing. WriteTo writes the field only when
 * it is set, then appends any unknown fields kept from parsing, so bytes this type does not
 * understand survive a read and write round trip. CalculateSize follows the same steps as WriteTo,
 * so a caller can size a buffer before writing. Merging from another message or from a stream
 * merges into the existing OnOffStatus instead of replacing it.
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
/// 同屏开关
/// </summary>
public sealed class BroadcastUpdateOnOff : pb::IMessage<BroadcastUpdateOnOff>
{
    /// <summary>
    /// Each parse calls the factory lambda, so every parse starts from a fresh, empty instance.
    /// </summary>
    private static readonly pb::MessageParser<BroadcastUpdateOnOff> _parser = new pb::MessageParser<BroadcastUpdateOnOff>(() => new BroadcastUpdateOnOff());
    /// <summary>
    /// Holds fields read from input whose tags this type does not handle; it stays null until one
    /// is seen.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<BroadcastUpdateOnOff> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 picks this message's descriptor from the file's message list and must match its
      // position there.
      get { return global::Pb.UserExtReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BroadcastUpdateOnOff() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BroadcastUpdateOnOff(BroadcastUpdateOnOff other) : this() {
      // The nested message is cloned, so later edits to the copy do not reach the source.
      onOff_ = other.onOff_ != null ? other.onOff_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public BroadcastUpdateOnOff Clone() {
      return new BroadcastUpdateOnOff(this);
    }

    /// <summary>Field number for the "onOff" field.</summary>
    public const int OnOffFieldNumber = 1;
    private global::Pb.OnOffStatus onOff_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Pb.OnOffStatus OnOff {
      get { return onOff_; }
      set {
        // Stores the reference as given; null marks the field as absent and leaves it out of
        // WriteTo and CalculateSize.
        onOff_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as BroadcastUpdateOnOff);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(BroadcastUpdateOnOff other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(OnOff, other.OnOff)) return false;
      // Unknown fields count toward equality, so two messages with equal OnOff but different
      // leftover bytes are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Starting at 1 and XOR-ing only present parts means an absent field leaves the hash
      // unchanged.
      if (onOff_ != null) hash ^= OnOff.GetHashCode();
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
      if (onOff_ != null) {
        // Tag 10 is field number 1 shifted left three bits, combined with wire type 2
        // (length-delimited): (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteMessage(OnOff);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (onOff_ != null) {
        // The 1 counts the single tag byte; ComputeMessageSize adds the length prefix and the
        // nested body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OnOff);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(BroadcastUpdateOnOff other) {
      if (other == null) {
        return;
      }
      // A field absent in other leaves this message's value untouched instead of clearing it.
      if (other.onOff_ != null) {
        if (onOff_ == null) {
          onOff_ = new global::Pb.OnOffStatus();
        }
        OnOff.MergeFrom(other.OnOff);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If field 1 appears more than once in the stream, each occurrence merges into the
            // same instance.
            if (onOff_ == null) {
              onOff_ = new global::Pb.OnOffStatus();
            }
            input.ReadMessage(onOff_);
            break;
          }
        }
      }
    }

  }

#endregion

}

#endregion Designer generated code
