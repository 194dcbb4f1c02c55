#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>Holder for reflection information generated from pb/bill.ext.proto</summary>
  public static class BillExtReflection {

    #region Descriptor
    /// <summary>
    /// Only the static constructor assigns this field. The CLR runs that constructor once, before
    /// any static member is first used, so code reading through the Descriptor property never sees
    /// it unset. No other code path writes it, so one instance serves the process for its whole
    /// lifetime.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The first read of this property triggers the type initializer, so the first caller pays for
    /// decoding the Base64 text and cross-linking the descriptor. Every later read returns the
    /// cached object and does no extra work.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // No lock is needed here, because the CLR guarantees the static constructor has finished
      // before this getter runs on any thread. If that constructor failed, the failure shows up on
      // this access as a TypeInitializationException, and every later access to the class fails
      // the same way for the rest of the process.
      get { return descriptor; }
    }
    /// <summary>
    /// Builds the descriptor in two ordered steps: decode the embedded bytes, then hand them to the
    /// protobuf runtime with the CLR types they describe. The second step depends on the first,
    /// since FromGeneratedCode needs the complete decoded array. An exception thrown in either step
    /// leaves the whole class unusable, because the CLR does not retry a failed type initializer.
    /// </summary>
    static BillExtReflection() {
      // The split into fixed-width string pieces carries no meaning; string.Concat joins them back
      // into one Base64 string before decoding. The joined text must decode to exactly the
      // serialized descriptor that the type lists below were generated against. Editing,
      // reordering or re-wrapping any piece by hand changes or corrupts those bytes. Then decoding
      // fails, or the descriptor no longer lines up with the CLR types. Schema changes belong in
      // the schema and a regeneration of this file.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFwYi9iaWxsLmV4dC5wcm90bxICcGIi1gIKDUJpbGxTa2lsbENvbmYSCgoC",
            "aWQYASABKAUSDAoEbmFtZRgCIAEoCRIaChJsaW5lYXJfc3RhcnRfY29sb3IY",
            "AyABKAkSGAoQbGluZWFyX2VuZF9jb2xvchgEIAEoCRIPCgdnaWZ0X2lkGAUg",
            "ASgFEhAKCGdpZnRfbnVtGAYgASgFEg8KB21heF9udW0YByABKAUSFAoMc2Vy",
            "dmljZV90aW1lGAggASgFEhEKCXVuaXRfbmFtZRgJIAEoCRIkCgZzdGF0dXMY",
            "CiABKA4yFC5wYi5CaWxsU2tpbGxfU3RhdHVzEhoKEnRleHRfdW5jaGVja19j",
            "b2xvchgLIAEoCRIaChJ0ZXh0X2NoZWNrZWRfY29sb3IYDCABKAkSHAoUYm9y",
            "ZGVyX3VuY2hlY2tfY29sb3IYDSABKAkSHAoUYm9yZGVyX2NoZWNrZWRfY29s",
            "b3IYDiABKAkiMAoNQmlsbExldmVsQ29uZhINCgVsZXZlbBgBIAEoBRIQCghp",
            "Y29uX3VybBgCIAEoCSL/BAoJQmlsbE9yZGVyEgoKAmlkGAEgASgJEhEKCXBs",
            "YXllcl9pZBgCIAEoAxITCgtwbGF5ZXJfbmFtZRgDIAEoCRITCgtwbGF5ZXJf",
            "aWNvbhgEIAEoCRISCgpwbGF5ZXJfaWQyGAUgASgDEgwKBHRpY2sYBiABKAUS",
            "JQoKc2tpbGxfaW5mbxgHIAEoCzIRLnBiLkJpbGxTa2lsbENvbmYSCwoDbnVt",
            "GAggASgFEiQKBnN0YXR1cxgJIAEoDjIULnBiLkJpbGxPcmRlcl9TdGF0dXMS",
            "EgoKb3JkZXJfdGltZRgKIAEoAxITCgt1cGRhdGVfdGltZRgLIAEoAxIgCgdi",
            "dXR0b25zGAwgAygLMg8ucGIuT3JkZXJCdXR0b24SEwoLc3RhdHVzX3RpcHMY",
            "DSABKAkSEwoLbm90aWNlX3RpcHMYDiABKAkSEQoJcm9sZV90aXBzGA8gASgJ",
            "Eg8KB2NsYW5faWQYECABKAMSFgoOY2xhbl9pY29uX3dvcmQYESABKAkSFwoP",
            "Y2xhbl9sZXZlbF9uYW1lGBIgASgJEhEKCWNsYW5fbmFtZRgTIAEoCRISCgpj",
            "bGFuX2xldmVsGBQgASgDEhkKEXNob3J0X3N0YXR1c190aXBzGBUgASgJEhoK",
            "EnNob3J0X3N0YXR1c19jb2xvchgWIAEoCRIXCg9zZXJ2YW50X3Jvb21faWQY",
            "FyABKBISFQoNbm90aWNlX3JvdXRlchgYIAEoCRIUCgxub3RpY2VfY29sb3IY",
            "GSABKAkSFAoMY291bnRlcl9kb3duGBogASgDEgwKBGdvbGQYGyABKAUSGwoE",
            "cm9sZRgcIAEoDjINLnBiLk9yZGVyUm9sZSJTCgxCaWxsT3JkZXJSZXESFAoM",
            "dG9fcGxheWVyX2lkGAEgASgDEhAKCHNraWxsX2lkGAIgASgFEgsKA251bRgD",
            "IAEoBRIOCgZyZW1hcmsYBCABKAkiLAoMQmlsbE9yZGVyUmVzEhwKBW9yZGVy",
            "GAIgASgLMg0ucGIuQmlsbE9yZGVyIkgKEEJpbGxPcmRlck9wZXJSZXESIgoH",
            "b3BfdHlwZRgBIAEoDjIRLnBiLkJpbGxPcmRlck9wZXISEAoIb3JkZXJfaWQY",
            "AiABKAkiVAoQQmlsbE9yZGVyT3BlclJlcxIiCgdvcF90eXBlGAEgASgOMhEu",
            "cGIuQmlsbE9yZGVyT3BlchIcCgVvcmRlchgCIAEoCzINLnBiLkJpbGxPcmRl",
            "ciJOChNCaWxsT3JkZXJJbnRPcGVyUmVxEiUKB29wX3R5cGUYASABKA4yFC5w",
            "Yi5CaWxsSW50T3JkZXJPcGVyEhAKCG9yZGVyX2lkGAIgASgJIhUKE0JpbGxP",
            "cmRlckludE9wZXJSZXMiagoQQmlsbE9yZGVyTGlzdFJlcRIgCgdvcF90eXBl",
            "GAEgASgOMg8ucGIuQmlsbEhpc3RvcnkSJgoJdGltZV90eXBlGAIgASgOMhMu",
            "cGIuQmlsbEhpc3RvcnlUaW1lEgwKBHBhZ2UYAyABKAUibgoQQmlsbE9yZGVy",
            "TGlzdFJlcxIbCgRsaXN0GAEgAygLMg0ucGIuQmlsbE9yZGVyEhEKCWNvdW50",
            "X251bRgCIAEoBRISCgpjb3VudF90aWNrGAMgASgFEhYKDnByb2Nlc3Npbmdf",
            "bnVtGAQgASgFIg0KC0JpbGxDb25mUmVxIpsCCgtCaWxsQ29uZlJlcxIrCgZz",
            "a2lsbHMYASADKAsyGy5wYi5CaWxsQ29uZlJlcy5Ta2lsbHNFbnRyeRIrCgZs",
            "ZXZlbHMYAiADKAsyGy5wYi5CaWxsQ29uZlJlcy5MZXZlbHNFbnRyeRIVCg1t",
            "YXhfc2tpbGxfbnVtGAMgASgFEhcKD21heF9zdW1tYXJ5X251bRgEIAEoBRpA",
            "CgtTa2lsbHNFbnRyeRILCgNrZXkYASABKAUSIAoFdmFsdWUYAiABKAsyES5w",
            "Yi5CaWxsU2tpbGxDb25mOgI4ARpACgtMZXZlbHNFbnRyeRILCgNrZXkYASAB",
            "KAUSIAoFdmFsdWUYAiABKAsyES5wYi5CaWxsTGV2ZWxDb25mOgI4ASLXAgoK",
            "QmlsbFBsYXllchIRCglwbGF5ZXJfaWQYASABKAMSDAoEbmFtZRgCIAEoCRIL",
            "CgNzZXgYAyABKAUSDQoFbGV2ZWwYBCABKAUSEQoJb3JkZXJfbnVtGAUgASgF",
            "Eg0KBXZvaWNlGAYgASgJEg4KBnNraWxscxgHIAMoBRIMCgRwaWNzGAggAygJ",
            "Eg8KB3Jvb21faWQYCSABKAMSEQoJc2lnbmF0dXJlGAogASgJEiQKBnN0YXR1",
            "cxgLIAEoDjIULnBiLkJpbGxQbGF5ZXJTdGF0dXMSDAoEaWNvbhgMIAEoCRIP",
            "CgdjbGFuX2lkGA0gASgDEhEKCWNsYW5fbmFtZRgOIAEoCRIWCg5jbGFuX2lj",
            "b25fd29yZBgSIAEoCRISCgpjbGFuX2xldmVsGBEgASgDEhEKCWlzX29ubGlu",
            "ZRgPIAEoCBIRCgl2b2ljZV9zZWMYECABKAUifwoPQmlsbFBsYXllckNoZWNr",
            "EikKBnN0YXR1cxgBIAEoDjIZLnBiLkJpbGxQbGF5ZXJDaGVja1N0YXR1cxIR",
            "CglzaWduYXR1cmUYAiABKAkSDAoEcGljcxgDIAMoCRINCgV2b2ljZRgEIAEo",
            "CRIRCgl2b2ljZV9zZWMYBSABKAUihgEKDkJpbGxQbGF5ZXJDYXJkEg0KBWxl",
            "dmVsGAEgASgFEg4KBnNraWxscxgCIAMoBRIkCgZzdGF0dXMYAyABKA4yFC5w",
            "Yi5CaWxsUGxheWVyU3RhdHVzEi8KDGNoZWNrX3N0YXR1cxgEIAEoDjIZLnBi",
            "LkJpbGxQbGF5ZXJDaGVja1N0YXR1cyJkCg9CaWxsT3JkZXJTZXRSZXESDgoG",
            "c2tpbGxzGAIgAygFEhEKCXNpZ25hdHVyZRgDIAEoCRIMCgRwaWNzGAQgAygJ",
            "Eg0KBXZvaWNlGAUgASgJEhEKCXZvaWNlX3NlYxgGIAEoBSJVCg9CaWxsT3Jk",
            "ZXJTZXRSZXMSHgoGcGxheWVyGAEgASgLMg4ucGIuQmlsbFBsYXllchIiCgVj",
            "aGVjaxgCIAEoCzITLnBiLkJpbGxQbGF5ZXJDaGVjayIlChBHZXRCaWxsUGxh",
            "eWVyUmVxEhEKCXBsYXllcl9pZBgBIAEoAyJWChBHZXRCaWxsUGxheWVyUmVz",
            "Eh4KBnBsYXllchgBIAEoCzIOLnBiLkJpbGxQbGF5ZXISIgoFY2hlY2sYAiAB",
            "KAsyEy5wYi5CaWxsUGxheWVyQ2hlY2siPQoVQmlsbE9yZGVyU3RhdHVzU2V0",
            "UmVxEiQKBnN0YXR1cxgBIAEoDjIULnBiLkJpbGxQbGF5ZXJTdGF0dXMiFwoV",
            "QmlsbE9yZGVyU3RhdHVzU2V0UmVzIicKFUJpbGxPcmRlclNraWxsc1NldFJl",
            "cRIOCgZza2lsbHMYASADKAUiFwoVQmlsbE9yZGVyU2tpbGxzU2V0UmVzIuwB",
            "CgtPcmRlckJ1dHRvbhISCgppc19wcmVzc2VkGAEgASgIEgwKBHRleHQYAiAB",
            "KAkSFQoNY2FsbGJhY2tfZGF0YRgDIAEoDBIhCgR0eXBlGAQgASgOMhMucGIu",
            "T3JkZXJCdXR0b25UeXBlEhIKCnJvdXRlcl91cmwYBSABKAkSKAoKc3R5bGVf",
            "dHlwZRgGIAEoDjIULnBiLk9yZGVyQnV0dG9uU3R5bGUSFwoPaXNfc2Vjb25k",
            "X3BvcHVwGAcgASgIEhgKEHNlY29uZF9wb3B1cF9tc2cYCCABKAkSEAoIZW5k",
            "X3RpbWUYCSABKAMi4AEKCE9yZGVyTXNnEg0KBXRpdGxlGAIgASgJEgsKA21z",
            "ZxgDIAEoCRIyCg9nZW5lcmF0aW9uX3R5cGUYBCABKA4yGS5wYi5HZW5yYXRp",
            "b25PcmRlck1zZ1R5cGUSFwoPZ2VuZXJhdGlvbl9kYXRhGAUgASgMEhIKCm9y",
            "ZGVyX3RpbWUYBiABKAMSIAoHYnV0dG9ucxgHIAMoCzIPLnBiLk9yZGVyQnV0",
            "dG9uEiMKBHR5cGUYCCABKA4yFS5wYi5PcmRlck1zZ1N0eWxlVHlwZRIQCghp",
            "c19wb3B1cBgJIAEoCCJACg5CaWxsRGVsRmlsZVJlcRIKCgJpZBgBIAEoAxIi",
            "CghmaWxlVHlwZRgCIAEoDjIQLnBiLkJpbGxGaWxlVHlwZSIQCg5CaWxsRGVs",
            "RmlsZVJlcyIoCg9CaWxsT3JkZXJSZWRNc2cSFQoNdW5yZWFkZWRfbnVtcxgB",
            "IAEoAyIbCgxCaWxsVm9pY2VSZXESCwoDdXJsGAEgASgJIg4KDEJpbGxWb2lj",
            "ZVJlcyIdCg5CaWxsUGljdHVyZVJlcRILCgN1cmwYASABKAkiEAoOQmlsbFBp",
            "Y3R1cmVSZXMiTwoYQnJvYWRjYXN0QmlsbENoZWNrU3RhdHVzEhEKCXBsYXll",
            "cl9pZBgBIAEoAxIgCgRjYXJkGAIgASgLMhIucGIuQmlsbFBsYXllckNhcmQq",
            "TAoJQmlsbENtZElkEg0KCUJpbGxOb25lMRAAEhcKEUJpbGxPcmRlck1zZ0Nt",
            "ZElkEM62GBIXChFCaWxsT3JkZXJSZWRDbWRJZBDPthgqdQoNQmlsbE9yZGVy",
            "T3BlchILCgdCT19aRVJPEAASDQoJQk9fQWNjZXB0EAISDgoKQk9fRGVsaXZl",
            "chADEhUKEUJPX0NvbmZpcm1EZWxpdmVyEAQSDQoJQk9fUmVmdXNlEAUSEgoO",
            "Qk9fQk9TU19DQU5DRUwQBiqqAQoQQmlsbEludE9yZGVyT3BlchIOCgpCT0lu",
            "dF9aRVJPEAASEwoPQk9JbnRfU3lzUmVmdXNlEAESFwoTQk9JbnRfU3lzU2V0",
            "dGxlbWVudBACEhMKD0JPSW50X1N5c1JlZnVuZBADEhQKEEJPSW50X0RlbE9y",
            "ZGVySWQQBBIYChRCT0ludF9Cb3NzX0NvbXBsYWludBAFEhMKD0JPSW50X1N5",
            "c1VubG9jaxAGKqwCChBCaWxsT3JkZXJfU3RhdHVzEhEKDUJPU3RhdHVzX1pF",
            "Uk8QABISCg5CT1N0YXR1c19PcmRlchABEhMKD0JPU3RhdHVzX0FjY2VwdBAC",
            "EhQKEEJPU3RhdHVzX0RlbGl2ZXIQAxIbChdCT1N0YXR1c19Db25maXJtRGVs",
            "aXZlchAEEhMKD0JPU3RhdHVzX1JlZnVzZRAFEhcKE0JPU3RhdHVzX1N5c19S",
            "ZWZ1c2UQBhIXChNCT1N0YXR1c19TZXR0bGVtZW50EAcSEwoPQk9TdGF0dXNf",
            "UmVmdW5kEAgSEwoPQk9TdGF0dXNfQ2FuY2VsEAkSHQoZQk9TdGF0dXNfQ29t",
            "cGxhaW50X1JlZnVuZBAKEhkKFUJPU3RhdHVzX09yZGVyX1VubG9jaxALKkMK",
            "C0JpbGxIaXN0b3J5EgsKB0JIX1pFUk8QABINCglCSF9BY2NlcHQQARIMCghC",
            "SF9PcmRlchACEgoKBkJIX0FsbBADKnMKD0JpbGxIaXN0b3J5VGltZRIMCghC",
            "SFRfWkVSTxAAEgsKB0JIVF9BbGwQARIRCg1CSFRfVGhpc01vbnRoEAISEQoN",
            "QkhUX0xhc3RNb250aBADEhAKDEJIVF9UaGlzV2VlaxAEEg0KCUJIVF9Ub2Rh",
            "eRAFKkYKEEJpbGxTa2lsbF9TdGF0dXMSGAoUQlNraWxsX1N0YXR1c19Ob3Jt",
            "YWwQABIYChRCU2tpbGxfU3RhdHVzX0Nsb3NlZBABKjQKCU9yZGVyUm9sZRIL",
            "CgdPUl9aRVJPEAASCwoHT1JfQk9TUxABEg0KCU9SX1NFUlZFUhACKkkKEEJp",
            "bGxQbGF5ZXJTdGF0dXMSCwoHQlBfTk9ORRAAEgsKB0JQX09QRU4QARIMCghC",
            "UF9DTE9TRRACEg0KCUJQX0ZSRUVaRRADKpEBChVCaWxsUGxheWVyQ2hlY2tT",
            "dGF0dXMSDAoIQlBDX05vbmUQABIQCgxCUENfQ0hFQ0tJTkcQARIUChBCUENf",
            "Q0hFQ0tFRF9TVUNDEAISFAoQQlBDX0NIRUNLRURfRkFJTBADEhMKD0JQQ19S",
            "RV9DSEVDS0lORxAEEhcKE0JQQ19SRV9DSEVDS0VEX0ZBSUwQBSp3Cg9PcmRl",
            "ckJ1dHRvblR5cGUSFgoST1JERVJfQlVUVElPTl9OT05FEAASGAoUT1JERVJf",
            "QlVUVElPTl9OT1JNQUwQARIYChRPUkRFUl9CVVRUSU9OX0NBTkNFTBACEhgK",
            "FE9SREVSX0JVVFRJT05fUk9VVEVSEAQqQwoVR2VucmF0aW9uT3JkZXJNc2dU",
            "eXBlEhQKEE9SREVSX0dfTVNHX05PTkUQABIUChBPUkRFUl9HX01TR19CSUxM",
            "EAEqXgoQT3JkZXJCdXR0b25TdHlsZRIWChJPcmRlckJ0blN0eWxlX05PTkUQ",
            "ABIYChRPcmRlckJ0blN0eWxlX05vcm1hbBABEhgKFE9yZGVyQnRuU3R5bGVf",
            "Q2FuY2VsEAIqkQEKEU9yZGVyTXNnU3R5bGVUeXBlEhgKFE9SREVSX01TR19T",
            "VFlMRV9OT05FEAASGgoWT1JERVJfTVNHX1NUWUxFX05PUk1BTBABEhgKFE9S",
            "REVSX01TR19TVFlMRV9URVhUEAISFQoRT1JERVJfTVNHX1NUWUxFXzIQAxIV",
            "ChFPUkRFUl9NU0dfU1RZTEVfMxAEKiwKDEJpbGxGaWxlVHlwZRIOCgpGVF9Q",
            "aWN0dXJlEAASDAoIRlRfVm9pY2UQAUIGogIDUEIzYgZwcm90bzM="));
      // The empty dependency array means the descriptor imports no other proto files, so every
      // type it refers to must be one of those listed here. The first array gives the top-level
      // enum types in descriptor order. Each GeneratedClrTypeInfo then ties one message class to
      // its static Parser and to its property names, matched field by field. For example, Id binds
      // to BillOrder's first declared field and Role to its twenty-eighth. A null name list marks
      // a message with no fields, such as BillConfReq. The trailing nulls mean no oneofs, nested
      // enums or nested classes, except BillConfRes, whose two null entries are nested messages
      // without classes of their own.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pb.BillCmdId), typeof(global::Pb.BillOrderOper), typeof(global::Pb.BillIntOrderOper), typeof(global::Pb.BillOrder_Status), typeof(global::Pb.BillHistory), typeof(global::Pb.BillHistoryTime), typeof(global::Pb.BillSkill_Status), typeof(global::Pb.OrderRole), typeof(global::Pb.BillPlayerStatus), typeof(global::Pb.BillPlayerCheckStatus), typeof(global::Pb.OrderButtonType), typeof(global::Pb.GenrationOrderMsgType), typeof(global::Pb.OrderButtonStyle), typeof(global::Pb.OrderMsgStyleType), typeof(global::Pb.BillFileType), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillSkillConf), global::Pb.BillSkillConf.Parser, new[]{ "Id", "Name", "LinearStartColor", "LinearEndColor", "GiftId", "GiftNum", "MaxNum", "ServiceTime", "UnitName", "Status", "TextUncheckColor", "TextCheckedColor", "BorderUncheckColor", "BorderCheckedColor" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillLevelConf), global::Pb.BillLevelConf.Parser, new[]{ "Level", "IconUrl" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrder), global::Pb.BillOrder.Parser, new[]{ "Id", "PlayerId", "PlayerName", "PlayerIcon", "PlayerId2", "Tick", "SkillInfo", "Num", "Status", "OrderTime", "UpdateTime", "Buttons", "StatusTips", "NoticeTips", "RoleTips", "ClanId", "ClanIconWord", "ClanLevelName", "ClanName", "ClanLevel", "ShortStatusTips", "ShortStatusColor", "ServantRoomId", "NoticeRouter", "NoticeColor", "CounterDown", "Gold", "Role" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderReq), global::Pb.BillOrderReq.Parser, new[]{ "ToPlayerId", "SkillId", "Num", "Remark" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderRes), global::Pb.BillOrderRes.Parser, new[]{ "Order" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderOperReq), global::Pb.BillOrderOperReq.Parser, new[]{ "OpType", "OrderId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderOperRes), global::Pb.BillOrderOperRes.Parser, new[]{ "OpType", "Order" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderIntOperReq), global::Pb.BillOrderIntOperReq.Parser, new[]{ "OpType", "OrderId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderIntOperRes), global::Pb.BillOrderIntOperRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderListReq), global::Pb.BillOrderListReq.Parser, new[]{ "OpType", "TimeType", "Page" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderListRes), global::Pb.BillOrderListRes.Parser, new[]{ "List", "CountNum", "CountTick", "ProcessingNum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillConfReq), global::Pb.BillConfReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillConfRes), global::Pb.BillConfRes.Parser, new[]{ "Skills", "Levels", "MaxSkillNum", "MaxSummaryNum" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, null, }),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillPlayer), global::Pb.BillPlayer.Parser, new[]{ "PlayerId", "Name", "Sex", "Level", "OrderNum", "Voice", "Skills", "Pics", "RoomId", "Signature", "Status", "Icon", "ClanId", "ClanName", "ClanIconWord", "ClanLevel", "IsOnline", "VoiceSec" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillPlayerCheck), global::Pb.BillPlayerCheck.Parser, new[]{ "Status", "Signature", "Pics", "Voice", "VoiceSec" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillPlayerCard), global::Pb.BillPlayerCard.Parser, new[]{ "Level", "Skills", "Status", "CheckStatus" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderSetReq), global::Pb.BillOrderSetReq.Parser, new[]{ "Skills", "Signature", "Pics", "Voice", "VoiceSec" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderSetRes), global::Pb.BillOrderSetRes.Parser, new[]{ "Player", "Check" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetBillPlayerReq), global::Pb.GetBillPlayerReq.Parser, new[]{ "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetBillPlayerRes), global::Pb.GetBillPlayerRes.Parser, new[]{ "Player", "Check" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderStatusSetReq), global::Pb.BillOrderStatusSetReq.Parser, new[]{ "Status" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderStatusSetRes), global::Pb.BillOrderStatusSetRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderSkillsSetReq), global::Pb.BillOrderSkillsSetReq.Parser, new[]{ "Skills" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderSkillsSetRes), global::Pb.BillOrderSkillsSetRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.OrderButton), global::Pb.OrderButton.Parser, new[]{ "IsPressed", "Text", "CallbackData", "Type", "RouterUrl", "StyleType", "IsSecondPopup", "SecondPopupMsg", "EndTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.OrderMsg), global::Pb.OrderMsg.Parser, new[]{ "Title", "Msg", "GenerationType", "GenerationData", "OrderTime", "Buttons", "Type", "IsPopup" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillDelFileReq), global::Pb.BillDelFileReq.Parser, new[]{ "Id", "FileType" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillDelFileRes), global::Pb.BillDelFileRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillOrderRedMsg), global::Pb.BillOrderRedMsg.Parser, new[]{ "UnreadedNums" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillVoiceReq), global::Pb.BillVoiceReq.Parser, new[]{ "Url" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillVoiceRes), global::Pb.BillVoiceRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillPictureReq), global::Pb.BillPictureReq.Parser, new[]{ "Url" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BillPictureRes), global::Pb.BillPictureRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BroadcastBillCheckStatus), global::Pb.BroadcastBillCheckStatus.Parser, new[]{ "PlayerId", "Card" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
