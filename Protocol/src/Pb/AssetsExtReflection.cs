/*
 * Builds the protobuf file descriptor for this protocol file and exposes it to the message classes
 * that belong to it. The static constructor decodes the embedded base64 bytes and links them to
 * the CommonExtReflection descriptor they depend on. It also binds each described message and the
 * AssetsCmdId enum to its CLR type and parser. Message classes such as AssetsMoney then take their
 * own descriptor from Descriptor.MessageTypes by position.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>Holder for reflection information generated from pb/assets.ext.proto</summary>
  public static class AssetsExtReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which the CLR runs before the first access to
    /// Descriptor, so readers never see it unset; if construction throws, every later access throws
    /// TypeInitializationException instead.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Shared reflection entry point: message classes index into its MessageTypes list, so the
    /// order of the GeneratedClrTypeInfo array below must follow the order of messages in the
    /// encoded descriptor; AssetsMoney relies on slot 1.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// The CLR runs this at most once per application domain, so the decoding and type binding
    /// below happen a single time.
    /// </summary>
    static AssetsExtReflection() {
      // FromGeneratedCode parses the decoded bytes, resolves referenced types through the
      // dependency array, and so touches CommonExtReflection.Descriptor first. It then pairs each
      // GeneratedClrTypeInfo with a message in declaration order. The leading Type array registers
      // the enum AssetsCmdId. In each entry, the string array names the properties matched to
      // fields in order, and null marks a message with no fields. The last argument covers nested
      // types, here one null slot in EffectConfigRes for a nested type that has no class of its
      // own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(
        System.Convert.FromBase64String(string.Concat(
            "ChNwYi9hc3NldHMuZXh0LnByb3RvEgJwYhoTcGIvY29tbW9uLmV4dC5wcm90",
            "byIQCg5Bc3NldHNNb25leVJlcSJQCgtBc3NldHNNb25leRIMCgRnb2xkGAEg",
            "ASgFEg4KBnNpbHZlchgCIAEoDRITCgtnaWZ0X3RpY2tldBgDIAEoDRIOCgZj",
            "aGFyZ2UYBCABKA0iJwoJQXNzZXRzQmFnEhoKBWl0ZW1zGAEgAygLMgsucGIu",
            "QmFnSXRlbSI+Cg5Bc3NldHNNb25leVJlcxIMCgRmbGFnGAEgASgNEh4KBW1v",
            "bmV5GAIgASgLMg8ucGIuQXNzZXRzTW9uZXkiDgoMQXNzZXRzQmFnUmVxIjgK",
            "DEFzc2V0c0JhZ1JlcxIMCgRmbGFnGAEgASgNEhoKBWl0ZW1zGAIgAygLMgsu",
            "cGIuQmFnSXRlbSI/Cg5CY1BsYXllckVmZmVjdBIRCglwbGF5ZXJfaWQYASAB",
            "KAMSGgoGZWZmZWN0GAIgAygLMgoucGIuRWZmZWN0Ij0KDEJjUm9vbUVmZmVj",
            "dBIRCglwbGF5ZXJfaWQYASABKAMSGgoGZWZmZWN0GAIgAygLMgoucGIuRWZm",
            "ZWN0IhEKD0VmZmVjdENvbmZpZ1JlcSJ9Cg9FZmZlY3RDb25maWdSZXMSKwoE",
            "bGlzdBgBIAMoCzIdLnBiLkVmZmVjdENvbmZpZ1Jlcy5MaXN0RW50cnkaPQoJ",
            "TGlzdEVudHJ5EgsKA2tleRgBIAEoBRIfCgV2YWx1ZRgCIAEoCzIQLnBiLkVm",
            "ZmVjdENvbmZpZzoCOAEiIQoMR2V0RWZmZWN0UmVxEhEKCXBsYXllcl9pZBgB",
            "IAEoAyJLCgxHZXRFZmZlY3RSZXMSDAoEZmxhZxgBIAEoBRIRCglwbGF5ZXJf",
            "aWQYAiABKAMSGgoGZWZmZWN0GAMgAygLMgoucGIuRWZmZWN0ItUBCgpFZmZl",
            "Y3RUaXBzEhEKCWVmZmVjdF9pZBgBIAEoBRITCgtlZmZlY3RfbmFtZRgCIAEo",
            "CRIkCgh0aXBfdHlwZRgDIAEoDjISLnBiLkVmZmVjdFRpcHNUeXBlEg8KB3Rp",
            "bWVvdXQYBCADKAUSFgoOdGltZW91dF9zZWNvbmQYBSABKAUSHAoEdHlwZRgG",
            "IAEoDjIOLnBiLkVmZmVjdFR5cGUSJQoJdGltZV90eXBlGAcgASgOMhIucGIu",
            "RWZmZWN0VGltZVR5cGUSCwoDbXNnGAggASgJKpYBCgtBc3NldHNDbWRJZBIP",
            "CgtBc3NldHNOb25lMRAAEhYKEEFzc2V0c01vbmV5Q21kSWQQxagSEhQKDkFz",
            "c2V0c0JhZ0NtZElkEMaoEhIYChJBc3NldHNFZmZlY3RQbGF5ZXIQx6gSEhYK",
            "EEFzc2V0c0VmZmVjdFJvb20QyKgSEhYKEEFzc2V0c0VmZmVjdFRpcHMQyagS",
            "MtwBCgxBc3NldHNFeHRPYmoSMgoIR2V0TW9uZXkSEi5wYi5Bc3NldHNNb25l",
            "eVJlcRoSLnBiLkFzc2V0c01vbmV5UmVzEiwKBkdldEJhZxIQLnBiLkFzc2V0",
            "c0JhZ1JlcRoQLnBiLkFzc2V0c0JhZ1JlcxIvCglHZXRFZmZlY3QSEC5wYi5H",
            "ZXRFZmZlY3RSZXEaEC5wYi5HZXRFZmZlY3RSZXMSOQoNR2V0RWZmZWN0Q29u",
            "ZhITLnBiLkVmZmVjdENvbmZpZ1JlcRoTLnBiLkVmZmVjdENvbmZpZ1Jlc0IG",
            "ogIDUEIzYgZwcm90bzM=")),
        new pbr::FileDescriptor[] { global::Pb.CommonExtReflection.Descriptor, }, new pbr::GeneratedClrTypeInfo(new System.Type[] {typeof(global::Pb.AssetsCmdId), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AssetsMoneyReq), global::Pb.AssetsMoneyReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AssetsMoney), global::Pb.AssetsMoney.Parser, new[]{ "Gold", "Silver", "GiftTicket", "Charge" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AssetsBag), global::Pb.AssetsBag.Parser, new[]{ "Items" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AssetsMoneyRes), global::Pb.AssetsMoneyRes.Parser, new[]{ "Flag", "Money" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AssetsBagReq), global::Pb.AssetsBagReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AssetsBagRes), global::Pb.AssetsBagRes.Parser, new[]{ "Flag", "Items" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BcPlayerEffect), global::Pb.BcPlayerEffect.Parser, new[]{ "PlayerId", "Effect" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BcRoomEffect), global::Pb.BcRoomEffect.Parser, new[]{ "PlayerId", "Effect" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.EffectConfigReq), global::Pb.EffectConfigReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.EffectConfigRes), global::Pb.EffectConfigRes.Parser, new[]{ "List" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetEffectReq), global::Pb.GetEffectReq.Parser, new[]{ "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetEffectRes), global::Pb.GetEffectRes.Parser, new[]{ "Flag", "PlayerId", "Effect" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.EffectTips), global::Pb.EffectTips.Parser, new[]{ "EffectId", "EffectName", "TipType", "Timeout", "TimeoutSecond", "Type", "TimeType", "Msg" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
