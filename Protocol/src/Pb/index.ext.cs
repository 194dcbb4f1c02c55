#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>
  /// Holder for reflection information generated from pb/index.ext.proto
  /// </summary>
  public static class IndexExtReflection {
    #region Descriptor
    /// <summary>File descriptor for pb/index.ext.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field unchanged. Reading this property is what triggers the static
      // constructor, so the field is already filled on the first call. If construction failed,
      // every access throws TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor and never changed afterwards, so every caller shares
    /// the same FileDescriptor instance for the life of the process.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The C# runtime runs this static constructor exactly once, before the first access to any
    /// static member, and it blocks other threads until it finishes, so no locking is needed. If
    /// any step here throws, for example a FormatException from bad Base64 or an error from the
    /// descriptor build, the class stays unusable for the rest of the process. Any message type
    /// that asks this class for its descriptor would then fail the same way.
    /// </summary>
    static IndexExtReflection() {
      // The Base64 text is split into many string literals that string.Concat joins back into one
      // value before decoding. Splitting the text changes nothing in the result; only the joined
      // text must stay exact. Editing or reordering any chunk by hand corrupts the serialized
      // descriptor, and the descriptor build below will then fail. The bytes must be regenerated
      // from the schema rather than patched.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJwYi9pbmRleC5leHQucHJvdG8SAnBiGhNwYi9jb21tb24uZXh0LnByb3Rv",
            "GhFwYi9wbGF5LmV4dC5wcm90byIQCg5HZXRJbmRleFRhYlJlcSIeCg5HZXRJ",
            "bmRleFRhYlJlcxIMCgR0YWJzGAEgAygJIhUKE0dldEhvdFNlYXJjaFdvcmRS",
            "ZXEiLgoTR2V0SG90U2VhcmNoV29yZFJlcxIXCg9ob3Rfc2VhcmNoX3dvcmQY",
            "ASADKAkihgEKClRhYkxpc3RSZXESGQoDdGFiGAEgASgOMgwucGIuSW5kZXhU",
            "YWISEAoIcG9zaXRpb24YAiABKAUSEAoIa2V5X3dvcmQYAyABKAkSCwoDc2V4",
            "GAQgASgFEgwKBHBhZ2UYBSABKAUSEQoJcGFnZV9zaXplGAYgASgFEgsKA21p",
            "ZBgHIAEoESKNAQoKVGFiTGlzdFJlcxIcCgRsaXN0GAEgAygLMg4ucGIuSW5k",
            "ZXhFbnRyeRILCgNtaWQYAiABKBESDAoEbmFtZRgDIAEoCRIMCgRwYWdlGAQg",
            "ASgREhAKCHBvc2l0aW9uGAUgASgFEhkKA3RhYhgGIAEoDjIMLnBiLkluZGV4",
            "VGFiEgsKA3NleBgHIAEoBSIlCglSZWNvbW1lbmQSCwoDbWlkGAEgASgREgsK",
            "A3NleBgCIAEoESJNCg1Vc2VyRGVmaW5lUmVxEhkKA3RhYhgBIAEoDjIMLnBi",
            "LkluZGV4VGFiEiEKCnJlY29tbWVuZHMYAiADKAsyDS5wYi5SZWNvbW1lbmQi",
            "NQoNVXNlckRlZmluZVJlcxIkCgt1c2VyX2RlZmluZRgBIAMoCzIPLnBiLlVz",
            "ZXJEZWZpbmVkIlMKC1VzZXJEZWZpbmVkEgsKA21pZBgBIAEoERIMCgRuYW1l",
            "GAIgASgJEhwKBGxpc3QYAyADKAsyDi5wYi5JbmRleEVudHJ5EgsKA3NleBgE",
            "IAEoESI0ChFHZXRBcHBBZENvbmZpZ1JlcRIPCgd2ZXJzaW9uGAEgASgJEg4K",
            "BnN5c3RlbRgCIAEoCSJeChFHZXRBcHBBZENvbmZpZ1JlcxIMCgRuYW1lGAEg",
            "ASgJEhAKCGR1cmF0aW9uGAIgASgREgsKA3VybBgDIAEoCRINCgVpbWFnZRgE",
            "IAEoCRINCgV0aXRsZRgFIAEoCSIiCg5JbmRleEJhbm5lclJlcRIQCghsYW5n",
            "dWFnZRgBIAEoBSKnAQoLSW5kZXhCYW5uZXISDAoEbmFtZRgBIAEoCRISCgpi",
            "YW5uZXJfdXJsGAIgASgJEhEKCXRyYW5fdHlwZRgDIAEoBRIQCgh0cmFuX3Vy",
            "bBgEIAEoCRISCgpzaGFyZV90eXBlGAUgASgFEhMKC3NoYXJlX3RpdGxlGAYg",
            "ASgJEhUKDXNoYXJlX2NvbnRlbnQYByABKAkSEQoJc2hhcmVfaW1nGAggASgJ",
            "Ik8KDkluZGV4QmFubmVyUmVzEgwKBGZsYWcYASABKAUSEAoIbGFuZ3VhZ2UY",
            "AiABKAUSHQoEbGlzdBgDIAMoCzIPLnBiLkluZGV4QmFubmVyIlIKDUNsaWNr",
            "Q291bnRSZXESIQoKY2xpY2tfdHlwZRgBIAEoDjINLnBiLkNsaWNrVHlwZRIR",
            "CglkZXZpY2VfaWQYAiABKAkSCwoDbWlkGAMgASgRIg8KDUNsaWNrQ291bnRS",
            "ZXMiKwoNU2VhcmNoUm9vbVJlcRIMCgRuYW1lGAEgASgJEgwKBHBhZ2UYAiAB",
            "KBEiLQoNU2VhcmNoUm9vbVJlcxIcCgRsaXN0GAEgAygLMg4ucGIuSW5kZXhF",
            "bnRyeSJGCgpTZWFyY2hSb29tEgwKBG5hbWUYASABKAkSDAoEcGFnZRgCIAEo",
            "ERIcCgRsaXN0GAMgAygLMg4ucGIuSW5kZXhFbnRyeSISChBDaGVja01haW50",
            "YWluUmVxIhIKEENoZWNrTWFpbnRhaW5SZXMiFAoSR2V0QWN0aXZpdHlSb29t",
            "UmVxIjwKEkdldEFjdGl2aXR5Um9vbVJlcxIPCgdyb29tX2lkGAEgAygDEhUK",
            "DWNoYXRfaW50ZXJ2YWwYAiABKAUiPQoVQnJvYWRjYXN0QWN0aXZpdHlSb29t",
            "EiQKBGluZm8YASABKAsyFi5wYi5HZXRBY3Rpdml0eVJvb21SZXMiOgoKUmFu",
            "a0RldGFpbBIWCgRyYW5rGAEgAygLMggucGIuUmFuaxIUCgJteRgCIAEoCzII",
            "LnBiLlJhbmsiOwoKR2V0UmFua1JlcRIaCgR0eXBlGAEgASgOMgwucGIuUmFu",
            "a1R5cGUSEQoJcGxheWVyX2lkGAIgASgSIngKCkdldFJhbmtSZXMSEAoIUmFu",
            "a1R5cGUYASABKBESGwoDZGF5GAIgASgLMg4ucGIuUmFua0RldGFpbBIcCgR3",
            "ZWVrGAMgASgLMg4ucGIuUmFua0RldGFpbBIdCgV0b3RhbBgEIAEoCzIOLnBi",
            "LlJhbmtEZXRhaWwiNAoOR2V0R2lmdFJhbmtSZXESDwoHZ2lmdF9pZBgBIAEo",
            "EhIRCglwbGF5ZXJfaWQYAiABKBIiMwoOR2V0R2lmdFJhbmtSZXMSIQoJZ2lm",
            "dF9yYW5rGAEgASgLMg4ucGIuUmFua0RldGFpbCJACgxMb2FkQ2xpY2tSZXAS",
            "HwoEdHlwZRgBIAEoDjIRLnBiLkxvYWRDbGlja1R5cGUSDwoHaXNfbG9hZBgC",
            "IAEoCCIOCgxMb2FkQ2xpY2tSZXMiJQoQR2V0WW91bmdNb2RlbFJlcRIRCglw",
            "bGF5ZXJfaWQYASABKBIiIgoNWW91bmdNb2RlbFJlcRIRCglwbGF5ZXJfaWQY",
            "ASABKBIiiwEKCllvdW5nTW9kZWwSCwoDbXNnGAEgASgJEg4KBmlzX3B3ZBgC",
            "IAEoCBIPCgdpc19vcGVuGAMgASgIEhMKC29ubGluZV90aW1lGAQgASgFEhQK",
            "DGRheV9tYXhfdGltZRgFIAEoBRISCgpzdGFydF90aW1lGAYgASgJEhAKCGVu",
            "ZF90aW1lGAcgASgJIi4KDVlvdW5nTW9kZWxSZXMSHQoFbW9kZWwYASABKAsy",
            "Di5wYi5Zb3VuZ01vZGVsIloKEFlvdW5nTW9kZWxQd2RSZXESIwoEdHlwZRgB",
            "IAEoDjIVLnBiLllvdW5nTW9kZWxQd2RUeXBlEgsKA3B3ZBgCIAEoCRIUCgxv",
            "cmlnaW5hbF9wd2QYAyABKAkiNwoQWW91bmdNb2RlbFB3ZFJlcxIjCgR0eXBl",
            "GAEgASgOMhUucGIuWW91bmdNb2RlbFB3ZFR5cGUiSQoSWW91bmdNb2RlbFBo",
            "b25lUmVxEiUKBHR5cGUYASABKA4yFy5wYi5Zb3VuZ01vZGVsUGhvbmVUeXBl",
            "EgwKBGNvZGUYAiABKAkiSgoSWW91bmdNb2RlbFBob25lUmVzEiUKBHR5cGUY",
            "ASABKA4yFy5wYi5Zb3VuZ01vZGVsUGhvbmVUeXBlEg0KBXBob25lGAIgASgJ",
            "Kh0KCEluZGV4RXJyEhEKDUVyckluZGV4X1pFUk8QACpfCgpJbmRleENtZElk",
            "EhAKDElDX0luZGV4WmVybxAAEhUKD0lDX0FjdGl2aXR5Um9vbRD5sQwSEwoN",
            "SUNfU2VhcmNoUm9vbRD6sQwSEwoNSUNfWW91bmdNb2RlbBD7sQwqxgEKCElu",
            "ZGV4VGFiEgwKCFRBQl9ab3JlEAASCwoHVEFCX05ldxABEgsKB1RBQl9Ib3QQ",
            "AhIRCg1UQUJfUmVjb21tZW5kEAMSDwoLVEFCX0tleVdvcmQQBBIMCghUQUJf",
            "Q2FsbBAFEhEKDVRBQl9TdXBwZXJNYW4QBhIPCgtUQUJfTW9yZUhvdBAHEhIK",
            "DlRBQl9Vc2VyRGVmaW5lEAgSEgoOVEFCX1RKX0tleVdvcmQQCRIUChBUQUJf",
            "UmVjb21tZW5kX1YyEAoqZAoJQ2xpY2tUeXBlEhYKEkNMSUNLX0JST0FEX0ZS",
            "SUVORBAAEhMKD0NMSUNLX1JFQ09NTUVORBABEhIKDkNMSUNLX1BFUlNPTkFM",
            "EAISFgoSQ2xJQ0tfUkVDT01NRU5EX1YyEAMq3gEKEVlvdW5nTW9kZWxQd2RU",
            "eXBlEhoKFllvdW5nTW9kZWxQd2RUeXBlX1plcm8QABIZChVZb3VuZ01vZGVs",
            "UHdkVHlwZV9TZXQQARIaChZZb3VuZ01vZGVsUHdkVHlwZV9PcGVuEAISHAoY",
            "WW91bmdNb2RlbFB3ZFR5cGVfQ2xvc2VkEAMSHAoYWW91bmdNb2RlbFB3ZFR5",
            "cGVfTW9kaWZ5EAQSHAoYWW91bmdNb2RlbFB3ZFR5cGVfRm9yZ2V0EAUSHAoY",
            "WW91bmdNb2RlbFB3ZFR5cGVfT3JpZ2luEAYqkwEKE1lvdW5nTW9kZWxQaG9u",
            "ZVR5cGUSHAoYWW91bmdNb2RlbFBob25lVHlwZV9aZXJvEAASGwoXWW91bmdN",
            "b2RlbFBob25lVHlwZV9HZXQQARIeChpZb3VuZ01vZGVsUHdkVHlwZV9TZW5k",
            "Q29kZRACEiEKHVlvdW5nTW9kZWxQd2RUeXBlX0NvbmZpcm1Db2RlEAMy3wkK",
            "C0luZGV4RXh0T2JqEjUKC0dldEluZGV4VGFiEhIucGIuR2V0SW5kZXhUYWJS",
            "ZXEaEi5wYi5HZXRJbmRleFRhYlJlcxJEChBHZXRIb3RTZWFyY2hXb3JkEhcu",
            "cGIuR2V0SG90U2VhcmNoV29yZFJlcRoXLnBiLkdldEhvdFNlYXJjaFdvcmRS",
            "ZXMSKQoHVGFiTGlzdBIOLnBiLlRhYkxpc3RSZXEaDi5wYi5UYWJMaXN0UmVz",
            "EjIKClVzZXJEZWZpbmUSES5wYi5Vc2VyRGVmaW5lUmVxGhEucGIuVXNlckRl",
            "ZmluZVJlcxI+Cg5HZXRBcHBBZENvbmZpZxIVLnBiLkdldEFwcEFkQ29uZmln",
            "UmVxGhUucGIuR2V0QXBwQWRDb25maWdSZXMSOAoOR2V0SW5kZXhCYW5uZXIS",
            "Ei5wYi5JbmRleEJhbm5lclJlcRoSLnBiLkluZGV4QmFubmVyUmVzEjIKCkNs",
            "aWNrQ291bnQSES5wYi5DbGlja0NvdW50UmVxGhEucGIuQ2xpY2tDb3VudFJl",
            "cxIyCgpTZWFyY2hSb29tEhEucGIuU2VhcmNoUm9vbVJlcRoRLnBiLlNlYXJj",
            "aFJvb21SZXMSOwoNQ2hlY2tNYWludGFpbhIULnBiLkNoZWNrTWFpbnRhaW5S",
            "ZXEaFC5wYi5DaGVja01haW50YWluUmVzEikKB0dldFNvbmcSDi5wYi5Tb25n",
            "SG90UmVxGg4ucGIuU29uZ0hvdFJlcxI7Cg1HZXRQbGF5ZXJTb25nEhQucGIu",
            "R2V0UGxheWVyU29uZ1JlcRoULnBiLkdldFBsYXllclNvbmdSZXMSOwoNQWRk",
            "UGxheWVyU29uZxIULnBiLkFkZFBsYXllclNvbmdSZXEaFC5wYi5BZGRQbGF5",
            "ZXJTb25nUmVzEjsKDURlbFBsYXllclNvbmcSFC5wYi5EZWxQbGF5ZXJTb25n",
            "UmVxGhQucGIuRGVsUGxheWVyU29uZ1JlcxIyCgpSZXBvcnRTb25nEhEucGIu",
            "UmVwb3J0U29uZ1JlcRoRLnBiLlJlcG9ydFNvbmdSZXMSQQoPR2V0QWN0aXZp",
            "dHlSb29tEhYucGIuR2V0QWN0aXZpdHlSb29tUmVxGhYucGIuR2V0QWN0aXZp",
            "dHlSb29tUmVzEikKB0dldFJhbmsSDi5wYi5HZXRSYW5rUmVxGg4ucGIuR2V0",
            "UmFua1JlcxI1CgtHZXRHaWZ0UmFuaxISLnBiLkdldEdpZnRSYW5rUmVxGhIu",
            "cGIuR2V0R2lmdFJhbmtSZXMSLwoJTG9hZENsaWNrEhAucGIuTG9hZENsaWNr",
            "UmVwGhAucGIuTG9hZENsaWNrUmVzEjUKDUdldFlvdW5nTW9kZWwSES5wYi5Z",
            "b3VuZ01vZGVsUmVxGhEucGIuWW91bmdNb2RlbFJlcxIyCgpZb3VuZ01vZGVs",
            "EhEucGIuWW91bmdNb2RlbFJlcRoRLnBiLllvdW5nTW9kZWxSZXMSOwoNWW91",
            "bmdNb2RlbFB3ZBIULnBiLllvdW5nTW9kZWxQd2RSZXEaFC5wYi5Zb3VuZ01v",
            "ZGVsUHdkUmVzEkEKD1lvdW5nTW9kZWxQaG9uZRIWLnBiLllvdW5nTW9kZWxQ",
            "aG9uZVJlcRoWLnBiLllvdW5nTW9kZWxQaG9uZVJlc0IGogIDUEIzYgZwcm90",
            "bzM="));
      // FromGeneratedCode parses the bytes and resolves references to types declared in the two
      // dependency files. Building that array reads CommonExtReflection.Descriptor and
      // PlayExtReflection.Descriptor, which forces their own static constructors to run first. The
      // GeneratedClrTypeInfo argument lists six enum types and then one entry per message. The
      // library pairs these entries with the descriptor's enums and messages by position, and
      // pairs each property-name array with that message's fields by position. For example, the
      // TabListReq entry lists Tab, Position, KeyWord, Sex, Page, PageSize and Mid, so the
      // message's first declared field binds to Tab and its seventh to Mid. A null name array
      // marks a message with no fields, such as GetIndexTabReq or CheckMaintainRes. The three
      // trailing nulls in each entry stand for no oneof names, no nested enums and no nested
      // messages. Adding, removing or reordering an entry without changing the descriptor in the
      // same way misaligns the mapping.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pb.CommonExtReflection.Descriptor, global::Pb.PlayExtReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pb.IndexErr), typeof(global::Pb.IndexCmdId), typeof(global::Pb.IndexTab), typeof(global::Pb.ClickType), typeof(global::Pb.YoungModelPwdType), typeof(global::Pb.YoungModelPhoneType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetIndexTabReq), global::Pb.GetIndexTabReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetIndexTabRes), global::Pb.GetIndexTabRes.Parser, new[]{ "Tabs" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetHotSearchWordReq), global::Pb.GetHotSearchWordReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetHotSearchWordRes), global::Pb.GetHotSearchWordRes.Parser, new[]{ "HotSearchWord" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.TabListReq), global::Pb.TabListReq.Parser, new[]{ "Tab", "Position", "KeyWord", "Sex", "Page", "PageSize", "Mid" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.TabListRes), global::Pb.TabListRes.Parser, new[]{ "List", "Mid", "Name", "Page", "Position", "Tab", "Sex" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Recommend), global::Pb.Recommend.Parser, new[]{ "Mid", "Sex" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UserDefineReq), global::Pb.UserDefineReq.Parser, new[]{ "Tab", "Recommends" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UserDefineRes), global::Pb.UserDefineRes.Parser, new[]{ "UserDefine" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UserDefined), global::Pb.UserDefined.Parser, new[]{ "Mid", "Name", "List", "Sex" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetAppAdConfigReq), global::Pb.GetAppAdConfigReq.Parser, new[]{ "Version", "System" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetAppAdConfigRes), global::Pb.GetAppAdConfigRes.Parser, new[]{ "Name", "Duration", "Url", "Image", "Title" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IndexBannerReq), global::Pb.IndexBannerReq.Parser, new[]{ "Language" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IndexBanner), global::Pb.IndexBanner.Parser, new[]{ "Name", "BannerUrl", "TranType", "TranUrl", "ShareType", "ShareTitle", "ShareContent", "ShareImg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IndexBannerRes), global::Pb.IndexBannerRes.Parser, new[]{ "Flag", "Language", "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ClickCountReq), global::Pb.ClickCountReq.Parser, new[]{ "ClickType", "DeviceId", "Mid" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ClickCountRes), global::Pb.ClickCountRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SearchRoomReq), global::Pb.SearchRoomReq.Parser, new[]{ "Name", "Page" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SearchRoomRes), global::Pb.SearchRoomRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SearchRoom), global::Pb.SearchRoom.Parser, new[]{ "Name", "Page", "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CheckMaintainReq), global::Pb.CheckMaintainReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CheckMaintainRes), global::Pb.CheckMaintainRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetActivityRoomReq), global::Pb.GetActivityRoomReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetActivityRoomRes), global::Pb.GetActivityRoomRes.Parser, new[]{ "RoomId", "ChatInterval" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BroadcastActivityRoom), global::Pb.BroadcastActivityRoom.Parser, new[]{ "Info" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RankDetail), global::Pb.RankDetail.Parser, new[]{ "Rank", "My" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetRankReq), global::Pb.GetRankReq.Parser, new[]{ "Type", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetRankRes), global::Pb.GetRankRes.Parser, new[]{ "RankType", "Day", "Week", "Total" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetGiftRankReq), global::Pb.GetGiftRankReq.Parser, new[]{ "GiftId", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetGiftRankRes), global::Pb.GetGiftRankRes.Parser, new[]{ "GiftRank" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.LoadClickRep), global::Pb.LoadClickRep.Parser, new[]{ "Type", "IsLoad" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.LoadClickRes), global::Pb.LoadClickRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetYoungModelReq), global::Pb.GetYoungModelReq.Parser, new[]{ "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.YoungModelReq), global::Pb.YoungModelReq.Parser, new[]{ "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.YoungModel), global::Pb.YoungModel.Parser, new[]{ "Msg", "IsPwd", "IsOpen", "OnlineTime", "DayMaxTime", "StartTime", "EndTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.YoungModelRes), global::Pb.YoungModelRes.Parser, new[]{ "Model" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.YoungModelPwdReq), global::Pb.YoungModelPwdReq.Parser, new[]{ "Type", "Pwd", "OriginalPwd" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.YoungModelPwdRes), global::Pb.YoungModelPwdRes.Parser, new[]{ "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.YoungModelPhoneReq), global::Pb.YoungModelPhoneReq.Parser, new[]{ "Type", "Code" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.YoungModelPhoneRes), global::Pb.YoungModelPhoneRes.Parser, new[]{ "Type", "Phone" }, null, null, null)
          }));
    }
    #endregion

  }

}

#endregion Designer generated code
