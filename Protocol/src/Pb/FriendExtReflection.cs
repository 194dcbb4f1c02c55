#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Descriptor
  /// <summary>
  /// Static holder for the friend-extension descriptor, which the generated message classes and
  /// reflection-based code read when they need field, enum or service metadata. It has no instance
  /// state, and its only public member is Descriptor.
  /// </summary>
  public static class FriendExtReflection {

    #region pbr::FileDescriptor
    /// <summary>File descriptor for pb/friend.ext.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field that the static constructor filled in. The runtime runs that constructor
      // before the first access, so callers never see it unset. If the constructor throws, for
      // example on bad descriptor bytes or a mismatched type table, every access raises
      // TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor and read only through Descriptor. It is not marked
    /// readonly, so the rule that it is set exactly once rests on this file having no other writer.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this constructor at most once per application domain, under its own
    /// type-initialization lock, on the first use of a static member. It must run in this order:
    /// first decode the bytes, then build the descriptor from them. FromGeneratedCode cannot work
    /// without the complete serialized form.
    /// </summary>
    static FriendExtReflection() {
      // The Base64 text is split into short literals only to keep the lines short. string.Concat
      // joins them back into one string before decoding, so the chunks must stay in order and
      // unchanged. Even a single altered character yields different bytes: the descriptor then
      // fails to parse or describes different messages. If the text stops being valid Base64,
      // Convert.FromBase64String throws FormatException inside the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNwYi9mcmllbmQuZXh0LnByb3RvEgJwYhoTcGIvY29tbW9uLmV4dC5wcm90",
            "byKUAQoOUHJpdmF0ZU1lc3NhZ2USJAoEdHlwZRgBIAEoDjIWLnBiLlByaXZh",
            "dGVNZXNzYWdlVHlwZRIPCgdzZW50X2F0GAIgASgNEgwKBGZyb20YBSABKBIS",
            "EQoJZnJvbV9uYW1lGAYgASgJEgoKAnRvGAogASgSEg8KB2NvbnRlbnQYDyAB",
            "KAkSDQoFYWRkb24YECABKAkiewoUUHJpdmF0ZU1lc3NhZ2VSZWNvcmQSIwoH",
            "bWVzc2FnZRgBIAEoCzISLnBiLlByaXZhdGVNZXNzYWdlEioKBHR5cGUYAiAB",
            "KA4yHC5wYi5Qcml2YXRlTWVzc2FnZVJlY29yZFR5cGUSEgoKYXR0YWNobWVu",
            "dBgDIAEoCSIkCgZPbmxpbmUSCgoCaWQYASABKAQSDgoGb25saW5lGAIgASgI",
            "IsIBCghGcmllbmRlchIKCgJpZBgBIAEoBBIMCgR0eXBlGAIgASgFEg0KBWFs",
            "aWFzGAMgASgJEgwKBG5hbWUYBCABKAkSCwoDc2V4GAUgASgFEgwKBGljb24Y",
            "BiABKAkSDwoHY3JlYXRlZBgIIAEoEhIMCgRmbGFnGAkgASgSEg4KBm9ubGlu",
            "ZRgKIAEoCBIRCglvcGVyX3R5cGUYCyABKAUSDwoHcm9vbV9pZBgMIAEoBRIR",
            "CglzaWduYXR1cmUYDSABKAkiMAoKUm9vbU5vdGljZRIRCglwbGF5ZXJfaWQY",
            "ASABKAQSDwoHcm9vbV9pZBgCIAEoBSIoCgtGcmllbmRDb3VudBIKCgJpZBgB",
            "IAEoAxINCgVjb3VudBgCIAEoAyK6AgoOSW50aW1hdGVGcmllbmQSEQoJcGxh",
            "eWVyX2lkGAEgASgDEhEKCWZyaWVuZF9pZBgCIAEoAxITCgtmcmllbmRfbmFt",
            "ZRgDIAEoCRITCgtmcmllbmRfaWNvbhgEIAEoCRIeCgR0eXBlGAUgASgOMhAu",
            "cGIuSW50aW1hdGVUeXBlEhEKCXJvb21fdGltZRgGIAEoAxIPCgdjcmVhdGVk",
            "GAcgASgDEg0KBXR5cGUyGAggASgFEh8KCmZyaWVuZF9zZXgYCSABKA4yCy5w",
            "Yi5TZXhUeXBlEhQKDGludGltYXRlX3ZhbBgKIAEoBRIRCglleHBfbGV2ZWwY",
            "CyABKAUSCwoDZXhwGAwgASgFEhYKDmN1cnJfbGV2ZWxfZXhwGA0gASgFEhYK",
            "Dm5leHRfbGV2ZWxfZXhwGA4gASgFIsQBCgtJbnRpbWF0ZU1zZxIRCglwbGF5",
            "ZXJfaWQYASABKAMSEwoLcGxheWVyX25hbWUYAiABKAkSEwoLcGxheWVyX2lj",
            "b24YAyABKAkSEQoJZnJpZW5kX2lkGAQgASgDEhMKC2ZyaWVuZF9uYW1lGAUg",
            "ASgJEh4KBHR5cGUYBiABKA4yEC5wYi5JbnRpbWF0ZVR5cGUSDwoHcm9vbV9p",
            "ZBgHIAEoAxIQCghyb29tX2lkMhgIIAEoAxINCgV0eXBlMhgJIAEoBSLKAQoL",
            "SW50aW1hdGVMb2cSEQoJcGxheWVyX2lkGAEgASgDEhEKCWZyaWVuZF9pZBgC",
            "IAEoAxITCgtmcmllbmRfbmFtZRgDIAEoCRITCgtmcmllbmRfaWNvbhgEIAEo",
            "CRIMCgR0eXBlGAUgASgFEhAKCGFwcGx5X2lkGAYgASgDEhAKCGFwcGx5X2F0",
            "GAcgASgDEhIKCmRpc21pc3NfaWQYCCABKAMSEgoKZGlzbWlzc19hdBgJIAEo",
            "AxIRCglyb29tX3RpbWUYCiABKAMihQEKFEJyb2FkY2FzdEludGltYXRlVmFs",
            "EhEKCXBsYXllcl9pZBgBIAEoAxIRCglmcmllbmRfaWQYAiABKAMSEwoLZnJp",
            "ZW5kX25hbWUYBSABKAkSFAoMaW50aW1hdGVfdmFsGAMgASgFEgsKA2V4cBgE",
            "IAEoBRIPCgdjb250ZW50GAYgASgJIokBChZCcm9hZGNhc3RJbnRpbWF0ZUxl",
            "dmVsEhEKCXBsYXllcl9pZBgBIAEoAxITCgtwbGF5ZXJfbmFtZRgCIAEoCRIR",
            "CglmcmllbmRfaWQYAyABKAMSEwoLZnJpZW5kX25hbWUYBCABKAkSDAoEdHlw",
            "ZRgFIAEoBRIRCglleHBfbGV2ZWwYBiABKAUinAEKE0ludGltYXRlQXBwbHlO",
            "b3RpY2USEQoJcGxheWVyX2lkGAEgASgDEhIKCnBsYXllcl9pZDIYAiABKAMS",
            "EwoLcGxheWVyX25hbWUYAyABKAkSHgoEdHlwZRgEIAEoDjIQLnBiLkludGlt",
            "YXRlVHlwZRINCgVhZ3JlZRgFIAEoCBILCgNtc2cYBiABKAkSDQoFdHlwZTIY",
            "ByABKAUiMAoQSW50aW1hdGVGcmllbmRCQxIcCgNtc2cYASABKAsyDy5wYi5J",
            "bnRpbWF0ZU1zZyIRCg9GcmllbmRDb21tb25SZXMiLQoNRnJpZW5kTGlzdFJl",
            "cRIcCgR0eXBlGAEgASgOMg4ucGIuRnJpZW5kVHlwZSIrCg1GcmllbmRMaXN0",
            "UmVzEhoKBGxpc3QYASADKAsyDC5wYi5GcmllbmRlciIqCg5GcmllbmRBbGlh",
            "c1JlcRIKCgJpZBgBIAEoBBIMCgRuYW1lGAIgASgJIjcKDUZyaWVuZE9wZXJS",
            "ZXESCgoCaWQYASABKAQSGgoEb3BlchgCIAEoDjIMLnBiLk9wZXJUeXBlIi0K",
            "DUZyaWVuZE9wZXJSZXMSHAoGZnJpZW5kGAEgASgLMgwucGIuRnJpZW5kZXIi",
            "QwoSRnJpZW5kQmF0Y2hPcGVyUmVxEhEKCXBsYXllcl9pZBgBIAMoAxIaCgRv",
            "cGVyGAIgASgOMgwucGIuT3BlclR5cGUiMgoSRnJpZW5kQmF0Y2hPcGVyUmVz",
            "EhwKBmZyaWVuZBgBIAMoCzIMLnBiLkZyaWVuZGVyIgwKClVzZXJTaWdSZXEi",
            "GQoKVXNlclNpZ1JlcxILCgNzaWcYASABKAkiEAoORnJpZW5kc09wZXJSZXEi",
            "EAoORnJpZW5kc09wZXJSZXMiIAoSRnJpZW5kc1VuRm9sbG93UmVxEgoKAmlk",
            "GAEgAygDIhQKEkZyaWVuZHNVbkZvbGxvd1JlcyIlChVQcml2YXRlTWVzc2Fn",
            "ZUxpc3RSZXESDAoEdGltZRgBIAEoAyJBChVQcml2YXRlTWVzc2FnZUxpc3RS",
            "ZXMSKAoGcmVjb3JkGAEgAygLMhgucGIuUHJpdmF0ZU1lc3NhZ2VSZWNvcmQi",
            "JAoPSW50aW1hdGVMaXN0UmVxEhEKCXBsYXllcl9pZBgBIAEoAyJBCg9JbnRp",
            "bWF0ZUxpc3RSZXMSIAoEZGF0YRgBIAMoCzISLnBiLkludGltYXRlRnJpZW5k",
            "EgwKBHNsb3QYAiABKAUiRQoQQXBwbHlJbnRpbWF0ZVJlcRIRCglwbGF5ZXJf",
            "aWQYASABKBISHgoEdHlwZRgCIAEoDjIQLnBiLkludGltYXRlVHlwZSISChBB",
            "cHBseUludGltYXRlUmVzIlQKEFJlcGx5SW50aW1hdGVSZXESEQoJcGxheWVy",
            "X2lkGAEgASgDEh4KBHR5cGUYAiABKA4yEC5wYi5JbnRpbWF0ZVR5cGUSDQoF",
            "YWdyZWUYAyABKAgiEgoQUmVwbHlJbnRpbWF0ZVJlcyInChJEaXNtaXNzSW50",
            "aW1hdGVSZXESEQoJcGxheWVyX2lkGAEgASgDIhQKEkRpc21pc3NJbnRpbWF0",
            "ZVJlcyIUChJBZGRJbnRpbWF0ZVNsb3RSZXEiFAoSQWRkSW50aW1hdGVTbG90",
            "UmVzIjcKFEdldEludGltYXRlUmVjb3JkUmVxEgwKBHBhZ2UYASABKAUSEQoJ",
            "cGFnZV9zaXplGAIgASgFIjUKFEdldEludGltYXRlUmVjb3JkUmVzEh0KBGxp",
            "c3QYASADKAsyDy5wYi5JbnRpbWF0ZUxvZyJYCgZOb3ZpY2USEQoJcGxheWVy",
            "X2lkGAEgASgDEhMKC3BsYXllcl9uYW1lGAIgASgJEhgKA3NleBgDIAEoDjIL",
            "LnBiLlNleFR5cGUSDAoEaWNvbhgEIAEoCSJACg9Ccm9hZGNhc3ROb3ZpY2US",
            "GAoEbGlzdBgBIAMoCzIKLnBiLk5vdmljZRITCgtleHBpcmVfdGltZRgCIAEo",
            "BSJaCg5Ccm9hZGNhc3RHcmVldBIPCgdjb250ZW50GAEgASgJEhEKCXBsYXll",
            "cl9pZBgCIAEoAxITCgtwbGF5ZXJfbmFtZRgDIAEoCRIPCgdyb29tX2lkGAQg",
            "ASgDIiEKDkFjY2VwdEdyZWV0UmVxEg8KB2NvbnRlbnQYASABKAkiEAoOQWNj",
            "ZXB0R3JlZXRSZXMiEAoOQ2FuY2VsR3JlZXRSZXEiEAoOQ2FuY2VsR3JlZXRS",
            "ZXMiFQoTR3JlZXRDb250ZW50TGlzdFJlcSKgAQoTR3JlZXRDb250ZW50TGlz",
            "dFJlcxIvCgRsaXN0GAEgAygLMiEucGIuR3JlZXRDb250ZW50TGlzdFJlcy5M",
            "aXN0RW50cnkSFgoOc3lzdGVtX2NvbnRlbnQYAiADKAkSEwoLY3VzdG9tX3Np",
            "emUYAyABKAUaKwoJTGlzdEVudHJ5EgsKA2tleRgBIAEoBRINCgV2YWx1ZRgC",
            "IAEoCToCOAEiMQoSQWRkR3JlZXRDb250ZW50UmVxEgoKAmlkGAEgASgFEg8K",
            "B2NvbnRlbnQYAiABKAkiIAoSQWRkR3JlZXRDb250ZW50UmVzEgoKAmlkGAEg",
            "ASgFIiAKEkRlbEdyZWV0Q29udGVudFJlcRIKCgJpZBgBIAEoBSIUChJEZWxH",
            "cmVldENvbnRlbnRSZXMiIgoNUmVwbHlHcmVldFJlcRIRCglwbGF5ZXJfaWQY",
            "ASABKAMiDwoNUmVwbHlHcmVldFJlcyLUAQoFR29vZHMSEAoIZ29vZHNfaWQY",
            "ASABKBISFAoMZ29vZHNfYnV5X2lkGAIgASgSEhIKCmdvb2RzX25hbWUYAyAB",
            "KAkSHgoEdHlwZRgEIAEoDjIQLnBiLkludGltYXRlVHlwZRIRCglnb29kc19u",
            "dW0YBSABKBESEgoKZ29sZF9wcmljZRgGIAEoDRIRCglleHBfcHJpY2UYByAB",
            "KA0SEAoIaXNfaW5kZXgYCCABKAgSFQoNaXNfYmFja2dyb3VuZBgJIAEoCBIM",
            "CgR1bml0GAogASgJIkAKEkludGltYXRlU3RvcmVHb29kcxIQCghnb29kc19p",
            "ZBgBIAEoEhIYCgVnb29kcxgCIAMoCzIJLnBiLkdvb2RzIjoKEEludGltYXRl",
            "U3RvcmVSZXESEQoJcGxheWVyX2lkGAEgASgSEhMKC2ludGltYXRlX2lkGAIg",
            "ASgSIoIDChBJbnRpbWF0ZVN0b3JlUmVzEhEKCXBsYXllcl9pZBgBIAEoEhIT",
            "CgtwbGF5ZXJfbmFtZRgCIAEoCRITCgtwbGF5ZXJfaWNvbhgDIAEoCRIfCgpw",
            "bGF5ZXJfc2V4GAQgASgOMgsucGIuU2V4VHlwZRITCgtpbnRpbWF0ZV9pZBgF",
            "IAEoEhIVCg1pbnRpbWF0ZV9uYW1lGAYgASgJEhUKDWludGltYXRlX2ljb24Y",
            "ByABKAkSIQoMaW50aW1hdGVfc2V4GAggASgOMgsucGIuU2V4VHlwZRIRCgll",
            "eHBfdmFsdWUYCSABKBISKgoKYmFja2dyb3VuZBgKIAMoCzIWLnBiLkludGlt",
            "YXRlU3RvcmVHb29kcxIlCgVnb29kcxgLIAMoCzIWLnBiLkludGltYXRlU3Rv",
            "cmVHb29kcxIWCg5pbnRpbWF0ZV9sZXZlbBgMIAEoERIeCgR0eXBlGA0gASgO",
            "MhAucGIuSW50aW1hdGVUeXBlEgwKBGdvbGQYDiABKBIijAEKE0J1eUludGlt",
            "YXRlR29vZHNSZXESEQoJcGxheWVyX2lkGAEgASgSEhMKC2ludGltYXRlX2lk",
            "GAIgASgSEhAKCGdvb2RzX2lkGAMgASgSEhQKDGdvb2RzX2J1eV9pZBgEIAEo",
            "EhIRCglleHBfcHJpY2UYBSABKA0SEgoKZ29sZF9wcmljZRgGIAEoDSIVChNC",
            "dXlJbnRpbWF0ZUdvb2RzUmVzKtgBCglGcmllbmRFcnISCwoHRXJyTm9uZRAA",
            "EhQKDkVyckNvZGVBbHJlYWR5ELHqARIVCg9FcnJDb2RlUHVzaEZhaWwQsuoB",
            "EhgKEkVyckNvZGVGb2xsb3dMaW1pdBCz6gESFQoPRXJyQ29kZU5vUGxheWVy",
            "ELTqARIYChJFcnJUaGV5SGFzSW50aW1hdGUQueoBEh0KF0VyckludGltYXRl",
            "VmVyc2lvblRvTG93ELrqARISCgxFcnJDdXN0b21NYXgQxOoBEhMKDUVyckdy",
            "ZWV0RGlydHkQxeoBKtkDCgtJbnRpbWF0ZUVychIUChBJbnRpbWF0ZV9TVUND",
            "RVNTEAASFQoPRXJySW50aW1hdGVGdWxsEPGoAhIbChVFcnJUYXJnZXRJbnRp",
            "bWF0ZUZ1bGwQ8qgCEhoKFEVyckdlbnN0b25lTm90RW5vdWdoEPOoAhIWChBF",
            "cnJUYXJnZXRPZmZsaW5lEPSoAhIYChJFcnJJbnRpbWF0ZUFscmVhZHkQ9agC",
            "Eg8KCUVyck5vQ2FyZBD2qAISHwoZRXJyQXBwbHlHZW5zdG9uZU5vdEVub3Vn",
            "aBD3qAISFgoQRXJyVXBkYXRlUmVsRmFpbBD4qAISEwoNRXJySVNfU1VDQ0VT",
            "UxCOqQISFAoORXJySVNfRVhQX0xBQ0sQj6kCEhUKD0VycklTX0dPTERfTEFD",
            "SxCQqQISHAoWRXJySVNfRVhQX09SX0dPTERfTEFDSxCRqQISGQoTRXJySVNf",
            "SU5USU1BVEVfVFlQRRCSqQISGAoSRXJySVNfTk9UX0lOVElNQVRFEJOpAhIV",
            "Cg9FcnJJU19OT1RfR09PRFMQlKkCEh0KF0VyckludGltYXRlVmFsTm90RW5v",
            "dWdoEPqoAhIdChdFcnJJbnRpbWF0ZUV4cE5vdEVub3VnaBD7qAIquAEKDUlu",
            "dGltYXRlQ21kSWQSCwoHSUNfWmVybxAAEhYKEElDX0ludGltYXRlQXBwbHkQ",
            "wc8kEhwKFklDX0ludGltYXRlQXBwbHlSZXN1bHQQws8kEhcKEUlDX0ludGlt",
            "YXRlRnJpZW5kEMPPJBIYChJJQ19JbnRpbWF0ZURpc21pc3MQxc8kEhcKEUlD",
            "X0ludGltYXRlRXhwVmFsEMbPJBIYChJJQ19JbnRpbWF0ZVVwTGV2ZWwQx88k",
            "KnoKC0ZyaWVuZENtZElkEgsKB05PTkUyMDAQABIRCgtPUEVSX0NNRF9JRBCn",
            "mwwSEwoNT05MSU5FX0NNRF9JRBComwwSEAoKRU5URVJfUk9PTRCpmwwSEQoL",
            "R3JlZXROb3ZpY2UQiJwMEhEKC0dyZWV0Tm90aWNlEImcDCpKCghPcGVyVHlw",
            "ZRIMCghOT05FMjAwMRAAEgoKBkZPTExPVxABEgwKCFVORk9MTE9XEAISCQoF",
            "QkxPQ0sQAxILCgdVTkJMT0NLEAQqZgoKRnJpZW5kVHlwZRIPCgtGVF9TVFJB",
            "TkdFUhAAEhMKBkZUX0JBThD///////////8BEg0KCUZUX0ZPTExPVxABEg0K",
            "CUZUX0ZSSUVORBACEhQKEEZUX0ZPTExPV19GUklFTkQQAypfChJQcml2YXRl",
            "TWVzc2FnZVR5cGUSDAoIUE1UX1pFUk8QABIMCghQTVRfVEVYVBABEg8KC1BN",
            "VF9QSUNUVVJFEAISDQoJUE1UX1ZPSUNFEAMSDQoJUE1UX1ZJREVPEAQqbgoY",
            "UHJpdmF0ZU1lc3NhZ2VSZWNvcmRUeXBlEgwKCFBNUl9aRVJPEAASDAoIUE1S",
            "X1NFTkQQARIPCgtQTVJfUkVDRUlWRRACEg4KClBNUl9ERUxFVEUQAxIVChFQ",
            "TVJfREVMRVRFX1BMQVlFUhAEKnQKDEludGltYXRlVHlwZRIRCg1Jbml0bWF0",
            "ZV9Ob25lEAASDQoISW5pdG1hdGUQ0A8SCQoETG92ZRDRDxIKCgVMb3lhbBDS",
            "DxIKCgVIb25vchDTDxIKCgVBbmdlbBDUDxIJCgRPbmx5ENUPEggKA0FsbBC4",
            "FzKfCgoMRnJpZW5kRXh0T2JqEjIKCkZyaWVuZE9wZXISES5wYi5GcmllbmRP",
            "cGVyUmVxGhEucGIuRnJpZW5kT3BlclJlcxJBCg9GcmllbmRCYXRjaE9wZXIS",
            "Fi5wYi5GcmllbmRCYXRjaE9wZXJSZXEaFi5wYi5GcmllbmRCYXRjaE9wZXJS",
            "ZXMSKQoHVXNlclNpZxIOLnBiLlVzZXJTaWdSZXEaDi5wYi5Vc2VyU2lnUmVz",
            "EjYKC0ZyaWVuZEFsaWFzEhIucGIuRnJpZW5kQWxpYXNSZXEaEy5wYi5Gcmll",
            "bmRDb21tb25SZXMSMgoKRnJpZW5kTGlzdBIRLnBiLkZyaWVuZExpc3RSZXEa",
            "ES5wYi5GcmllbmRMaXN0UmVzEkoKElByaXZhdGVNZXNzYWdlTGlzdBIZLnBi",
            "LlByaXZhdGVNZXNzYWdlTGlzdFJlcRoZLnBiLlByaXZhdGVNZXNzYWdlTGlz",
            "dFJlcxJBCg9GcmllbmRzVW5Gb2xsb3cSFi5wYi5GcmllbmRzVW5Gb2xsb3dS",
            "ZXEaFi5wYi5GcmllbmRzVW5Gb2xsb3dSZXMSOAoMSW50aW1hdGVMaXN0EhMu",
            "cGIuSW50aW1hdGVMaXN0UmVxGhMucGIuSW50aW1hdGVMaXN0UmVzEjsKDUFw",
            "cGx5SW50aW1hdGUSFC5wYi5BcHBseUludGltYXRlUmVxGhQucGIuQXBwbHlJ",
            "bnRpbWF0ZVJlcxI7Cg1SZXBseUludGltYXRlEhQucGIuUmVwbHlJbnRpbWF0",
            "ZVJlcRoULnBiLlJlcGx5SW50aW1hdGVSZXMSQQoPRGlzbWlzc0ludGltYXRl",
            "EhYucGIuRGlzbWlzc0ludGltYXRlUmVxGhYucGIuRGlzbWlzc0ludGltYXRl",
            "UmVzEkEKD0FkZEludGltYXRlU2xvdBIWLnBiLkFkZEludGltYXRlU2xvdFJl",
            "cRoWLnBiLkFkZEludGltYXRlU2xvdFJlcxJHChFHZXRJbnRpbWF0ZVJlY29y",
            "ZBIYLnBiLkdldEludGltYXRlUmVjb3JkUmVxGhgucGIuR2V0SW50aW1hdGVS",
            "ZWNvcmRSZXMSNQoLQWNjZXB0R3JlZXQSEi5wYi5BY2NlcHRHcmVldFJlcRoS",
            "LnBiLkFjY2VwdEdyZWV0UmVzEjUKC0NhbmNlbEdyZWV0EhIucGIuQ2FuY2Vs",
            "R3JlZXRSZXEaEi5wYi5DYW5jZWxHcmVldFJlcxIyCgpSZXBseUdyZWV0EhEu",
            "cGIuUmVwbHlHcmVldFJlcRoRLnBiLlJlcGx5R3JlZXRSZXMSRAoQR3JlZXRD",
            "b250ZW50TGlzdBIXLnBiLkdyZWV0Q29udGVudExpc3RSZXEaFy5wYi5HcmVl",
            "dENvbnRlbnRMaXN0UmVzEkEKD0FkZEdyZWV0Q29udGVudBIWLnBiLkFkZEdy",
            "ZWV0Q29udGVudFJlcRoWLnBiLkFkZEdyZWV0Q29udGVudFJlcxJBCg9EZWxH",
            "cmVldENvbnRlbnQSFi5wYi5EZWxHcmVldENvbnRlbnRSZXEaFi5wYi5EZWxH",
            "cmVldENvbnRlbnRSZXMSOwoNSW50aW1hdGVTdG9yZRIULnBiLkludGltYXRl",
            "U3RvcmVSZXEaFC5wYi5JbnRpbWF0ZVN0b3JlUmVzEkQKEEJ1eUludGltYXRl",
            "R29vZHMSFy5wYi5CdXlJbnRpbWF0ZUdvb2RzUmVxGhcucGIuQnV5SW50aW1h",
            "dGVHb29kc1Jlc0IGogIDUEIzYgZwcm90bzM="));
      // FromGeneratedCode takes three inputs. The first is the decoded bytes. The second is the
      // dependency array, where reading CommonExtReflection.Descriptor forces that class's
      // initializer to run first, so the common file exists before this one refers to its types.
      // The third is a GeneratedClrTypeInfo that pairs declared items with C# types by position.
      // The nine enums, FriendErr through IntimateType, must keep the file's declaration order.
      // Each message entry gives its type, its Parser and its property names in field order. A
      // null name array marks a message with no fields, such as UserSigReq. The last three nulls
      // stand for oneof names, nested enums and nested messages. GreetContentListRes instead
      // passes a one-element nested array holding null, so its single nested message gets no C#
      // class of its own. Online's property is Online_, because C# forbids a member from sharing
      // its enclosing class's name.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pb.CommonExtReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pb.FriendErr), typeof(global::Pb.IntimateErr), typeof(global::Pb.IntimateCmdId), typeof(global::Pb.FriendCmdId), typeof(global::Pb.OperType), typeof(global::Pb.FriendType), typeof(global::Pb.PrivateMessageType), typeof(global::Pb.PrivateMessageRecordType), typeof(global::Pb.IntimateType), }, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PrivateMessage), global::Pb.PrivateMessage.Parser, new[]{ "Type", "SentAt", "From", "FromName", "To", "Content", "Addon" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PrivateMessageRecord), global::Pb.PrivateMessageRecord.Parser, new[]{ "Message", "Type", "Attachment" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Online), global::Pb.Online.Parser, new[]{ "Id", "Online_" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Friender), global::Pb.Friender.Parser, new[]{ "Id", "Type", "Alias", "Name", "Sex", "Icon", "Created", "Flag", "Online", "OperType", "RoomId", "Signature" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RoomNotice), global::Pb.RoomNotice.Parser, new[]{ "PlayerId", "RoomId" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendCount), global::Pb.FriendCount.Parser, new[]{ "Id", "Count" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateFriend), global::Pb.IntimateFriend.Parser, new[]{ "PlayerId", "FriendId", "FriendName", "FriendIcon", "Type", "RoomTime", "Created", "Type2", "FriendSex", "IntimateVal", "ExpLevel", "Exp", "CurrLevelExp", "NextLevelExp" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateMsg), global::Pb.IntimateMsg.Parser, new[]{ "PlayerId", "PlayerName", "PlayerIcon", "FriendId", "FriendName", "Type", "RoomId", "RoomId2", "Type2" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateLog), global::Pb.IntimateLog.Parser, new[]{ "PlayerId", "FriendId", "FriendName", "FriendIcon", "Type", "ApplyId", "ApplyAt", "DismissId", "DismissAt", "RoomTime" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BroadcastIntimateVal), global::Pb.BroadcastIntimateVal.Parser, new[]{ "PlayerId", "FriendId", "FriendName", "IntimateVal", "Exp", "Content" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BroadcastIntimateLevel), global::Pb.BroadcastIntimateLevel.Parser, new[]{ "PlayerId", "PlayerName", "FriendId", "FriendName", "Type", "ExpLevel" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateApplyNotice), global::Pb.IntimateApplyNotice.Parser, new[]{ "PlayerId", "PlayerId2", "PlayerName", "Type", "Agree", "Msg", "Type2" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateFriendBC), global::Pb.IntimateFriendBC.Parser, new[]{ "Msg" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendCommonRes), global::Pb.FriendCommonRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendListReq), global::Pb.FriendListReq.Parser, new[]{ "Type" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendListRes), global::Pb.FriendListRes.Parser, new[]{ "List" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendAliasReq), global::Pb.FriendAliasReq.Parser, new[]{ "Id", "Name" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendOperReq), global::Pb.FriendOperReq.Parser, new[]{ "Id", "Oper" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendOperRes), global::Pb.FriendOperRes.Parser, new[]{ "Friend" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendBatchOperReq), global::Pb.FriendBatchOperReq.Parser, new[]{ "PlayerId", "Oper" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendBatchOperRes), global::Pb.FriendBatchOperRes.Parser, new[]{ "Friend" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UserSigReq), global::Pb.UserSigReq.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UserSigRes), global::Pb.UserSigRes.Parser, new[]{ "Sig" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendsOperReq), global::Pb.FriendsOperReq.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendsOperRes), global::Pb.FriendsOperRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendsUnFollowReq), global::Pb.FriendsUnFollowReq.Parser, new[]{ "Id" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.FriendsUnFollowRes), global::Pb.FriendsUnFollowRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PrivateMessageListReq), global::Pb.PrivateMessageListReq.Parser, new[]{ "Time" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PrivateMessageListRes), global::Pb.PrivateMessageListRes.Parser, new[]{ "Record" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateListReq), global::Pb.IntimateListReq.Parser, new[]{ "PlayerId" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateListRes), global::Pb.IntimateListRes.Parser, new[]{ "Data", "Slot" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ApplyIntimateReq), global::Pb.ApplyIntimateReq.Parser, new[]{ "PlayerId", "Type" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ApplyIntimateRes), global::Pb.ApplyIntimateRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ReplyIntimateReq), global::Pb.ReplyIntimateReq.Parser, new[]{ "PlayerId", "Type", "Agree" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ReplyIntimateRes), global::Pb.ReplyIntimateRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DismissIntimateReq), global::Pb.DismissIntimateReq.Parser, new[]{ "PlayerId" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DismissIntimateRes), global::Pb.DismissIntimateRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AddIntimateSlotReq), global::Pb.AddIntimateSlotReq.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AddIntimateSlotRes), global::Pb.AddIntimateSlotRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetIntimateRecordReq), global::Pb.GetIntimateRecordReq.Parser, new[]{ "Page", "PageSize" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetIntimateRecordRes), global::Pb.GetIntimateRecordRes.Parser, new[]{ "List" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Novice), global::Pb.Novice.Parser, new[]{ "PlayerId", "PlayerName", "Sex", "Icon" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BroadcastNovice), global::Pb.BroadcastNovice.Parser, new[]{ "List", "ExpireTime" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BroadcastGreet), global::Pb.BroadcastGreet.Parser, new[]{ "Content", "PlayerId", "PlayerName", "RoomId" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AcceptGreetReq), global::Pb.AcceptGreetReq.Parser, new[]{ "Content" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AcceptGreetRes), global::Pb.AcceptGreetRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CancelGreetReq), global::Pb.CancelGreetReq.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CancelGreetRes), global::Pb.CancelGreetRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GreetContentListReq), global::Pb.GreetContentListReq.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GreetContentListRes), global::Pb.GreetContentListRes.Parser, new[]{ "List", "SystemContent", "CustomSize" }, null, null, new pbr::GeneratedClrTypeInfo[] { null, }),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AddGreetContentReq), global::Pb.AddGreetContentReq.Parser, new[]{ "Id", "Content" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AddGreetContentRes), global::Pb.AddGreetContentRes.Parser, new[]{ "Id" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DelGreetContentReq), global::Pb.DelGreetContentReq.Parser, new[]{ "Id" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DelGreetContentRes), global::Pb.DelGreetContentRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ReplyGreetReq), global::Pb.ReplyGreetReq.Parser, new[]{ "PlayerId" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ReplyGreetRes), global::Pb.ReplyGreetRes.Parser, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Goods), global::Pb.Goods.Parser, new[]{ "GoodsId", "GoodsBuyId", "GoodsName", "Type", "GoodsNum", "GoldPrice", "ExpPrice", "IsIndex", "IsBackground", "Unit" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateStoreGoods), global::Pb.IntimateStoreGoods.Parser, new[]{ "GoodsId", "Goods" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateStoreReq), global::Pb.IntimateStoreReq.Parser, new[]{ "PlayerId", "IntimateId" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IntimateStoreRes), global::Pb.IntimateStoreRes.Parser, new[]{ "PlayerId", "PlayerName", "PlayerIcon", "PlayerSex", "IntimateId", "IntimateName", "IntimateIcon", "IntimateSex", "ExpValue", "Background", "Goods", "IntimateLevel", "Type", "Gold" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyIntimateGoodsReq), global::Pb.BuyIntimateGoodsReq.Parser, new[]{ "PlayerId", "IntimateId", "GoodsId", "GoodsBuyId", "ExpPrice", "GoldPrice" }, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BuyIntimateGoodsRes), global::Pb.BuyIntimateGoodsRes.Parser, null, null, null, null)
            }));
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
#pragma warning restore 1591, 0612, 3021
