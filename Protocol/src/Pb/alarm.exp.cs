/*
 * Builds the protobuf reflection descriptor for two messages, AlarmHelloReq and AlarmHelloRes,
 * once in a static constructor from embedded serialized bytes, linking each message to its class,
 * parser and field property; callers read the result through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  public static class AlarmExtReflection {

    /// <summary>
    /// Set only by the static constructor, which C# runs before Descriptor is first read, so the
    /// getter never sees it unbuilt.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static AlarmExtReflection() {
      // The serialized file descriptor is embedded as Base64 text and decoded into bytes here
      // before parsing.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJwYi9hbGFybS5leHQucHJvdG8SAnBiIh0KDUFsYXJtSGVsbG9SZXESDAoE",
            "bmFtZRgBIAEoCSIeCg1BbGFybUhlbGxvUmVzEg0KBWdyZWV0GAEgASgJMkEK",
            "C0FsYXJtRXh0T2JqEjIKCkFsYXJtSGVsbG8SES5wYi5BbGFybUhlbGxvUmVx",
            "GhEucGIuQWxhcm1IZWxsb1Jlc0IGogIDUEIzYgZwcm90bzM="));
      // The empty array passes no dependency descriptors; each type entry pairs a message class
      // with its parser and the property backing its single field.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AlarmHelloReq), global::Pb.AlarmHelloReq.Parser, new[]{ "Name" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AlarmHelloRes), global::Pb.AlarmHelloRes.Parser, new[]{ "Greet" }, null, null, null)
          }));
    }

  }
}

#endregion Designer generated code
