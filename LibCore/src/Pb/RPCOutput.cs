/*
 * Protocol Buffers message class with six fields: int32 ret (1), bytes rsp (2), a string-to-string
 * map opt (3), and strings desc (4), obj (5) and func (6). WriteTo and CalculateSize must agree
 * field by field, because the computed size is used to size the output. Both skip fields that hold
 * their default value, so zero and empty values are never sent. MergeFrom(CodedInputStream) is the
 * parse path behind Parser. Tags it doesn't recognise are kept in _unknownFields and written back
 * out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {
#region Messages
public sealed class RPCOutput : pb::IMessage<RPCOutput> {
  /// <summary>
  /// Each parse starts from a new, empty instance made by this factory.
  /// </summary>
  private static readonly pb::MessageParser<RPCOutput> _parser = new pb::MessageParser<RPCOutput>(() => new RPCOutput());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<RPCOutput> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 is the second message type in the descriptor that RpcMessageExtReflection builds, so
    // it has to match the declaration order there.
    get { return global::Pb.RpcMessageExtReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RPCOutput() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RPCOutput(RPCOutput other) : this() {
    ret_ = other.ret_;
    rsp_ = other.rsp_;
    // The map is cloned so the copy can change without touching the original. ByteString and
    // string values are immutable and can be shared.
    opt_ = other.opt_.Clone();
    desc_ = other.desc_;
    obj_ = other.obj_;
    func_ = other.func_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public RPCOutput Clone() {
    return new RPCOutput(this);
  }

  /// <summary>Field number for the "ret" field.</summary>
  public const int RetFieldNumber = 1;
  private int ret_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Ret {
    get { return ret_; }
    set {
      ret_ = value;
    }
  }

  /// <summary>Field number for the "rsp" field.</summary>
  public const int RspFieldNumber = 2;
  private pb::ByteString rsp_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString Rsp {
    get { return rsp_; }
    set {
      // Setters reject null with ArgumentNullException, so unset fields hold empty values, never
      // null.
      rsp_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "opt" field.</summary>
  public const int OptFieldNumber = 3;
  private static readonly pbc::MapField<string, string>.Codec _map_opt_codec
      = new pbc::MapField<string, string>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForString(18), 26);
  private readonly pbc::MapField<string, string> opt_ = new pbc::MapField<string, string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::MapField<string, string> Opt {
    get { return opt_; }
  }

  /// <summary>Field number for the "desc" field.</summary>
  public const int DescFieldNumber = 4;
  private string desc_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Desc {
    get { return desc_; }
    set {
      desc_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "obj" field.</summary>
  public const int ObjFieldNumber = 5;
  private string obj_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Obj {
    get { return obj_; }
    set {
      obj_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "func" field.</summary>
  public const int FuncFieldNumber = 6;
  private string func_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Func {
    get { return func_; }
    set {
      func_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as RPCOutput);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(RPCOutput other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Ret != other.Ret) return false;
    // ByteString equality compares contents, not references.
    if (Rsp != other.Rsp) return false;
    if (!Opt.Equals(other.Opt)) return false;
    if (Desc != other.Desc) return false;
    if (Obj != other.Obj) return false;
    if (Func != other.Func) return false;
    // Unknown fields count as well, so two messages with equal known fields but different unknown
    // data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in each field that isn't at its default; the map is always
    // included.
    if (Ret != 0) hash ^= Ret.GetHashCode();
    if (Rsp.Length != 0) hash ^= Rsp.GetHashCode();
    hash ^= Opt.GetHashCode();
    if (Desc.Length != 0) hash ^= Desc.GetHashCode();
    if (Obj.Length != 0) hash ^= Obj.GetHashCode();
    if (Func.Length != 0) hash ^= Func.GetHashCode();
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
    if (Ret != 0) {
      // A tag is the field number shifted left three bits, ORed with the wire type. So 8 = (1 <<
      // 3) | 0 marks a varint, and 18 = (2 << 3) | 2 marks length-delimited bytes.
      output.WriteRawTag(8);
      output.WriteInt32(Ret);
    }
    if (Rsp.Length != 0) {
      output.WriteRawTag(18);
      output.WriteBytes(Rsp);
    }
    // The map writes one tag-26 record per key; an empty map writes nothing.
    opt_.WriteTo(output, _map_opt_codec);
    if (Desc.Length != 0) {
      output.WriteRawTag(34);
      output.WriteString(Desc);
    }
    if (Obj.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(Obj);
    }
    if (Func.Length != 0) {
      output.WriteRawTag(50);
      output.WriteString(Func);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Ret != 0) {
      // The 1 is the tag byte, since every tag here is below 128 and fits in one varint byte. For
      // example, Ret = 300 takes 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ret);
    }
    if (Rsp.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Rsp);
    }
    size += opt_.CalculateSize(_map_opt_codec);
    if (Desc.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Desc);
    }
    if (Obj.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Obj);
    }
    if (Func.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Func);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(RPCOutput other) {
    if (other == null) {
      return;
    }
    // Only non-default values in other overwrite this message, so a merge can't reset a field to 0
    // or empty.
    if (other.Ret != 0) {
      Ret = other.Ret;
    }
    if (other.Rsp.Length != 0) {
      Rsp = other.Rsp;
    }
    // Every entry in other's map is added to this map.
    opt_.Add(other.opt_);
    if (other.Desc.Length != 0) {
      Desc = other.Desc;
    }
    if (other.Obj.Length != 0) {
      Obj = other.Obj;
    }
    if (other.Func.Length != 0) {
      Func = other.Func;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are stored, not dropped. This includes a known field sent with a
          // different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // If a field appears twice, the last value read stays.
          Ret = input.ReadInt32();
          break;
        }
        case 18: {
          Rsp = input.ReadBytes();
          break;
        }
        case 26: {
          // Each tag-26 record carries one entry, so a map arrives as many records.
          opt_.AddEntriesFrom(input, _map_opt_codec);
          break;
        }
        case 34: {
          Desc = input.ReadString();
          break;
        }
        case 42: {
          Obj = input.ReadString();
          break;
        }
        case 50: {
          Func = input.ReadString();
          break;
        }
      }
    }
  }
}
#endregion
}

#endregion Designer generated code
