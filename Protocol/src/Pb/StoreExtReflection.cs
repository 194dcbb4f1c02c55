#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>Holder for reflection information generated from pb/store.ext.proto</summary>
  public static class StoreExtReflection {
    #region Descriptor
    /// <summary>File descriptor for pb/store.ext.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor has already run when this getter executes, so the value is the
      // built descriptor. If that constructor threw, every access here raises
      // TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this exactly once, on a single thread, before any member of the class is first
    /// used. That is why the descriptor needs no lazy check or locking.
    /// </summary>
    static StoreExtReflection() {
      // The bytes are a serialized FileDescriptorProto, split into string pieces that
      // string.Concat joins in order. Changing, reordering or dropping a piece breaks the parse:
      // either FromBase64String throws FormatException, or the descriptor built from the bytes no
      // longer matches the classes below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJwYi9zdG9yZS5leHQucHJvdG8SAnBiIrMCCgVTdG9yZRIKCgJpZBgBIAEo",
            "BRIQCghhc3NldF9pZBgCIAEoBRISCgphc3NldF90eXBlGAMgASgFEhIKCnBy",
            "aWNlX3R5cGUYBCABKAUSDQoFcHJpY2UYBSABKAMSDgoGYWN0aXZlGAYgASgF",
            "EhIKCmFzc2V0X25hbWUYByABKAkSEwoLYXNzZXRfaW1hZ2UYCCABKAkSGAoQ",
            "YmFja2dyb3VuZF9pbWFnZRgJIAEoCRIVCg1hc3NldF9leHBsYWluGAogASgJ",
            "EgwKBHNvcnQYCyABKAUSDgoGcmVtYXJrGAwgASgJEhEKCW51bV9jb2xvchgN",
            "IAEoCRIOCgZzdGF0dXMYDiABKAUSCwoDbnVtGA8gASgDEgwKBHVuaXQYECAB",
            "KAkSDwoHYnV5X251bRgRIAEoBSJcCg1FeGNoYW5nZUdvb2RzEg8KB2dpZnRf",
            "aWQYASABKAUSCwoDbnVtGAIgASgDEgwKBHVuaXQYAyABKAkSDAoEbmFtZRgE",
            "IAEoCRIRCglpbWFnZV91cmwYBSABKAkiiAEKCEV4Y2hhbmdlEgoKAmlkGAEg",
            "ASgFEiAKBWdvb2RzGAIgAygLMhEucGIuRXhjaGFuZ2VHb29kcxIgCgVwcmlj",
            "ZRgDIAMoCzIRLnBiLkV4Y2hhbmdlR29vZHMSDQoFbGltaXQYBCABKAUSDwoH",
            "Y3JlYXRlZBgFIAEoAxIMCgRmbGFnGAYgASgJIpYBCgtMb2dFeGNoYW5nZRIK",
            "CgJpZBgBIAEoBRITCgtleGNoYW5nZV9pZBgCIAEoBRIRCglwbGF5ZXJfaWQY",
            "AyABKAMSIAoFZ29vZHMYBCADKAsyES5wYi5FeGNoYW5nZUdvb2RzEiAKBXBy",
            "aWNlGAUgAygLMhEucGIuRXhjaGFuZ2VHb29kcxIPCgdjcmVhdGVkGAYgASgD",
            "IiQKCUJ1eVJlY29yZBIKCgJpZBgBIAEoBRILCgNudW0YAiABKAMiTgoNQnV5",
            "R2lmdE5vdGljZRIKCgJpZBgBIAEoBRILCgNtc2cYAiABKAkSEwoLcmV3YXJk",
            "X2ZsYWcYAyABKAkSDwoHY3JlYXRlZBgEIAEoAyIiChNCdXlHaWZ0UmV3YXJk",
            "Tm90aWNlEgsKA21zZxgBIAEoCSI/CgZCdXlSZXESCgoCaWQYASABKAUSCwoD",
            "bnVtGAIgASgFEgwKBHR5cGUYAyABKAUSDgoGcmVtYXJrGAQgASgFIiMKBkJ1",
            "eVJlcxIMCgRnb2xkGAEgASgDEgsKA251bRgCIAEoBSIRCg9HZXRTdG9yZUNv",
            "bmZSZXEiKwoPR2V0U3RvcmVDb25mUmVzEhgKBXN0b3JlGAEgAygLMgkucGIu",
            "U3RvcmUiFAoSR2V0RXhjaGFuZ2VDb25mUmVxIjEKEkdldEV4Y2hhbmdlQ29u",
            "ZlJlcxIbCgVzdG9yZRgBIAMoCzIMLnBiLkV4Y2hhbmdlIi8KEExpc3RCdXlS",
            "ZWNvcmRSZXESCgoCaWQYASADKAUSDwoHYnV5VHlwZRgCIAEoBSIvChBMaXN0",
            "QnV5UmVjb3JkUmVzEhsKBGxpc3QYASADKAsyDS5wYi5CdXlSZWNvcmQiaAoR",
            "RXhjaGFuZ2VSZWNvcmRSZXESEgoKc3RhcnRfdGltZRgBIAEoAxIQCghlbmRf",
            "dGltZRgCIAEoAxIMCgRmbGFnGAMgASgJEgwKBHBhZ2UYBCABKAUSEQoJcGFn",
            "ZV9zaXplGAUgASgDIjIKEUV4Y2hhbmdlUmVjb3JkUmVzEh0KBGxpc3QYASAD",
            "KAsyDy5wYi5Mb2dFeGNoYW5nZSIjCgxSZXdhcmRCdXlSZXESEwoLcmV3YXJk",
            "X2ZsYWcYASABKAkiHgoMUmV3YXJkQnV5UmVzEg4KBnJld2FyZBgBIAEoCSpP",
            "CgpTdG9yZUNtZElkEg4KClN0b3JlX1plcm8QABIUCg5TdG9yZV9CdXlfR2lm",
            "dBDJrxISGwoVU3RvcmVfQnV5X0dpZnRfUmV3YXJkEMqvEjLXAgoLU3RvcmVF",
            "eHRPYmoSHQoDQnV5EgoucGIuQnV5UmVxGgoucGIuQnV5UmVzEjgKDEdldFN0",
            "b3JlQ29uZhITLnBiLkdldFN0b3JlQ29uZlJlcRoTLnBiLkdldFN0b3JlQ29u",
            "ZlJlcxJBCg9HZXRFeGNoYW5nZUNvbmYSFi5wYi5HZXRFeGNoYW5nZUNvbmZS",
            "ZXEaFi5wYi5HZXRFeGNoYW5nZUNvbmZSZXMSOwoNTGlzdEJ1eVJlY29yZBIU",
            "LnBiLkxpc3RCdXlSZWNvcmRSZXEaFC5wYi5MaXN0QnV5UmVjb3JkUmVzEj4K",
            "DkV4Y2hhbmdlUmVjb3JkEhUucGIuRXhjaGFuZ2VSZWNvcmRSZXEaFS5wYi5F",
            "eGNoYW5nZVJlY29yZFJlcxIvCglSZXdhcmRCdXkSEC5wYi5SZXdhcmRCdXlS",
            "ZXEaEC5wYi5SZXdhcmRCdXlSZXNCBqICA1BCM2IGcHJvdG8z"));
      // The empty FileDescriptor array means the descriptor is built with no other files as
      // dependencies. The first argument of GeneratedClrTypeInfo lists the top-level enum types,
      // here only StoreCmdId. The second holds one entry per message, and the library pairs
      // entries with messages by position, so their order must follow the message order inside the
      // encoded bytes. Within an entry, the property names are likewise matched to fields by
      // index. For example, Store's "Id" pairs with its first field and "BuyNum" with its last.
      // GetStoreConfReq and GetExchangeConfReq pass null in place of names because they declare no
      // fields. The three trailing nulls in each entry mean the message has no oneofs, no nested
      // enums and no nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pb.StoreCmdId), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Store), global::Pb.Store.Parser, new[]{ "Id", "AssetId", "AssetType", "PriceType", "Price", "Active", "AssetName", "AssetImage", "BackgroundImage", "AssetExplain", "Sort", "Remark", "NumColor", "Status", "Num", "Unit", "BuyNum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ExchangeGoods), global::Pb.ExchangeGoods.Parser, new[]{ "GiftId", "Num", "Unit", "Name", "ImageUrl" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Exchange), global::Pb.Exchange.Parser, new[]{ "Id", "Goods", "Price", "Limit", "Created", "Flag" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.LogExchange), global::Pb.LogExchange.Parser, new[]{ "Id", "ExchangeId", "PlayerId", "Goods", "Price", "Created" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyRecord), global::Pb.BuyRecord.Parser, new[]{ "Id", "Num" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyGiftNotice), global::Pb.BuyGiftNotice.Parser, new[]{ "Id", "Msg", "RewardFlag", "Created" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyGiftRewardNotice), global::Pb.BuyGiftRewardNotice.Parser, new[]{ "Msg" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyReq), global::Pb.BuyReq.Parser, new[]{ "Id", "Num", "Type", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyRes), global::Pb.BuyRes.Parser, new[]{ "Gold", "Num" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetStoreConfReq), global::Pb.GetStoreConfReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetStoreConfRes), global::Pb.GetStoreConfRes.Parser, new[]{ "Store" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetExchangeConfReq), global::Pb.GetExchangeConfReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetExchangeConfRes), global::Pb.GetExchangeConfRes.Parser, new[]{ "Store" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListBuyRecordReq), global::Pb.ListBuyRecordReq.Parser, new[]{ "Id", "BuyType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListBuyRecordRes), global::Pb.ListBuyRecordRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ExchangeRecordReq), global::Pb.ExchangeRecordReq.Parser, new[]{ "StartTime", "EndTime", "Flag", "Page", "PageSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ExchangeRecordRes), global::Pb.ExchangeRecordRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RewardBuyReq), global::Pb.RewardBuyReq.Parser, new[]{ "RewardFlag" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RewardBuyRes), global::Pb.RewardBuyRes.Parser, new[]{ "Reward" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
