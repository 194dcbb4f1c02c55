#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>Holder for reflection information of the gift extension messages.</summary>
  public static class GiftExtReflection {

    #region Descriptor
    /// <summary>File descriptor of the gift extension messages.</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter only reads the cached field and builds nothing itself. The type initializer has
      // finished before this body can run, so a successful initialization always yields the same
      // non-null instance. If initialization threw, every access fails with a
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, at the end of the static constructor, and never written again. It
    /// holds the shared descriptor that the message classes listed below are bound to through their
    /// GeneratedClrTypeInfo entries.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor at most once, even with concurrent first accesses, so the
    /// descriptor cannot be built twice. The steps depend on each other in order: the descriptor
    /// bytes must be decoded before they can be parsed. Reading BillExtReflection.Descriptor inside
    /// the argument list also forces that class's initializer to run first. That ensures the
    /// imported file is resolved before this one refers to it.
    /// </summary>
    static GiftExtReflection() {
      // string.Concat joins the chunks back into one Base64 text, and the line splits have no
      // meaning. The decoded bytes are a serialized file descriptor. It lists, by field number and
      // type, every enum and message that the CLR info below binds to. An invalid Base64 character
      // makes FromBase64String throw FormatException, which surfaces as a type initialization
      // failure. The bytes must therefore stay consistent with the field numbers and wire types
      // that the message classes read and write.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFwYi9naWZ0LmV4dC5wcm90bxICcGIaEXBiL2JpbGwuZXh0LnByb3RvIkoK",
            "CEdpZnRTaG93EhAKCHBsYXllcklkGAEgASgSEg4KBmdpZnRJZBgCIAEoDRIO",
            "CgZhbW91bnQYAyABKA0SDAoEZ29sZBgEIAEoBCLGBgoOR2lmdENvbmZpZ0l0",
            "ZW0SDwoHZ2lmdF9pZBgBIAEoDRITCgtjYXRlZ29yeV9pZBgCIAEoDRIRCglp",
            "bWFnZV91cmwYAyABKAkSFgoOaW1nX3NtYWxsX2FuaW0YBCABKAkSGQoRbXV0",
            "X2FuaW1hdGlvbl91cmwYBSABKAkSDwoHdmVyc2lvbhgGIAEoCRIQCghkdXJh",
            "dGlvbhgHIAEoBBIMCgRuYW1lGAggASgJEhgKEGdpZnRfZGVzY3JpcHRpb24Y",
            "CSABKAkSDQoFcHJpY2UYCiABKA0SEQoJZ2lmdF90eXBlGAsgASgNEhAKCHRy",
            "YW5zZmVyGAwgASgNEg8KB2R5bmFtaWMYDSABKA0SGQoRZ2lmdF93ZWFsdGhf",
            "bGV2ZWwYDiABKA0SFAoMc2hvd19pbl9yb29tGA8gASgIEhQKDGlzX3dlZWtf",
            "Z2lmdBgQIAEoCBIUCgxwcmVzZW50X3R5cGUYESABKA0SDAoEdHlwZRgSIAEo",
            "DRIYChBnZXRfYWN0aXZpdF9tYXJrGBMgASgJEhQKDHJvb21fcGF0dHJvbhgU",
            "IAEoDRIMCgRzb3J0GBUgASgNEhMKC2dpZnRfZGV0YWlsGBYgASgNEhAKCGZ1",
            "bl90eXBlGBcgASgNEhAKCGZ1bl9hcmdzGBggASgJEhAKCHJvb21faWRzGBkg",
            "ASgJEhEKCXJvb21fdGlwcxgaIAEoCRIQCghjbGFzc2lmeRgbIAEoERINCgVi",
            "ZWdpbhgcIAEoEhILCgNlbmQYHSABKBISFQoNZGlzY291bnRfbWFyaxgeIAEo",
            "CRIWCg5kaXNjb3VudF9wcmljZRgfIAEoDRIVCg1ib3hfY291bnRkb3duGCAg",
            "ASgNEhMKC2dpZnRfbnVtYmVyGCEgAygFEhsKE3Nob3dfaW5fZ2lmdF9kZXRh",
            "aWwYIiABKAgSEAoIYWxsX3NlbmQYIyABKAgSGQoRZ2V0X2FjdGl2aXRfbWFy",
            "azIYJCABKAkSFQoNcGNfZ2lmdF9pbWFnZRglIAEoCRIYChBwY19hY3Rpdml0",
            "eV9tYXJrGCYgASgJEhkKEXBjX2FjdGl2aXR5X21hcmsyGCcgASgJEhIKCmV4",
            "dHJhX2RhdGEYKCABKAwigAEKD05ld1VzZXJHaWZ0SXRlbRIPCgdnaWZ0X2lk",
            "GAEgASgNEg0KBWltYWdlGAIgASgJEgwKBG5hbWUYAyABKAkSGAoQZ2lmdF9k",
            "ZXNjcmlwdGlvbhgEIAEoCRIVCg1uZXdfdXNlcl9naWZ0GAUgASgNEg4KBm51",
            "bWJlchgGIAEoDSLTAQoSR2lmdENvbmZpZ0l0ZW1MaXN0EiEKBWdpZnRzGAEg",
            "AygLMhIucGIuR2lmdENvbmZpZ0l0ZW0SIwoGZGF5T25lGAIgAygLMhMucGIu",
            "TmV3VXNlckdpZnRJdGVtEiMKBmRheVRvdxgDIAMoCzITLnBiLk5ld1VzZXJH",
            "aWZ0SXRlbRIlCghkYXlUaHJlZRgEIAMoCzITLnBiLk5ld1VzZXJHaWZ0SXRl",
            "bRIpCgxmaXJzdENoYXJhZ2UYBSADKAsyEy5wYi5OZXdVc2VyR2lmdEl0ZW0i",
            "UgoOR2lmdFByZXNlbnRSZXESDQoFdG9faWQYASABKBISEgoKZ2lmdF9lbnRy",
            "eRgCIAEoDRIQCghnaWZ0X251bRgDIAEoDRILCgNtc2cYBCABKAkiWAoTR2lm",
            "dEJhdGNoUHJlc2VudFJlcRIOCgZ0b19pZHMYASADKBISEgoKZ2lmdF9lbnRy",
            "eRgCIAEoDRIQCghnaWZ0X251bRgDIAEoDRILCgNtc2cYBCABKAkiyQEKDkdp",
            "ZnRQcmVzZW50UmVzEg8KB29wX3R5cGUYAiABKA0SDgoGdG9faWRzGAMgAygS",
            "EgoKAmlkGAQgASgSEgwKBG5hbWUYBSABKAkSDAoEaWNvbhgGIAEoCRIUCgx3",
            "ZWFsdGhfbGV2ZWwYByABKA0SEgoKZ2lmdF9lbnRyeRgIIAEoDRIQCghnaWZ0",
            "X251bRgJIAEoDRIRCglnaWZ0X2xpc3QYCiADKA0SDgoGYm94X2lkGAsgASgN",
            "Eg8KB2JveF9udW0YDCABKA0i8wIKDUdpZnRCcm9hZGNhc3QSCgoCaWQYASAB",
            "KBISDAoEbmFtZRgCIAEoCRISCgpnaWZ0X2VudHJ5GAMgASgNEgwKBGljb24Y",
            "BCABKAkSFAoMd2VhbHRoX2xldmVsGAUgASgNEhQKDHJlY2VpdmVfbmFtZRgG",
            "IAEoCRIQCghnaWZ0X251bRgHIAEoDRISCgpyZWNlaXZlX2lkGAggASgSEhQK",
            "DHJlY2VpdmVfaWNvbhgJIAEoCRIQCghyb29tX2lkMhgKIAEoEhIMCgR0eXBl",
            "GAsgASgIEg8KB3Jvb21faWQYDCABKBISHwoHYmdfdHlwZRgNIAEoDjIOLnBi",
            "LkdpZnRCZ1R5cGUSDgoGYm94X2lkGA4gASgNEg8KB2JveF9udW0YDyABKA0S",
            "EQoJZ2lmdF90eXBlGBAgASgNEhEKCWVmZmVjdF9pZBgRIAEoDRISCgp0aW1l",
            "X3N0YW1wGBIgASgEEhEKCXJvb21fbmFtZRgTIAEoCSIPCg1HaWZ0Q29uZmln",
            "UmVxIs4BCg1HaWZ0Q29uZmlnUmVzEiEKBWdpZnRzGAEgAygLMhIucGIuR2lm",
            "dENvbmZpZ0l0ZW0SIwoGZGF5T25lGAIgAygLMhMucGIuTmV3VXNlckdpZnRJ",
            "dGVtEiMKBmRheVRvdxgDIAMoCzITLnBiLk5ld1VzZXJHaWZ0SXRlbRIlCghk",
            "YXlUaHJlZRgEIAMoCzITLnBiLk5ld1VzZXJHaWZ0SXRlbRIpCgxmaXJzdENo",
            "YXJhZ2UYBSADKAsyEy5wYi5OZXdVc2VyR2lmdEl0ZW0iIgoPR2lmdFJvb21H",
            "aWZ0UmVxEg8KB3Jvb21faWQYASABKBIiMAoPR2lmdFJvb21HaWZ0UmVzEg8K",
            "B3Jvb21faWQYASABKBISDAoEbGlzdBgCIAMoBSKiAQoLR2lmdER5bmFtaWMS",
            "IQoEdHlwZRgBIAEoDjITLnBiLkdpZnREeW5hbWljVHlwZRIPCgdnaWZ0X2lk",
            "GAIgASgNEgsKA3VybBgDIAEoCRIMCgR2YWwxGAQgASgNEgwKBHZhbDIYBSAB",
            "KA0SDAoEdmFsMxgGIAEoDRIMCgRzdHIxGAcgASgJEgwKBHN0cjIYCCABKAkS",
            "DAoEc3RyMxgJIAEoCSIQCg5HaWZ0RHluYW1pY1JlcSIvCg5HaWZ0RHluYW1p",
            "Y1JlcxIdCgRsaXN0GAEgAygLMg8ucGIuR2lmdER5bmFtaWMiEAoOR2lmdE5l",
            "d1VzZXJSZXEiMwoOR2lmdE5ld1VzZXJSZXMSDAoEbGlzdBgBIAMoDRITCgt0",
            "aW1lX2xlbmd0aBgCIAEoEiI3ChRHaWZ0TmV3VXNlclJld2FyZFJlcRIfCgNk",
            "YXkYASABKA4yEi5wYi5HaWZ0TmV3VXNlckRheSIkChRHaWZ0TmV3VXNlclJl",
            "d2FyZFJlcxIMCgRsaXN0GAEgAygNIkYKD1RyYW5zZmVyR2lmdFJlcRINCgV0",
            "b19pZBgBIAEoEhISCgpnaWZ0X2VudHJ5GAIgASgNEhAKCGdpZnRfbnVtGAMg",
            "ASgNIlQKD1RyYW5zZmVyR2lmdFJlcxIMCgRmbGFnGAEgASgIEg0KBXRvX2lk",
            "GAIgASgSEhIKCmdpZnRfZW50cnkYAyABKA0SEAoIZ2lmdF9udW0YBCABKA0i",
            "tAEKEk1hZ2ljR2lmdEJyb2FkY2FzdBIKCgJpZBgBIAEoEhIMCgRuYW1lGAIg",
            "ASgJEg8KB2dpZnRfaWQYAyABKA0SEAoIZ2lmdF9udW0YBCABKA0SFAoMcmVj",
            "ZWl2ZV9uYW1lGAUgASgJEhIKCnJlY2VpdmVfaWQYBiABKBISEQoJZWZmZWN0",
            "X2lkGAcgASgFEhMKC2VmZmVjdF9uYW1lGAggASgJEg8KB3RpbWVvdXQYCSAD",
            "KAUiPAoMR2lmdFdhbGxJdGVtEg4KBmdpZnRJZBgBIAEoDRIOCgZhbW91bnQY",
            "AiABKA0SDAoEZ29sZBgDIAEoDSIjCg5HZXRHaWZ0V2FsbFJlcRIRCglwbGF5",
            "ZXJfaWQYASABKAMiNAoOR2V0R2lmdFdhbGxSZXMSIgoIZ2lmdFdhbGwYASAD",
            "KAsyEC5wYi5HaWZ0V2FsbEl0ZW0iowEKCEJpbGxJbmZvEgwKBHR5cGUYASAB",
            "KA0SDwoHZmFuc19pZBgCIAEoEhIRCglmYW5zX25hbWUYAyABKAkSEQoJZmFu",
            "c19pY29uGAQgASgJEg8KB2dpZnRfaWQYBSABKA0SEAoIZ2lmdF9udW0YBiAB",
            "KA0SDAoEZ29sZBgHIAEoERIRCgljcmVhdGVfYXQYCCABKAMSDgoGcmVtYXJr",
            "GAkgASgJIjkKDUJpbGxEZXRhaWxSZXESGgoEdHlwZRgBIAEoDjIMLnBiLkJp",
            "bGxUeXBlEgwKBHBhZ2UYAiABKAUiZAoNQmlsbERldGFpbFJlcxIaCgR0eXBl",
            "GAEgASgOMgwucGIuQmlsbFR5cGUSDAoEcGFnZRgCIAEoBRIaCgRkYXRhGAMg",
            "AygLMgwucGIuQmlsbEluZm8SDQoFY291bnQYBCABKAUqSwoJR2lmdENtZElk",
            "Eg0KCUdpZnROb25lMRAAEhQKDkdpZnRCcm9hZENtZElkEOW1GBIZChNNYWdp",
            "Y0dpZnRCcm9hZENtZElkEOa1GCqKAQoKR2lmdEJnVHlwZRISCg5HaWZ0QmdU",
            "eXBlTm9uZRAAEhIKDkdpZnRCZ1R5cGVCdWxlEAESEgoOR2lmdEJnVHlwZVBp",
            "bmsQAhIUChBHaWZ0QmdUeXBlT3JhbmdlEAMSFAoQR2lmdEJnVHlwZVB1cnBs",
            "ZRAEEhQKD0dpZnRCZ1R5cGVSdW53eRDnBypeCg5HaWZ0TmV3VXNlckRheRIR",
            "Cg1OZXdVc2VyRGF5UGF5EAASEQoNTmV3VXNlckRheU9uZRABEhEKDU5ld1Vz",
            "ZXJEYXlUd28QAhITCg9OZXdVc2VyRGF5VGhyZWUQAyo1Cg9HaWZ0RHluYW1p",
            "Y1R5cGUSDgoKR2lmdER5Tm9uZRAAEhIKDkdpZnREeVdlZWtTdGFyEAEqNgoI",
            "QmlsbFR5cGUSCwoHQlRfWkVSTxAAEg0KCUJUX0lOQ09NRRABEg4KCkJUX0NP",
            "TlNVTUUQAjKjBgoKR2lmdEV4dE9iahIxCgdQcmVzZW50EhIucGIuR2lmdFBy",
            "ZXNlbnRSZXEaEi5wYi5HaWZ0UHJlc2VudFJlcxI7CgxCYXRjaFByZXNlbnQS",
            "Fy5wYi5HaWZ0QmF0Y2hQcmVzZW50UmVxGhIucGIuR2lmdFByZXNlbnRSZXMS",
            "NQoNR2V0R2lmdENvbmZpZxIRLnBiLkdpZnRDb25maWdSZXEaES5wYi5HaWZ0",
            "Q29uZmlnUmVzEjQKCkdldE5ld1VzZXISEi5wYi5HaWZ0TmV3VXNlclJlcRoS",
            "LnBiLkdpZnROZXdVc2VyUmVzEkMKDVJld2FyZE5ld1VzZXISGC5wYi5HaWZ0",
            "TmV3VXNlclJld2FyZFJlcRoYLnBiLkdpZnROZXdVc2VyUmV3YXJkUmVzEjgK",
            "DkdldEdpZnREeW5hbWljEhIucGIuR2lmdER5bmFtaWNSZXEaEi5wYi5HaWZ0",
            "RHluYW1pY1JlcxI4CgxUcmFuc2ZlckdpZnQSEy5wYi5UcmFuc2ZlckdpZnRS",
            "ZXEaEy5wYi5UcmFuc2ZlckdpZnRSZXMSNwoLR2V0Um9vbUdpZnQSEy5wYi5H",
            "aWZ0Um9vbUdpZnRSZXEaEy5wYi5HaWZ0Um9vbUdpZnRSZXMSNQoLR2V0R2lm",
            "dFdhbGwSEi5wYi5HZXRHaWZ0V2FsbFJlcRoSLnBiLkdldEdpZnRXYWxsUmVz",
            "EjIKCkJpbGxEZXRhaWwSES5wYi5CaWxsRGV0YWlsUmVxGhEucGIuQmlsbERl",
            "dGFpbFJlcxIwCglCaWxsT3JkZXISEC5wYi5CaWxsT3JkZXJSZXEaES5wYi5C",
            "aWxsRGV0YWlsUmVzEjsKDUJpbGxPcmRlck9wZXISFC5wYi5CaWxsT3JkZXJP",
            "cGVyUmVxGhQucGIuQmlsbE9yZGVyT3BlclJlcRI7Cg1CaWxsT3JkZXJMaXN0",
            "EhQucGIuQmlsbE9yZGVyTGlzdFJlcRoULnBiLkJpbGxPcmRlckxpc3RSZXMS",
            "LwoLR2V0QmlsbENvbmYSDy5wYi5CaWxsQ29uZlJlcRoPLnBiLkJpbGxDb25m",
            "UmVzQgaiAgNQQjNiBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes, cross-links them with the dependency array, and pairs
      // each CLR entry with a descriptor entry by position. The enum array follows the enums'
      // declaration order: GiftCmdId, GiftBgType, GiftNewUserDay, GiftDynamicType, BillType. The
      // message array follows message order, starting with GiftShow and GiftConfigItem and ending
      // with BillDetailRes. Reordering either array would attach types and parsers to the wrong
      // definitions. In each entry, the string array gives C# property names in field declaration
      // order. For example, the four GiftShow names match its four fields, so PlayerId maps to
      // field 1 and Gold to field 4. Null is passed where a message has no fields, as for
      // GiftConfigReq, GiftDynamicReq and GiftNewUserReq. The three trailing nulls in every entry
      // mean no oneofs, nested enums or nested messages. The Parser passed with each type is what
      // reflection-based parsing uses to build instances of that message.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pb.BillExtReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pb.GiftCmdId), typeof(global::Pb.GiftBgType), typeof(global::Pb.GiftNewUserDay), typeof(global::Pb.GiftDynamicType), typeof(global::Pb.BillType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftShow), global::Pb.GiftShow.Parser, new[]{ "PlayerId", "GiftId", "Amount", "Gold" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftConfigItem), global::Pb.GiftConfigItem.Parser, new[]{ "GiftId", "CategoryId", "ImageUrl", "ImgSmallAnim", "MutAnimationUrl", "Version", "Duration", "Name", "GiftDescription", "Price", "GiftType", "Transfer", "Dynamic", "GiftWealthLevel", "ShowInRoom", "IsWeekGift", "PresentType", "Type", "GetActivitMark", "RoomPattron", "Sort", "GiftDetail", "FunType", "FunArgs", "RoomIds", "RoomTips", "Classify", "Begin", "End", "DiscountMark", "DiscountPrice", "BoxCountdown", "GiftNumber", "ShowInGiftDetail", "AllSend", "GetActivitMark2", "PcGiftImage", "PcActivityMark", "PcActivityMark2", "ExtraData" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.NewUserGiftItem), global::Pb.NewUserGiftItem.Parser, new[]{ "GiftId", "Image", "Name", "GiftDescription", "NewUserGift", "Number" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftConfigItemList), global::Pb.GiftConfigItemList.Parser, new[]{ "Gifts", "DayOne", "DayTow", "DayThree", "FirstCharage" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftPresentReq), global::Pb.GiftPresentReq.Parser, new[]{ "ToId", "GiftEntry", "GiftNum", "Msg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftBatchPresentReq), global::Pb.GiftBatchPresentReq.Parser, new[]{ "ToIds", "GiftEntry", "GiftNum", "Msg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftPresentRes), global::Pb.GiftPresentRes.Parser, new[]{ "OpType", "ToIds", "Id", "Name", "Icon", "WealthLevel", "GiftEntry", "GiftNum", "GiftList", "BoxId", "BoxNum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftBroadcast), global::Pb.GiftBroadcast.Parser, new[]{ "Id", "Name", "GiftEntry", "Icon", "WealthLevel", "ReceiveName", "GiftNum", "ReceiveId", "ReceiveIcon", "RoomId2", "Type", "RoomId", "BgType", "BoxId", "BoxNum", "GiftType", "EffectId", "TimeStamp", "RoomName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftConfigReq), global::Pb.GiftConfigReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftConfigRes), global::Pb.GiftConfigRes.Parser, new[]{ "Gifts", "DayOne", "DayTow", "DayThree", "FirstCharage" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftRoomGiftReq), global::Pb.GiftRoomGiftReq.Parser, new[]{ "RoomId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftRoomGiftRes), global::Pb.GiftRoomGiftRes.Parser, new[]{ "RoomId", "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftDynamic), global::Pb.GiftDynamic.Parser, new[]{ "Type", "GiftId", "Url", "Val1", "Val2", "Val3", "Str1", "Str2", "Str3" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftDynamicReq), global::Pb.GiftDynamicReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftDynamicRes), global::Pb.GiftDynamicRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftNewUserReq), global::Pb.GiftNewUserReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftNewUserRes), global::Pb.GiftNewUserRes.Parser, new[]{ "List", "TimeLength" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftNewUserRewardReq), global::Pb.GiftNewUserRewardReq.Parser, new[]{ "Day" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftNewUserRewardRes), global::Pb.GiftNewUserRewardRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.TransferGiftReq), global::Pb.TransferGiftReq.Parser, new[]{ "ToId", "GiftEntry", "GiftNum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.TransferGiftRes), global::Pb.TransferGiftRes.Parser, new[]{ "Flag", "ToId", "GiftEntry", "GiftNum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.MagicGiftBroadcast), global::Pb.MagicGiftBroadcast.Parser, new[]{ "Id", "Name", "GiftId", "GiftNum", "ReceiveName", "ReceiveId", "EffectId", "EffectName", "Timeout" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiftWallItem), global::Pb.GiftWallItem.Parser, new[]{ "GiftId", "Amount", "Gold" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetGiftWallReq), global::Pb.GetGiftWallReq.Parser, new[]{ "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetGiftWallRes), global::Pb.GetGiftWallRes.Parser, new[]{ "GiftWall" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillInfo), global::Pb.BillInfo.Parser, new[]{ "Type", "FansId", "FansName", "FansIcon", "GiftId", "GiftNum", "Gold", "CreateAt", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillDetailReq), global::Pb.BillDetailReq.Parser, new[]{ "Type", "Page" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillDetailRes), global::Pb.BillDetailRes.Parser, new[]{ "Type", "Page", "Data", "Count" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
