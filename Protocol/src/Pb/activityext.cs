#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>Holder for reflection information generated from pb/activity.ext.proto</summary>
  public static class ActivityExtReflection {
    #region Descriptor
    /// <summary>File descriptor for pb/activity.ext.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor, which the runtime runs before this getter
      // can execute. So a caller never sees null once type initialization has succeeded. If
      // decoding or building the descriptor threw, the class stays broken: this access and every
      // later one throw TypeInitializationException instead of returning a value.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only in the static constructor and never reassigned. Every caller of Descriptor
    /// therefore shares one FileDescriptor instance for the life of the process. No locking is
    /// needed, because the runtime guarantees the static constructor runs once and finishes before
    /// other threads can use the class.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, the first time anything on this class is touched. The work has two steps. It
    /// first decodes the embedded descriptor bytes, then binds them to the generated CLR types.
    /// That order is required: FromGeneratedCode needs the complete byte array before it can match
    /// message and enum names against the type table. Any exception here surfaces as a
    /// type-initialization failure on first use of Descriptor.
    /// </summary>
    static ActivityExtReflection() {
      // The pieces are joined in the order written and decoded as one base64 text. Only the final
      // piece carries "=" padding, so the pieces must stay in order and unaltered. Dropping,
      // reordering or editing a piece either makes FromBase64String throw a FormatException or
      // yields bytes that the descriptor parser rejects. Either failure escapes the static
      // constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVwYi9hY3Rpdml0eS5leHQucHJvdG8SAnBiIhUKBkludDMycxILCgNhcnIY",
            "ASADKAUizQIKEEFjdGl2aXR5UmVzb3VyY2USJgoIbG9jYXRpb24YASABKA4y",
            "FC5wYi5BY3Rpdml0eUxvY2F0aW9uEhQKDGFjdGl2aXR5X3VybBgCIAEoCRIW",
            "Cg5wcm9ncmVzc19jb2xvchgDIAEoCRIYChBlbnRlcl9iYWNrZ3JvdW5kGAQg",
            "ASgJEh4KFmVudGVyX3NtYWxsX2JhY2tncm91bmQYBSABKAkSFwoPY2FyZF9i",
            "YWNrZ3JvdW5kGAYgASgJEhoKEnBsYXllcl9wYWdlX3N0YXR1cxgHIAEoCBIs",
            "ChBwbGF5ZXJfcGFnZV90eXBlGAggASgOMhIucGIuUGxheWVyUGFnZVR5cGUS",
            "FwoPcGxheWVyX3BhZ2VfdXJsGAkgASgJEi0KEHJvb21zdWJpbmZvX3Nob3cY",
            "CiABKA4yEy5wYi5Sb29tU3ViSW5mb1Nob3ci2wIKDEFjdGl2aXR5VGFzaxIK",
            "CgJpZBgBIAEoBRIMCgRuYW1lGAIgASgJEiIKBHR5cGUYAyABKA4yFC5wYi5B",
            "Y3Rpdml0eVRhc2tUeXBlEhIKCnRyaWdnZXJfaWQYBCADKAUSMQoMdHJpZ2dl",
            "cl90eXBlGAUgASgOMhsucGIuQWN0aXZpdHlUYXNrVHJpZ2dlclR5cGUSFQoN",
            "dHJpZ2dlcl9wb2ludBgGIAEoAxI8ChJ0cmlnZ2VyX3BvaW50X3R5cGUYByAB",
            "KA4yIC5wYi5BY3Rpdml0eVRhc2tUcmlnZ2VyUG9pbnRUeXBlEhoKBnJld2Fy",
            "ZBgIIAMoCzIKLnBiLkludDMycxIfCgtyb29tX3Jld2FyZBgJIAMoCzIKLnBi",
            "LkludDMycxIaChJwbGF5ZXJfYXdhcmRfcG9pbnQYCiABKAMSGAoQcm9vbV9h",
            "d2FyZF9wb2ludBgLIAEoAyLMAQoLUmVsQWN0aXZpdHkSCgoCaWQYASABKAUS",
            "DAoEbmFtZRgCIAEoCRIhCgR0eXBlGAMgASgOMhMucGIuUmVsQWN0aXZpdHlU",
            "eXBlEg8KB2dpZnRfaWQYBCADKAUSHwoFdGFza3MYBSADKAsyEC5wYi5BY3Rp",
            "dml0eVRhc2sSEgoKc3RhcnRfdGltZRgGIAEoAxIQCghlbmRfdGltZRgHIAEo",
            "AxIYChBndWFyYW50ZWVkX3RpbWVzGAggASgDEg4KBmdlbmRlchgJIAEoBSLA",
            "AQoIQWN0aXZpdHkSCgoCaWQYASABKAUSDAoEbmFtZRgCIAEoCRIOCgZzdGF0",
            "dXMYAyABKAgSHgoEdHlwZRgEIAEoDjIQLnBiLkFjdGl2aXR5VHlwZRISCgpz",
            "dGFydF90aW1lGAUgASgDEhAKCGVuZF90aW1lGAYgASgDEiYKCHJlc291cmNl",
            "GAcgASgLMhQucGIuQWN0aXZpdHlSZXNvdXJjZRIcCgNyZWwYCCADKAsyDy5w",
            "Yi5SZWxBY3Rpdml0eSKyAQoLQ29uZldlbGZhcmUSCgoCaWQYASABKAUSDQoF",
            "Z3JvdXAYAiABKAUSEwoLcmVsYXRpdmVfaWQYAyABKAUSDgoGc3RhdHVzGAQg",
            "ASgFEhMKC3RyaWdnZXJfbnVtGAUgASgDEhQKDHRyaWdnZXJfdHlwZRgGIAEo",
            "BRIUCgx0cmlnZ2VyX3JhdGUYByABKAUSEQoJbnVtX2xpbWl0GAggASgDEg8K",
            "B3ByZXBvc2UYCSADKAUibQoJU29ydFBhcmFtEhEKCXBsYXllcl9pZBgBIAEo",
            "AxITCgthY3Rpdml0eV9pZBgCIAEoBRIXCg9yZWxfYWN0aXZpdHlfaWQYAyAB",
            "KAUSDAoEcGFnZRgEIAEoBRIRCglwYWdlX3NpemUYBSABKAMi9wEKClNvcnRS",
            "ZXN1bHQSDAoEc29ydBgBIAEoAxIKCgJpZBgCIAEoAxILCgNpZDIYAyABKAMS",
            "DAoEbmFtZRgEIAEoCRIMCgRpY29uGAUgASgJEgwKBGdvbGQYBiABKAMSDQoF",
            "cG9pbnQYByABKAMSCwoDbnVtGAggASgDEg8KB3Jvb21faWQYCSABKAMSEQoJ",
            "cm9vbV9uYW1lGAogASgJEhAKCGxpa2VfbnVtGAsgASgFEg8KB2lzX2xpa2UY",
            "DCABKAgSCwoDbXNnGA0gASgJEhYKDmxhc3RfcGxheWVyX2lkGA4gASgDEhAK",
            "CHJlc291cmNlGA8gASgJImMKDVBsYXllclNvcnRNc2cSCgoCaWQYASABKAMS",
            "CwoDaWQyGAIgASgDEgwKBG5hbWUYAyABKAkSDAoEaWNvbhgEIAEoCRIOCgZn",
            "ZW5kZXIYBSABKAUSDQoFcG9pbnQYBiABKAMizwEKDk1hbnlTb3J0UmVzdWx0",
            "Eh8KBGxpc3QYASADKAsyES5wYi5QbGF5ZXJTb3J0TXNnEgwKBHNvcnQYAiAB",
            "KAMSDAoEZ29sZBgDIAEoAxINCgVwb2ludBgEIAEoAxILCgNudW0YBSABKAMS",
            "DwoHcm9vbV9pZBgGIAEoAxIRCglyb29tX25hbWUYByABKAkSEAoIbGlrZV9u",
            "dW0YCCABKAUSDwoHaXNfbGlrZRgJIAEoCBILCgNtc2cYCiABKAkSEAoIcmVz",
            "b3VyY2UYCyABKAkiggEKBVRoZW1lEgoKAmlkGAEgASgFEgwKBG5hbWUYAiAB",
            "KAkSDAoEdHlwZRgDIAEoBRIOCgZzdGF0dXMYBCABKAgSEgoKc3RhcnRfdGlt",
            "ZRgFIAEoAxIQCghlbmRfdGltZRgGIAEoAxIOCgZleHRlbmQYByABKAkSCwoD",
            "a2V5GAggASgJImgKB0NvbW1lbnQSEQoJcGxheWVyX2lkGAEgASgDEhMKC3Bs",
            "YXllcl9uYW1lGAIgASgJEhMKC3BsYXllcl9pY29uGAMgASgJEg8KB2NvbnRl",
            "bnQYBCABKAkSDwoHY3JlYXRlZBgFIAEoAyJzCghOYW1lTGlzdBIRCglwbGF5",
            "ZXJfaWQYASABKAMSEwoLcGxheWVyX25hbWUYAiABKAkSEwoLcGxheWVyX2lj",
            "b24YAyABKAkSDQoFZ3JvdXAYBCABKAMSDQoFcG9pbnQYBSABKAMSDAoEc29y",
            "dBgGIAEoAyI7Cg5OYW1lTGlzdFJlc3VsdBIaCgRsaXN0GAEgAygLMgwucGIu",
            "TmFtZUxpc3QSDQoFZ3JvdXAYAiABKAMiYwoLV2VsZmFyZUluZm8SEgoKd2Vs",
            "ZmFyZV9pZBgBIAEoBRIMCgR0eXBlGAIgASgFEiEKBnN0YXR1cxgDIAEoDjIR",
            "LnBiLldlbGZhcmVTYXRhdXMSDwoHY3JlYXRlZBgEIAEoAyJNCghDYXJkR2lm",
            "dBIPCgd0YXNrX2lkGAEgASgFEg8KB2dpZnRfaWQYAiADKAUSEAoIZ2lmdF9u",
            "dW0YAyABKAMSDQoFcG9pbnQYBCABKAMiKAoIU2lnbkluZm8SCwoDZGF5GAEg",
            "ASgDEg8KB2NyZWF0ZWQYAiABKAMiWgoMTGlzdEdpZnRTaG93Eg8KB2dpZnRf",
            "aWQYASABKAUSEQoJZ2lmdF9uYW1lGAIgASgJEhUKDWdpZnRfY2F0ZWdvcnkY",
            "AyABKAUSDwoHY2FuX2J1eRgEIAEoBSI3CgZOdW1iZXISDgoGbnVtYmVyGAEg",
            "ASgFEgwKBGNhdGUYAiABKAUSDwoHY3JlYXRlZBgDIAEoAyJ8ChFOdW1iZXJB",
            "d2FyZFBsYXllchIRCglwbGF5ZXJfaWQYASABKAMSCwoDaWQyGAIgASgDEhMK",
            "C3BsYXllcl9uYW1lGAMgASgJEhMKC3BsYXllcl9pY29uGAQgASgJEg4KBm51",
            "bWJlchgFIAEoBRINCgVsZXZlbBgGIAEoBSI4CgxTcGVjaWFsQXdhcmQSDAoE",
            "dHlwZRgBIAEoBRILCgNudW0YAiABKAUSDQoFY291bnQYAyABKAUilgEKClBs",
            "YXllclRpbWUSEQoJcGxheWVyX2lkGAEgASgDEgsKA2lkMhgCIAEoAxITCgtw",
            "bGF5ZXJfbmFtZRgDIAEoCRITCgtwbGF5ZXJfaWNvbhgEIAEoCRIMCgR0aW1l",
            "GAUgASgFEgwKBHJhdGUYBiABKAUSDAoEY2F0ZRgHIAEoBRIUCgxjb21wYW55",
            "X3RpbWUYCCABKAUiEAoOR2V0QWN0aXZpdHlSZXEiUgoOR2V0QWN0aXZpdHlS",
            "ZXMSHgoIYWN0aXZpdHkYASADKAsyDC5wYi5BY3Rpdml0eRIgCgd3ZWxmYXJl",
            "GAIgAygLMg8ucGIuQ29uZldlbGZhcmUiRgoWQWN0aXZpdHlSb29tU3ViSW5m",
            "b1JlcRITCgthY3Rpdml0eV9pZBgBIAEoBRIXCg9yZWxfYWN0aXZpdHlfaWQY",
            "AiABKAUiMwoWQWN0aXZpdHlSb29tU3ViSW5mb1JlcxIMCgRzb3J0GAEgASgD",
            "EgsKA251bRgCIAEoAyJSCg9DYXJkUHJvZ3Jlc3NSZXESEwoLYWN0aXZpdHlf",
            "aWQYASABKAUSFwoPcmVsX2FjdGl2aXR5X2lkGAIgASgFEhEKCXBsYXllcl9p",
            "ZBgDIAEoAyJXCg9DYXJkUHJvZ3Jlc3NSZXMSEwoLcG9pbnRfdG90YWwYASAB",
            "KAMSEwoLcG9pbnRfZXh0cmEYAiABKAMSGgoEZ2lmdBgDIAMoCzIMLnBiLkNh",
            "cmRHaWZ0IlsKDENvdW50U29ydFJlcRITCgthY3Rpdml0eV9pZBgBIAEoBRIX",
            "Cg9yZWxfYWN0aXZpdHlfaWQYAiABKAUSDwoHZ2lmdF9pZBgDIAEoBRIMCgRj",
            "YXRlGAQgASgJIg4KDENvdW50U29ydFJlcyJOCg1QbGF5ZXJTb3J0UmVxEhwK",
            "BXBhcmFtGAEgASgLMg0ucGIuU29ydFBhcmFtEgwKBHR5cGUYAiABKAUSEQoJ",
            "cGxheWVyX2lkGAMgASgDIlwKDVBsYXllclNvcnRSZXMSHAoEbGlzdBgBIAMo",
            "CzIOLnBiLlNvcnRSZXN1bHQSHgoGcGxheWVyGAIgASgLMg4ucGIuU29ydFJl",
            "c3VsdBINCgV0b3RhbBgDIAEoAyJSChFNYW55UGxheWVyU29ydFJlcRIcCgVw",
            "YXJhbRgBIAEoCzINLnBiLlNvcnRQYXJhbRIMCgR0eXBlGAIgASgFEhEKCXBs",
            "YXllcl9pZBgDIAEoAyJoChFNYW55UGxheWVyU29ydFJlcxIgCgRsaXN0GAEg",
            "AygLMhIucGIuTWFueVNvcnRSZXN1bHQSDQoFdG90YWwYAiABKAMSIgoGcGxh",
            "eWVyGAMgASgLMhIucGIuTWFueVNvcnRSZXN1bHQiUAoPTWFueVJvb21Tb3J0",
            "UmVxEhwKBXBhcmFtGAEgASgLMg0ucGIuU29ydFBhcmFtEgwKBHR5cGUYAiAB",
            "KAUSEQoJcGxheWVyX2lkGAMgASgDImQKD01hbnlSb29tU29ydFJlcxIgCgRs",
            "aXN0GAEgAygLMhIucGIuTWFueVNvcnRSZXN1bHQSDQoFdG90YWwYAiABKAMS",
            "IAoEcm9vbRgDIAEoCzISLnBiLk1hbnlTb3J0UmVzdWx0IjwKC1Jvb21Tb3J0",
            "UmVxEhwKBXBhcmFtGAEgASgLMg0ucGIuU29ydFBhcmFtEg8KB3Jvb21faWQY",
            "AiABKAMiWAoLUm9vbVNvcnRSZXMSHAoEbGlzdBgBIAMoCzIOLnBiLlNvcnRS",
            "ZXN1bHQSHAoEcm9vbRgCIAEoCzIOLnBiLlNvcnRSZXN1bHQSDQoFdG90YWwY",
            "AyABKAMiUAoNR2V0R29vZE51bVJlcRIRCglwbGF5ZXJfaWQYASABKAMSEwoL",
            "YWN0aXZpdHlfaWQYAiABKAUSFwoPcmVsX2FjdGl2aXR5X2lkGAMgASgFIh8K",
            "DUdldEdvb2ROdW1SZXMSDgoGbnVtYmVyGAEgASgDIlEKDlJhbmRHb29kTnVt",
            "UmVxEhEKCXBsYXllcl9pZBgBIAEoAxITCgthY3Rpdml0eV9pZBgCIAEoBRIX",
            "Cg9yZWxfYWN0aXZpdHlfaWQYAyABKAUiOgoOUmFuZEdvb2ROdW1SZXMSDgoG",
            "bnVtYmVyGAEgASgDEhgKEGd1YXJhbnRlZWRfYXdhcmQYAiABKAgicAoOQmlu",
            "ZEdvb2ROdW1SZXESEwoLYWN0aXZpdHlfaWQYASABKAUSFwoPcmVsX2FjdGl2",
            "aXR5X2lkGAIgASgFEg4KBm51bWJlchgDIAEoAxISCgpvbGRfbnVtYmVyGAQg",
            "ASgDEgwKBHVzZWQYBSABKAgiEAoOQmluZEdvb2ROdW1SZXMiQQoRQnV5Um9j",
            "a0dvb2ROdW1SZXESEwoLYWN0aXZpdHlfaWQYASABKAUSFwoPcmVsX2FjdGl2",
            "aXR5X2lkGAIgASgFIhMKEUJ1eVJvY2tHb29kTnVtUmVzIlIKD0dldFBsYXll",
            "clBheVJlcRIRCglwbGF5ZXJfaWQYASABKAMSEwoLYWN0aXZpdHlfaWQYAiAB",
            "KAUSFwoPcmVsX2FjdGl2aXR5X2lkGAMgASgFIpIBCg9HZXRQbGF5ZXJQYXlS",
            "ZXMSEQoJcGF5X2NvdW50GAEgASgDEg0KBXRpbWVzGAIgASgFEhMKC2NvdW50",
            "X3RpbWVzGAMgASgFEhYKDmJpbmRfbnVtX3RpbWVzGAQgASgFEhcKD2d1YXJh",
            "bnRlZWRfdXNlZBgFIAEoBRIXCg9ndWFyYW50ZWVkX3BsYW4YBiABKAUiDQoL",
            "R2V0VGhlbWVSZXEiKAoLR2V0VGhlbWVSZXMSGQoGdGhlbWVzGAEgAygLMgku",
            "cGIuVGhlbWUiEAoOR29vZE51bUxpc3RSZXEiOQoOR29vZE51bUxpc3RSZXMS",
            "DAoEbGlzdBgBIAMoAxIMCgR1c2VkGAIgASgDEgsKA251bRgDIAEoAyITChFC",
            "dXlHb29kTnVtU2xvdFJlcSITChFCdXlHb29kTnVtU2xvdFJlcyIdCg1EZWxH",
            "b29kTnVtUmVxEgwKBG51bXMYASADKAMiDwoNRGVsR29vZE51bVJlcyIcCg1V",
            "c2VHb29kTnVtUmVxEgsKA251bRgBIAEoAyIPCg1Vc2VHb29kTnVtUmVzIkIK",
            "Ekd1YXJhbnRlZWRBd2FyZFJlcRITCgthY3Rpdml0eV9pZBgBIAEoBRIXCg9y",
            "ZWxfYWN0aXZpdHlfaWQYAiABKAUiMgoSR3VhcmFudGVlZEF3YXJkUmVzEg8K",
            "B2dpZnRfaWQYASABKAUSCwoDbnVtGAIgASgDImQKEVB1Ymxpc2hDb21tZW50",
            "UmVxEhMKC2FjdGl2aXR5X2lkGAEgASgFEhcKD3JlbF9hY3Rpdml0eV9pZBgC",
            "IAEoBRIOCgZub3RpY2UYAyABKAkSEQoJc2hvd19uYW1lGAQgASgIIhMKEVB1",
            "Ymxpc2hDb21tZW50UmVzIl8KDkxpc3RDb21tZW50UmVxEhMKC2FjdGl2aXR5",
            "X2lkGAEgASgFEhcKD3JlbF9hY3Rpdml0eV9pZBgCIAEoBRIMCgRwYWdlGAMg",
            "ASgDEhEKCXBhZ2Vfc2l6ZRgEIAEoAyIrCg5MaXN0Q29tbWVudFJlcxIZCgRs",
            "aXN0GAEgAygLMgsucGIuQ29tbWVudCI/Cg9MaXN0TmFtZUxpc3RSZXESEwoL",
            "YWN0aXZpdHlfaWQYASABKAUSFwoPcmVsX2FjdGl2aXR5X2lkGAIgASgFIjMK",
            "D0xpc3ROYW1lTGlzdFJlcxIgCgRsaXN0GAEgAygLMhIucGIuTmFtZUxpc3RS",
            "ZXN1bHQiXQoMR2l2ZUFMaWtlUmVxEhMKC2FjdGl2aXR5X2lkGAEgASgFEhcK",
            "D3JlbF9hY3Rpdml0eV9pZBgCIAEoBRIRCglwbGF5ZXJfaWQYAyADKAMSDAoE",
            "dHlwZRgEIAEoBSIdCgxHaXZlQUxpa2VSZXMSDQoFYXdhcmQYASABKAkiPgoN",
            "VXBsb2FkRmlsZVJlcRIMCgRmaWxlGAEgASgMEhEKCWZpbGVfbmFtZRgCIAEo",
            "CRIMCgRwYXRoGAMgASgJIhwKDVVwbG9hZEZpbGVSZXMSCwoDdXJsGAEgASgJ",
            "IjoKEVJlY2VpdmVXZWxmYXJlUmVxEhIKCndlbGZhcmVfaWQYASABKAUSEQoJ",
            "dGFyZ2V0X2lkGAIgASgDIiIKEVJlY2VpdmVXZWxmYXJlUmVzEg0KBWF3YXJk",
            "GAEgASgJIiUKDkxpc3RXZWxmYXJlUmVxEhMKC3JlbGF0aXZlX2lkGAEgASgF",
            "Ii8KDkxpc3RXZWxmYXJlUmVzEh0KBGxpc3QYASADKAsyDy5wYi5XZWxmYXJl",
            "SW5mbyImChBGaW5pc2hXZWxmYXJlUmVxEhIKCndlbGZhcmVfaWQYASABKAUi",
            "EgoQRmluaXNoV2VsZmFyZVJlcyJRCg5HZXRVc2VQb2ludFJlcRITCgthY3Rp",
            "dml0eV9pZBgBIAEoBRIXCg9yZWxfYWN0aXZpdHlfaWQYAiABKAUSEQoJcGxh",
            "eWVyX2lkGAMgASgDIjIKDkdldFVzZVBvaW50UmVzEg0KBXBvaW50GAEgASgD",
            "EhEKCXVzZV9wb2ludBgCIAEoAyJHCglEb1Rhc2tSZXESEwoLYWN0aXZpdHlf",
            "aWQYASABKAUSFwoPcmVsX2FjdGl2aXR5X2lkGAIgASgFEgwKBHR5cGUYAyAB",
            "KAUiHwoJRG9UYXNrUmVzEhIKCndlbGZhcmVfaWQYASADKAUiTgoLTGlzdFNp",
            "Z25SZXESEwoLYWN0aXZpdHlfaWQYASABKAUSFwoPcmVsX2FjdGl2aXR5X2lk",
            "GAIgASgFEhEKCXBsYXllcl9pZBgDIAEoAyIpCgtMaXN0U2lnblJlcxIaCgRs",
            "aXN0GAEgAygLMgwucGIuU2lnbkluZm8iPAoMRHJhd0x1Y2t5UmVxEhMKC2Fj",
            "dGl2aXR5X2lkGAEgASgFEhcKD3JlbF9hY3Rpdml0eV9pZBgCIAEoBSIeCgxE",
            "cmF3THVja3lSZXMSDgoGcmV3YXJkGAEgASgJIj8KD0xpc3RHaWZ0U2hvd1Jl",
            "cRITCgthY3Rpdml0eV9pZBgBIAEoBRIXCg9yZWxfYWN0aXZpdHlfaWQYAiAB",
            "KAUiMQoPTGlzdEdpZnRTaG93UmVzEh4KBGxpc3QYASADKAsyEC5wYi5MaXN0",
            "R2lmdFNob3ciawoKQWN0Vm90ZVJlcRITCgthY3Rpdml0eV9pZBgBIAEoBRIX",
            "Cg9yZWxfYWN0aXZpdHlfaWQYAiABKAUSEQoJdGFyZ2V0X2lkGAMgASgDEg8K",
            "B2dpZnRfaWQYBCABKAUSCwoDbnVtGAUgASgDIgwKCkFjdFZvdGVSZXMiNgoN",
            "UmFuZE51bWJlclJlcRIXCg9yZWxfYWN0aXZpdHlfaWQYASABKAUSDAoEY2F0",
            "ZRgCIAEoBSIfCg1SYW5kTnVtYmVyUmVzEg4KBm51bWJlchgBIAEoBSIoCg1M",
            "aXN0TnVtYmVyUmVxEhcKD3JlbF9hY3Rpdml0eV9pZBgBIAEoBSIpCg1MaXN0",
            "TnVtYmVyUmVzEhgKBGxpc3QYASADKAsyCi5wYi5OdW1iZXIiLQoSTGlzdE51",
            "bWJlckF3YXJkUmVxEhcKD3JlbF9hY3Rpdml0eV9pZBgBIAEoBSI5ChJMaXN0",
            "TnVtYmVyQXdhcmRSZXMSIwoEbGlzdBgBIAMoCzIVLnBiLk51bWJlckF3YXJk",
            "UGxheWVyIkEKE0xpc3RTcGVjaWFsQXdhcmRSZXESFwoPcmVsX2FjdGl2aXR5",
            "X2lkGAEgASgFEhEKCXBsYXllcl9pZBgCIAEoAyI1ChNMaXN0U3BlY2lhbEF3",
            "YXJkUmVzEh4KBGxpc3QYASADKAsyEC5wYi5TcGVjaWFsQXdhcmQiLwoHU2ln",
            "blJlcRIXCg9yZWxfYWN0aXZpdHlfaWQYASABKAUSCwoDZGF5GAIgASgDIgkK",
            "B1NpZ25SZXMiPAoOQ291bnRJbnZpdGVSZXESFwoPcmVsX2FjdGl2aXR5X2lk",
            "GAEgASgFEhEKCXBsYXllcl9pZBgCIAEoAyIkCg5Db3VudEludml0ZVJlcxIS",
            "CgppbnZpdGVfbnVtGAEgASgFIkEKE0dldFBsYXllclN1bW1hcnlSZXESFwoP",
            "cmVsX2FjdGl2aXR5X2lkGAEgASgFEhEKCXBsYXllcl9pZBgCIAEoAyLDBAoT",
            "R2V0UGxheWVyU3VtbWFyeVJlcxIRCglwbGF5ZXJfaWQYASABKAMSFQoNcmVn",
            "aXN0ZXJfdGltZRgCIAEoAxIVCg1yZWdpc3Rlcl9yYXRlGAMgASgFEhoKEm9u",
            "bGluZV9hbW91bnRfdGltZRgEIAEoBRISCgpmb2xsb3dfbnVtGAUgASgFEhsK",
            "E2ZvbGxvd19pbnRpbWF0ZV9udW0YBiABKAUSFAoMaW50aW1hdGVfbnVtGAcg",
            "ASgFEiYKDmxvbmdlc3RfcGxheWVyGAggASgLMg4ucGIuUGxheWVyVGltZRIr",
            "ChNkaXNzX2xvbmdlc3RfcGxheWVyGAkgASgLMg4ucGIuUGxheWVyVGltZRIY",
            "ChByZWNlaXZlX2dpZnRfbnVtGAogASgFEhsKE3JlY2VpdmVfZ2lmdF9hbW91",
            "bnQYCyABKAMSIQoZcmVjZWl2ZV9leHBlbnNpdmVfZ2lmdF9pZBgMIAEoBRIY",
            "ChBjcmFja19lZ2dfYW1vdW50GA0gASgDEhYKDmNyYWNrX2VnZ19yYXRlGA4g",
            "ASgFEhAKCGtleV93b3JkGA8gASgFEhMKC2xvbmdlc3RfZGF5GBAgASgFEhcK",
            "D2xvZ2VzdF9kYXlfdGltZRgRIAEoAxIfCgdmcmllbmRzGBIgAygLMg4ucGIu",
            "UGxheWVyVGltZRIhCglpbnRpbWF0ZXMYEyADKAsyDi5wYi5QbGF5ZXJUaW1l",
            "Eg4KBndlYWx0aBgUIAEoAxITCgt3ZWFsdGhfcmF0ZRgVIAEoBSolCg1BY3Rp",
            "dml0eUNtZElkEhQKEElDX0FjdGl2aXR5X05vbmUQACo9CgxBY3Rpdml0eVR5",
            "cGUSDQoJVHlwZV9Ob25lEAASDwoLVHlwZV9Ob3JtYWwQARINCglUeXBlX1Rh",
            "c2sQAirDAQoPUmVsQWN0aXZpdHlUeXBlEhEKDVJlbF9UeXBlX05vbmUQABIU",
            "ChBSZWxfVHlwZV9Hb29kTnVtEAESFgoSUmVsX1R5cGVfU29ydF9TZW5kEAIS",
            "FQoRUmVsX1R5cGVfU29ydF9HZXQQAxIRCg1SZWxfVHlwZV9NaW5lEAQSFQoR",
            "UmVsX1R5cGVfU29ydF9QYXkQBRIZChVSZWxfVHlwZV9Tb3J0X0NvbnN1bWUQ",
            "BhITCg9SZWxfVHlwZV9Db21tb24QByq4AQoQQWN0aXZpdHlUYXNrVHlwZRIS",
            "Cg5UYXNrX1R5cGVfTm9uZRAAEhEKDVRhc2tfVHlwZV9QYXkQARIWChJUYXNr",
            "X1R5cGVfR2lmdF9HZXQQAhIbChdUYXNrX1R5cGVfUm9vbV9HaWZ0X0dldBAD",
            "EhEKDVRhc2tfVHlwZV9CdXkQBBIXChNUYXNrX1R5cGVfR2lmdF9TZW5kEAYS",
            "HAoYVGFza19UeXBlX0NvbXBsZXRlZF9UYXNrEAcqjAEKF0FjdGl2aXR5VGFz",
            "a1RyaWdnZXJUeXBlEhoKFlRhc2tfVHJpZ2dlcl9UeXBlX05vbmUQABIeChpU",
            "YXNrX1RyaWdnZXJfVHlwZV9SZXBlYXRlZBABEhoKFlRhc2tfVHJpZ2dlcl9U",
            "eXBlX09uY2UQAhIZChVUYXNrX1RyaWdnZXJfVHlwZV9EYXkQAyqEAQocQWN0",
            "aXZpdHlUYXNrVHJpZ2dlclBvaW50VHlwZRIgChxUYXNrX1RyaWdnZXJfUG9p",
            "bnRfVHlwZV9Ob25lEAASHwobVGFza19UcmlnZ2VyX1BvaW50X1R5cGVfTnVt",
            "EAESIQodVGFza19UcmlnZ2VyX1BvaW50X1R5cGVfUG9pbnQQAip+ChBBY3Rp",
            "dml0eUxvY2F0aW9uEhEKDUxvY2F0aW9uX05vbmUQABIVChFMb2NhdGlvbl9M",
            "ZWZ0X1RvcBABEhYKEkxvY2F0aW9uX1JpZ2h0X1RvcBACEhMKD0xvY2F0aW9u",
            "X0JvdHRvbRADEhMKD0xvY2F0aW9uX0NlbnRlchAEKkYKCUNvdW50VHlwZRIS",
            "Cg5Db3VudFR5cGVfTm9uZRAAEhEKDUNvdW50VHlwZV9HZXQQARISCg5Db3Vu",
            "dFR5cGVfU2VuZBACKqMBCg5QbGF5ZXJQYWdlVHlwZRIXChNQbGF5ZXJQYWdl",
            "VHlwZV9Ob25lEAASEwoPT25lX1BvaW50X1BvaW50EAESEwoPVHdvX1BvaW50",
            "X1BvaW50EAISDwoLT25lX051bV9OdW0QAxIPCgtUd29fTnVtX05VbRAEEhEK",
            "DU9uZV9OdW1fUG9pbnQQBRIZChVUd29fUG9pbnRfUG9pbnRfQ291bnQQBipM",
            "Cg9Sb29tU3ViSW5mb1Nob3cSGAoUUm9vbVN1YkluZm9TaG93X05vbmUQABIO",
            "CgpTaG93X1BvaW50EAESDwoLU2hvd19QZW9wbGUQAiqHAQoNV2VsZmFyZVNh",
            "dGF1cxITCg9TdGF0dXNfTm9fU3RhcnQQABIQCgxTdGF0dXNfRG9pbmcQARIX",
            "ChNTdGF0dXNfV2FpdF9SZWNlaXZlEAISFAoQU3RhdHVzX0NvbXBsZXRlZBAD",
            "Eg8KC1N0YXR1c19QYXN0EAQSDwoLU3RhdHVzX092ZXIQBTLGEQoOQWN0aXZp",
            "dHlFeHRPYmoSNQoLR2V0QWN0aXZpdHkSEi5wYi5HZXRBY3Rpdml0eVJlcRoS",
            "LnBiLkdldEFjdGl2aXR5UmVzEk0KE0FjdGl2aXR5Um9vbVN1YkluZm8SGi5w",
            "Yi5BY3Rpdml0eVJvb21TdWJJbmZvUmVxGhoucGIuQWN0aXZpdHlSb29tU3Vi",
            "SW5mb1JlcxI4CgxDYXJkUHJvZ3Jlc3MSEy5wYi5DYXJkUHJvZ3Jlc3NSZXEa",
            "Ey5wYi5DYXJkUHJvZ3Jlc3NSZXMSMgoKR2V0R29vZE51bRIRLnBiLkdldEdv",
            "b2ROdW1SZXEaES5wYi5HZXRHb29kTnVtUmVzEjUKC1JhbmRHb29kTnVtEhIu",
            "cGIuUmFuZEdvb2ROdW1SZXEaEi5wYi5SYW5kR29vZE51bVJlcxI1CgtCaW5k",
            "R29vZE51bRISLnBiLkJpbmRHb29kTnVtUmVxGhIucGIuQmluZEdvb2ROdW1S",
            "ZXMSPgoOQnV5Um9ja0dvb2ROdW0SFS5wYi5CdXlSb2NrR29vZE51bVJlcRoV",
            "LnBiLkJ1eVJvY2tHb29kTnVtUmVzEjUKC0dvb2ROdW1MaXN0EhIucGIuR29v",
            "ZE51bUxpc3RSZXEaEi5wYi5Hb29kTnVtTGlzdFJlcxI+Cg5CdXlHb29kTnVt",
            "U2xvdBIVLnBiLkJ1eUdvb2ROdW1TbG90UmVxGhUucGIuQnV5R29vZE51bVNs",
            "b3RSZXMSMgoKVXNlR29vZE51bRIRLnBiLlVzZUdvb2ROdW1SZXEaES5wYi5V",
            "c2VHb29kTnVtUmVzEjIKCkRlbEdvb2ROdW0SES5wYi5EZWxHb29kTnVtUmVx",
            "GhEucGIuRGVsR29vZE51bVJlcxJBCg9HdWFyYW50ZWVkQXdhcmQSFi5wYi5H",
            "dWFyYW50ZWVkQXdhcmRSZXEaFi5wYi5HdWFyYW50ZWVkQXdhcmRSZXMSOAoM",
            "R2V0UGxheWVyUGF5EhMucGIuR2V0UGxheWVyUGF5UmVxGhMucGIuR2V0UGxh",
            "eWVyUGF5UmVzEjIKClBsYXllclNvcnQSES5wYi5QbGF5ZXJTb3J0UmVxGhEu",
            "cGIuUGxheWVyU29ydFJlcxI+Cg5NYW55UGxheWVyU29ydBIVLnBiLk1hbnlQ",
            "bGF5ZXJTb3J0UmVxGhUucGIuTWFueVBsYXllclNvcnRSZXMSOAoMTWFueVJv",
            "b21Tb3J0EhMucGIuTWFueVJvb21Tb3J0UmVxGhMucGIuTWFueVJvb21Tb3J0",
            "UmVzEiwKCFJvb21Tb3J0Eg8ucGIuUm9vbVNvcnRSZXEaDy5wYi5Sb29tU29y",
            "dFJlcxIvCglDb3VudFNvcnQSEC5wYi5Db3VudFNvcnRSZXEaEC5wYi5Db3Vu",
            "dFNvcnRSZXMSNQoLR2V0VXNlUG9pbnQSEi5wYi5HZXRVc2VQb2ludFJlcRoS",
            "LnBiLkdldFVzZVBvaW50UmVzEiwKCEdldFRoZW1lEg8ucGIuR2V0VGhlbWVS",
            "ZXEaDy5wYi5HZXRUaGVtZVJlcxI+Cg5QdWJsaXNoQ29tbWVudBIVLnBiLlB1",
            "Ymxpc2hDb21tZW50UmVxGhUucGIuUHVibGlzaENvbW1lbnRSZXMSNQoLTGlz",
            "dENvbW1lbnQSEi5wYi5MaXN0Q29tbWVudFJlcRoSLnBiLkxpc3RDb21tZW50",
            "UmVzEjgKDExpc3ROYW1lTGlzdBITLnBiLkxpc3ROYW1lTGlzdFJlcRoTLnBi",
            "Lkxpc3ROYW1lTGlzdFJlcxIvCglHaXZlQUxpa2USEC5wYi5HaXZlQUxpa2VS",
            "ZXEaEC5wYi5HaXZlQUxpa2VSZXMSMgoKVXBsb2FkRmlsZRIRLnBiLlVwbG9h",
            "ZEZpbGVSZXEaES5wYi5VcGxvYWRGaWxlUmVzEj4KDlJlY2VpdmVXZWxmYXJl",
            "EhUucGIuUmVjZWl2ZVdlbGZhcmVSZXEaFS5wYi5SZWNlaXZlV2VsZmFyZVJl",
            "cxI1CgtMaXN0V2VsZmFyZRISLnBiLkxpc3RXZWxmYXJlUmVxGhIucGIuTGlz",
            "dFdlbGZhcmVSZXMSOwoNRmluaXNoV2VsZmFyZRIULnBiLkZpbmlzaFdlbGZh",
            "cmVSZXEaFC5wYi5GaW5pc2hXZWxmYXJlUmVzEiYKBkRvVGFzaxINLnBiLkRv",
            "VGFza1JlcRoNLnBiLkRvVGFza1JlcxIsCghMaXN0U2lnbhIPLnBiLkxpc3RT",
            "aWduUmVxGg8ucGIuTGlzdFNpZ25SZXMSLwoJRHJhd0x1Y2t5EhAucGIuRHJh",
            "d0x1Y2t5UmVxGhAucGIuRHJhd0x1Y2t5UmVzEkQKEExpc3RTcGVjaWFsQXdh",
            "cmQSFy5wYi5MaXN0U3BlY2lhbEF3YXJkUmVxGhcucGIuTGlzdFNwZWNpYWxB",
            "d2FyZFJlcxI4CgxMaXN0R2lmdFNob3cSEy5wYi5MaXN0R2lmdFNob3dSZXEa",
            "Ey5wYi5MaXN0R2lmdFNob3dSZXMSKQoHQWN0Vm90ZRIOLnBiLkFjdFZvdGVS",
            "ZXEaDi5wYi5BY3RWb3RlUmVzEiAKBFNpZ24SCy5wYi5TaWduUmVxGgsucGIu",
            "U2lnblJlcxIyCgpSYW5kTnVtYmVyEhEucGIuUmFuZE51bWJlclJlcRoRLnBi",
            "LlJhbmROdW1iZXJSZXMSMgoKTGlzdE51bWJlchIRLnBiLkxpc3ROdW1iZXJS",
            "ZXEaES5wYi5MaXN0TnVtYmVyUmVzEkEKD0xpc3ROdW1iZXJBd2FyZBIWLnBi",
            "Lkxpc3ROdW1iZXJBd2FyZFJlcRoWLnBiLkxpc3ROdW1iZXJBd2FyZFJlcxI1",
            "CgtDb3VudEludml0ZRISLnBiLkNvdW50SW52aXRlUmVxGhIucGIuQ291bnRJ",
            "bnZpdGVSZXMSRAoQR2V0UGxheWVyU3VtbWFyeRIXLnBiLkdldFBsYXllclN1",
            "bW1hcnlSZXEaFy5wYi5HZXRQbGF5ZXJTdW1tYXJ5UmVzQgaiAgNQQjNiBnBy",
            "b3RvMw=="));
      // The empty FileDescriptor array declares that the embedded descriptor depends on no other
      // descriptor file. The first array lists the enum CLR types; the second lists message types
      // in descriptor order, with each Req immediately followed by its Res after the shared
      // records. Property names bind to fields by position, so they follow each message's own
      // field order. For example, PlayerSortRes lists List, Player, Total, while ManyPlayerSortRes
      // lists List, Total, Player. A message with no fields passes null names. The three trailing
      // nulls on every entry mean no oneofs, nested enums or nested messages. Number maps its
      // number field to Number_, because a C# member cannot share its enclosing type's name.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pb.ActivityCmdId), typeof(global::Pb.ActivityType), typeof(global::Pb.RelActivityType), typeof(global::Pb.ActivityTaskType), typeof(global::Pb.ActivityTaskTriggerType), typeof(global::Pb.ActivityTaskTriggerPointType), typeof(global::Pb.ActivityLocation), typeof(global::Pb.CountType), typeof(global::Pb.PlayerPageType), typeof(global::Pb.RoomSubInfoShow), typeof(global::Pb.WelfareSataus), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Int32s), global::Pb.Int32s.Parser, new[]{ "Arr" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ActivityResource), global::Pb.ActivityResource.Parser, new[]{ "Location", "ActivityUrl", "ProgressColor", "EnterBackground", "EnterSmallBackground", "CardBackground", "PlayerPageStatus", "PlayerPageType", "PlayerPageUrl", "RoomsubinfoShow" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ActivityTask), global::Pb.ActivityTask.Parser, new[]{ "Id", "Name", "Type", "TriggerId", "TriggerType", "TriggerPoint", "TriggerPointType", "Reward", "RoomReward", "PlayerAwardPoint", "RoomAwardPoint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RelActivity), global::Pb.RelActivity.Parser, new[]{ "Id", "Name", "Type", "GiftId", "Tasks", "StartTime", "EndTime", "GuaranteedTimes", "Gender" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Activity), global::Pb.Activity.Parser, new[]{ "Id", "Name", "Status", "Type", "StartTime", "EndTime", "Resource", "Rel" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ConfWelfare), global::Pb.ConfWelfare.Parser, new[]{ "Id", "Group", "RelativeId", "Status", "TriggerNum", "TriggerType", "TriggerRate", "NumLimit", "Prepose" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SortParam), global::Pb.SortParam.Parser, new[]{ "PlayerId", "ActivityId", "RelActivityId", "Page", "PageSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SortResult), global::Pb.SortResult.Parser, new[]{ "Sort", "Id", "Id2", "Name", "Icon", "Gold", "Point", "Num", "RoomId", "RoomName", "LikeNum", "IsLike", "Msg", "LastPlayerId", "Resource" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PlayerSortMsg), global::Pb.PlayerSortMsg.Parser, new[]{ "Id", "Id2", "Name", "Icon", "Gender", "Point" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ManySortResult), global::Pb.ManySortResult.Parser, new[]{ "List", "Sort", "Gold", "Point", "Num", "RoomId", "RoomName", "LikeNum", "IsLike", "Msg", "Resource" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Theme), global::Pb.Theme.Parser, new[]{ "Id", "Name", "Type", "Status", "StartTime", "EndTime", "Extend", "Key" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Comment), global::Pb.Comment.Parser, new[]{ "PlayerId", "PlayerName", "PlayerIcon", "Content", "Created" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.NameList), global::Pb.NameList.Parser, new[]{ "PlayerId", "PlayerName", "PlayerIcon", "Group", "Point", "Sort" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.NameListResult), global::Pb.NameListResult.Parser, new[]{ "List", "Group" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.WelfareInfo), global::Pb.WelfareInfo.Parser, new[]{ "WelfareId", "Type", "Status", "Created" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CardGift), global::Pb.CardGift.Parser, new[]{ "TaskId", "GiftId", "GiftNum", "Point" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SignInfo), global::Pb.SignInfo.Parser, new[]{ "Day", "Created" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListGiftShow), global::Pb.ListGiftShow.Parser, new[]{ "GiftId", "GiftName", "GiftCategory", "CanBuy" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Number), global::Pb.Number.Parser, new[]{ "Number_", "Cate", "Created" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.NumberAwardPlayer), global::Pb.NumberAwardPlayer.Parser, new[]{ "PlayerId", "Id2", "PlayerName", "PlayerIcon", "Number", "Level" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SpecialAward), global::Pb.SpecialAward.Parser, new[]{ "Type", "Num", "Count" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PlayerTime), global::Pb.PlayerTime.Parser, new[]{ "PlayerId", "Id2", "PlayerName", "PlayerIcon", "Time", "Rate", "Cate", "CompanyTime" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetActivityReq), global::Pb.GetActivityReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetActivityRes), global::Pb.GetActivityRes.Parser, new[]{ "Activity", "Welfare" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ActivityRoomSubInfoReq), global::Pb.ActivityRoomSubInfoReq.Parser, new[]{ "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ActivityRoomSubInfoRes), global::Pb.ActivityRoomSubInfoRes.Parser, new[]{ "Sort", "Num" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CardProgressReq), global::Pb.CardProgressReq.Parser, new[]{ "ActivityId", "RelActivityId", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CardProgressRes), global::Pb.CardProgressRes.Parser, new[]{ "PointTotal", "PointExtra", "Gift" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CountSortReq), global::Pb.CountSortReq.Parser, new[]{ "ActivityId", "RelActivityId", "GiftId", "Cate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CountSortRes), global::Pb.CountSortRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PlayerSortReq), global::Pb.PlayerSortReq.Parser, new[]{ "Param", "Type", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PlayerSortRes), global::Pb.PlayerSortRes.Parser, new[]{ "List", "Player", "Total" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ManyPlayerSortReq), global::Pb.ManyPlayerSortReq.Parser, new[]{ "Param", "Type", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ManyPlayerSortRes), global::Pb.ManyPlayerSortRes.Parser, new[]{ "List", "Total", "Player" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ManyRoomSortReq), global::Pb.ManyRoomSortReq.Parser, new[]{ "Param", "Type", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ManyRoomSortRes), global::Pb.ManyRoomSortRes.Parser, new[]{ "List", "Total", "Room" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RoomSortReq), global::Pb.RoomSortReq.Parser, new[]{ "Param", "RoomId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RoomSortRes), global::Pb.RoomSortRes.Parser, new[]{ "List", "Room", "Total" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetGoodNumReq), global::Pb.GetGoodNumReq.Parser, new[]{ "PlayerId", "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetGoodNumRes), global::Pb.GetGoodNumRes.Parser, new[]{ "Number" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RandGoodNumReq), global::Pb.RandGoodNumReq.Parser, new[]{ "PlayerId", "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RandGoodNumRes), global::Pb.RandGoodNumRes.Parser, new[]{ "Number", "GuaranteedAward" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BindGoodNumReq), global::Pb.BindGoodNumReq.Parser, new[]{ "ActivityId", "RelActivityId", "Number", "OldNumber", "Used" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BindGoodNumRes), global::Pb.BindGoodNumRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyRockGoodNumReq), global::Pb.BuyRockGoodNumReq.Parser, new[]{ "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyRockGoodNumRes), global::Pb.BuyRockGoodNumRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetPlayerPayReq), global::Pb.GetPlayerPayReq.Parser, new[]{ "PlayerId", "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetPlayerPayRes), global::Pb.GetPlayerPayRes.Parser, new[]{ "PayCount", "Times", "CountTimes", "BindNumTimes", "GuaranteedUsed", "GuaranteedPlan" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetThemeReq), global::Pb.GetThemeReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetThemeRes), global::Pb.GetThemeRes.Parser, new[]{ "Themes" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GoodNumListReq), global::Pb.GoodNumListReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GoodNumListRes), global::Pb.GoodNumListRes.Parser, new[]{ "List", "Used", "Num" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyGoodNumSlotReq), global::Pb.BuyGoodNumSlotReq.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyGoodNumSlotRes), global::Pb.BuyGoodNumSlotRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DelGoodNumReq), global::Pb.DelGoodNumReq.Parser, new[]{ "Nums" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DelGoodNumRes), global::Pb.DelGoodNumRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UseGoodNumReq), global::Pb.UseGoodNumReq.Parser, new[]{ "Num" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UseGoodNumRes), global::Pb.UseGoodNumRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GuaranteedAwardReq), global::Pb.GuaranteedAwardReq.Parser, new[]{ "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GuaranteedAwardRes), global::Pb.GuaranteedAwardRes.Parser, new[]{ "GiftId", "Num" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PublishCommentReq), global::Pb.PublishCommentReq.Parser, new[]{ "ActivityId", "RelActivityId", "Notice", "ShowName" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PublishCommentRes), global::Pb.PublishCommentRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListCommentReq), global::Pb.ListCommentReq.Parser, new[]{ "ActivityId", "RelActivityId", "Page", "PageSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListCommentRes), global::Pb.ListCommentRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListNameListReq), global::Pb.ListNameListReq.Parser, new[]{ "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListNameListRes), global::Pb.ListNameListRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiveALikeReq), global::Pb.GiveALikeReq.Parser, new[]{ "ActivityId", "RelActivityId", "PlayerId", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GiveALikeRes), global::Pb.GiveALikeRes.Parser, new[]{ "Award" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UploadFileReq), global::Pb.UploadFileReq.Parser, new[]{ "File", "FileName", "Path" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UploadFileRes), global::Pb.UploadFileRes.Parser, new[]{ "Url" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ReceiveWelfareReq), global::Pb.ReceiveWelfareReq.Parser, new[]{ "WelfareId", "TargetId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ReceiveWelfareRes), global::Pb.ReceiveWelfareRes.Parser, new[]{ "Award" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListWelfareReq), global::Pb.ListWelfareReq.Parser, new[]{ "RelativeId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListWelfareRes), global::Pb.ListWelfareRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FinishWelfareReq), global::Pb.FinishWelfareReq.Parser, new[]{ "WelfareId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FinishWelfareRes), global::Pb.FinishWelfareRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetUsePointReq), global::Pb.GetUsePointReq.Parser, new[]{ "ActivityId", "RelActivityId", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetUsePointRes), global::Pb.GetUsePointRes.Parser, new[]{ "Point", "UsePoint" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DoTaskReq), global::Pb.DoTaskReq.Parser, new[]{ "ActivityId", "RelActivityId", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DoTaskRes), global::Pb.DoTaskRes.Parser, new[]{ "WelfareId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListSignReq), global::Pb.ListSignReq.Parser, new[]{ "ActivityId", "RelActivityId", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListSignRes), global::Pb.ListSignRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DrawLuckyReq), global::Pb.DrawLuckyReq.Parser, new[]{ "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DrawLuckyRes), global::Pb.DrawLuckyRes.Parser, new[]{ "Reward" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListGiftShowReq), global::Pb.ListGiftShowReq.Parser, new[]{ "ActivityId", "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListGiftShowRes), global::Pb.ListGiftShowRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ActVoteReq), global::Pb.ActVoteReq.Parser, new[]{ "ActivityId", "RelActivityId", "TargetId", "GiftId", "Num" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ActVoteRes), global::Pb.ActVoteRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RandNumberReq), global::Pb.RandNumberReq.Parser, new[]{ "RelActivityId", "Cate" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RandNumberRes), global::Pb.RandNumberRes.Parser, new[]{ "Number" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListNumberReq), global::Pb.ListNumberReq.Parser, new[]{ "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListNumberRes), global::Pb.ListNumberRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListNumberAwardReq), global::Pb.ListNumberAwardReq.Parser, new[]{ "RelActivityId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListNumberAwardRes), global::Pb.ListNumberAwardRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListSpecialAwardReq), global::Pb.ListSpecialAwardReq.Parser, new[]{ "RelActivityId", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ListSpecialAwardRes), global::Pb.ListSpecialAwardRes.Parser, new[]{ "List" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SignReq), global::Pb.SignReq.Parser, new[]{ "RelActivityId", "Day" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SignRes), global::Pb.SignRes.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CountInviteReq), global::Pb.CountInviteReq.Parser, new[]{ "RelActivityId", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CountInviteRes), global::Pb.CountInviteRes.Parser, new[]{ "InviteNum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetPlayerSummaryReq), global::Pb.GetPlayerSummaryReq.Parser, new[]{ "RelActivityId", "PlayerId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetPlayerSummaryRes), global::Pb.GetPlayerSummaryRes.Parser, new[]{ "PlayerId", "RegisterTime", "RegisterRate", "OnlineAmountTime", "FollowNum", "FollowIntimateNum", "IntimateNum", "LongestPlayer", "DissLongestPlayer", "ReceiveGiftNum", "ReceiveGiftAmount", "ReceiveExpensiveGiftId", "CrackEggAmount", "CrackEggRate", "KeyWord", "LongestDay", "LogestDayTime", "Friends", "Intimates", "Wealth", "WealthRate" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Enums
  /// <summary>
  /// 活动命令Id 550-600
  /// </summary>
  public enum ActivityCmdId {
    /// <summary>
    ///活动命令id none
    /// </summary>
    [pbr::OriginalName("IC_Activity_None")] IcActivityNone = 0,
  }

  /// <summary>
  /// 活动类型
  /// </summary>
  public enum ActivityType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("Type_None")] TypeNone = 0,
    /// <summary>
    /// 普通
    /// </summary>
    [pbr::OriginalName("Type_Normal")] TypeNormal = 1,
    /// <summary>
    /// 任务
    /// </summary>
    [pbr::OriginalName("Type_Task")] TypeTask = 2,
  }

  /// <summary>
  /// 子活动类型
  /// </summary>
  public enum RelActivityType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("Rel_Type_None")] RelTypeNone = 0,
    /// <summary>
    /// 第 1类活动 --活动id对应好数
    /// </summary>
    [pbr::OriginalName("Rel_Type_GoodNum")] RelTypeGoodNum = 1,
    /// <summary>
    /// 第 2类活动 -- 累计 -- 活动在25号开始 需要每天送满多少才能赢得一个 只对特定礼物 并按照于此礼物价格统计 6月 1日至 --6 月30日，男读者送出 55 个灵蕾瓶或者 2 颗皇冠参赛；女读者送出 30 个灵蕾瓶或 1 颗皇冠参赛
    /// </summary>
    [pbr::OriginalName("Rel_Type_Sort_Send")] RelTypeSortSend = 2,
    /// <summary>
    /// 第 3类活动 -- 赚取消耗金额 消耗金额 用户个人界面的累计消费 送礼 LV加的消耗 扔漂流瓶的金额(不计算工作坊的支出) 
    /// 活动属性   Rel_Type_Two 红点 6,21,累计 1,21,关联小游戏活动，每隔5天切换一次，时间按大数据
    /// </summary>
    [pbr::OriginalName("Rel_Type_Sort_Get")] RelTypeSortGet = 3,
    /// <summary>
    /// 第 4类活动 -- 挖矿
    /// </summary>
    [pbr::OriginalName("Rel_Type_Mine")] RelTypeMine = 4,
    /// <summary>
    /// 第 5类活动 -- 消耗
    /// </summary>
    [pbr::OriginalName("Rel_Type_Sort_Pay")] RelTypeSortPay = 5,
    /// <summary>
    /// 第 6类活动 -- 消耗状态榜
    /// </summary>
    [pbr::OriginalName("Rel_Type_Sort_Consume")] RelTypeSortConsume = 6,
    /// <summary>
    /// 第 7类活动 -- 通用活动的类型
    /// </summary>
    [pbr::OriginalName("Rel_Type_Common")] RelTypeCommon = 7,
  }

  /// <summary>
  /// Holds the kinds of activity task, with TaskTypeNone as the zero value that proto3 gives a
  /// field left unset. The values skip 5, so the numbers are wire identifiers rather than positions
  /// and must not be renumbered. A received 5, or any other unnamed number, is kept as that integer
  /// cast to this enum rather than rejected, because proto3 enums are open. A switch over this enum
  /// therefore needs a default branch. The C# names keep the "Task_Type" wording because that
  /// prefix does not match the enum's own name, so the generator cannot strip it.
  /// </summary>
  public enum ActivityTaskType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("Task_Type_None")] TaskTypeNone = 0,
    /// <summary>
    /// 充值
    /// </summary>
    [pbr::OriginalName("Task_Type_Pay")] TaskTypePay = 1,
    /// <summary>
    /// 获取指定礼物的任意数量
    /// </summary>
    [pbr::OriginalName("Task_Type_Gift_Get")] TaskTypeGiftGet = 2,
    /// <summary>
    /// 在工作坊收到的礼物
    /// </summary>
    [pbr::OriginalName("Task_Type_Room_Gift_Get")] TaskTypeRoomGiftGet = 3,
    /// <summary>
    /// 道具购买
    /// </summary>
    [pbr::OriginalName("Task_Type_Buy")] TaskTypeBuy = 4,
    /// <summary>
    /// 指定礼物赠送的数量
    /// </summary>
    [pbr::OriginalName("Task_Type_Gift_Send")] TaskTypeGiftSend = 6,
    /// <summary>
    /// 完成互动任务
    /// </summary>
    [pbr::OriginalName("Task_Type_Completed_Task")] TaskTypeCompletedTask = 7,
  }

  /// <summary>
  /// 任务触发类型
  /// </summary>
  public enum ActivityTaskTriggerType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("Task_Trigger_Type_None")] TaskTriggerTypeNone = 0,
    /// <summary>
    /// 不限
    /// </summary>
    [pbr::OriginalName("Task_Trigger_Type_Repeated")] TaskTriggerTypeRepeated = 1,
    /// <summary>
    /// 一次
    /// </summary>
    [pbr::OriginalName("Task_Trigger_Type_Once")] TaskTriggerTypeOnce = 2,
    /// <summary>
    /// 每天
    /// </summary>
    [pbr::OriginalName("Task_Trigger_Type_Day")] TaskTriggerTypeDay = 3,
  }

  /// <summary>
  /// 触发类型
  /// </summary>
  public enum ActivityTaskTriggerPointType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("Task_Trigger_Point_Type_None")] TaskTriggerPointTypeNone = 0,
    /// <summary>
    /// 数量
    /// </summary>
    [pbr::OriginalName("Task_Trigger_Point_Type_Num")] TaskTriggerPointTypeNum = 1,
    /// <summary>
    /// 价格
    /// </summary>
    [pbr::OriginalName("Task_Trigger_Point_Type_Point")] TaskTriggerPointTypePoint = 2,
  }

  /// <summary>
  /// Lists the screen positions an activity can be placed at. LocationNone is the zero value, which
  /// a message reports when no position was set, so code that reads it should treat zero as "not
  /// placed" rather than as a real spot. Values 1 through 4 are contiguous wire numbers; adding a
  /// position means appending a new number, because changing an existing one would misplace data
  /// already serialized. The names keep the "Location_" wording because it differs from the enum
  /// name ActivityLocation.
  /// </summary>
  public enum ActivityLocation {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("Location_None")] LocationNone = 0,
    /// <summary>
    /// 活动位置 左上
    /// </summary>
    [pbr::OriginalName("Location_Left_Top")] LocationLeftTop = 1,
    /// <summary>
    /// 右上
    /// </summary>
    [pbr::OriginalName("Location_Right_Top")] LocationRightTop = 2,
    /// <summary>
    /// 下
    /// </summary>
    [pbr::OriginalName("Location_Bottom")] LocationBottom = 3,
    /// <summary>
    /// 个人卡片位置 右上
    /// </summary>
    [pbr::OriginalName("Location_Center")] LocationCenter = 4,
  }

  /// <summary>
  /// 排行榜类型
  /// </summary>
  public enum CountType {
    /// <summary>
    /// 无
    /// </summary>
    [pbr::OriginalName("CountType_None")] None = 0,
    /// <summary>
    /// 获得 以前的 Rel_Type_Sort_Get
    /// </summary>
    [pbr::OriginalName("CountType_Get")] Get = 1,
    /// <summary>
    /// 付出 以前的 Rel_Type_Sort_Send
    /// </summary>
    [pbr::OriginalName("CountType_Send")] Send = 2,
  }

  /// <summary>
  /// 工作坊基本信息里面可能显示的数据
  /// </summary>
  public enum RoomSubInfoShow {
    /// <summary>
    ///什么都不显示
    /// </summary>
    [pbr::OriginalName("RoomSubInfoShow_None")] None = 0,
    /// <summary>
    ///显示积分
    /// </summary>
    [pbr::OriginalName("Show_Point")] ShowPoint = 1,
    /// <summary>
    /// Wire value 2 for the people-count display option, the third choice after None and ShowPoint.
    /// The C# names show how the enum prefix is stripped. "RoomSubInfoShow_None" shortens to None
    /// because it starts with the enum's own name. "Show_Point" and "Show_People" become ShowPoint
    /// and ShowPeople because they carry no such prefix. Renaming a member in C# leaves the wire
    /// number and OriginalName unchanged, so serialized data still round-trips.
    /// </summary>
    [pbr::OriginalName("Show_People")] ShowPeople = 2,
  }

  #endregion
}

#endregion Designer generated code
