#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>Holder for reflection information generated from pb/common.ext.proto</summary>
  public static class CommonExtReflection {

    #region Descriptor
    /// <summary>File descriptor for pb/common.ext.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter does no work itself, because the static constructor has already filled the
      // field before any member of the class can run. If that constructor threw, the runtime wraps
      // the failure in a TypeInitializationException, and every later read of this property throws
      // that exception again instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// The field is written in exactly one place, the static constructor, and is never changed
    /// afterwards. Every caller therefore sees the same descriptor instance for the life of the
    /// process.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs a static constructor at most once and makes other threads wait until it
    /// finishes, so building the descriptor needs no lock of its own. This constructor reads
    /// BillExtReflection.Descriptor and each message's Parser property, which starts those classes'
    /// own initialization first. The dependency descriptor is therefore complete before this file's
    /// descriptor is linked against it.
    /// </summary>
    static CommonExtReflection() {
      // The base64 text is split into many literals only for readability, and string.Concat joins
      // them back into one string before decoding. Convert.FromBase64String throws a
      // FormatException on malformed input, which would surface as a TypeInitializationException
      // from Descriptor. The concatenated text must stay intact in content and order, because the
      // resulting bytes are parsed as a serialized file descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNwYi9jb21tb24uZXh0LnByb3RvEgJwYhoRcGIvYmlsbC5leHQucHJvdG8i",
            "QgoMT25saW5lU3RhdHVzEiIKBXN0YXRlGAEgASgOMhMucGIuT25saW5lU3Rh",
            "dGVUeXBlEg4KBnJvb21JZBgCIAEoEiKOAgoGUGxheWVyEgoKAmlkGAEgASgS",
            "EhAKCG5pY2tuYW1lGAIgASgJEhgKA3NleBgDIAEoDjILLnBiLlNleFR5cGUS",
            "CwoDaWQyGAQgASgSEgwKBGljb24YBSABKAkSDQoFZmxhZ3MYBiABKBISDgoG",
            "ZmxhZ3MyGB4gASgSEg0KBWNoYXJtGAggASgSEhIKCmNoYXJtTGV2ZWwYDyAB",
            "KBESEwoLd2VhbHRoTGV2ZWwYICABKBESDgoGd2VhbHRoGAkgASgREhIKCm9u",
            "bGluZV9leHAYCiABKA0SEAoIY3JlYXRlQXQYCyABKA0SEgoKaGFzX3Bhc3N3",
            "ZBgMIAEoCBIQCghpc19waG9uZRgNIAEoCCKKAQoIVXNlckluZm8SDwoHdXNl",
            "cl9pZBgBIAEoEhIMCgRjaXR5GAIgASgJEhEKCXNpZ25hdHVyZRgDIAEoCRIQ",
            "CghiaXJ0aGRheRgEIAEoCRIVCg1pbnRpbWF0ZV9zbG90GAUgASgREgwKBG1p",
            "bmQYBiABKAkSFQoNc2hvcnRfaWRfc2xvdBgHIAEoESKuAgoKUGxheWVySW5m",
            "bxIaCgZwbGF5ZXIYASABKAsyCi5wYi5QbGF5ZXISGgoEdXNlchgCIAEoCzIM",
            "LnBiLlVzZXJJbmZvEhoKBmVmZmVjdBgDIAMoCzIKLnBiLkVmZmVjdBIbCgdj",
            "ZXJ0aWZzGAQgAygLMgoucGIuQ2VydGlmEhoKBGNsYW4YBiABKAsyDC5wYi5D",
            "bGFuSW5mbxIQCghmYW5zX251bRgKIAEoBRIPCgdyb29tX2lkGAsgASgDEhQK",
            "DGZyaWVuZF9hbGlhcxgMIAEoCRIXCg9jaGFybV93ZWVrX3JhbmsYDSABKBES",
            "GAoQd2VhbHRoX3dlZWtfcmFuaxgOIAEoERInCgtiaWxsX3BsYXllchgPIAEo",
            "CzISLnBiLkJpbGxQbGF5ZXJDYXJkIj0KB0JhZ0l0ZW0SDwoHZ2lmdF9pZBgB",
            "IAEoDRIOCgZhbW91bnQYAiABKA0SEQoJY3RlYXRlX2F0GAMgASgJIiIKCEFn",
            "b2RhS2V5EhYKDnBlcm1pc3Npb25fa2V5GAEgASgJIjoKC09uT2ZmU3RhdHVz",
            "Eg4KBnN0YXR1cxgBIAEoERIbCgR0eXBlGAIgASgOMg0ucGIuT25PZmZUeXBl",
            "IlYKCUluZGV4VGlwcxIKCgJpZBgBIAEoBRINCgVjb2xvchgCIAEoCRILCgN1",
            "cmwYAyABKAkSCwoDbXNnGAQgASgJEhQKDHJvb21fZGlzcGxheRgFIAEoCCIw",
            "Cg1JbmRleFRpcFJvb21zEg8KB3Jvb21faWQYASABKAMSDgoGdGlwX2lkGAIg",
            "ASgFIkcKD1Jvb21JbmRleENvbmZpZxIRCglyb29tX251bXMYASABKAUSIQoK",
            "aW5kZXhfdGlwcxgCIAEoCzINLnBiLkluZGV4VGlwcyLlAQoRU2VhcmNoUGxh",
            "eWVyRW50cnkSCgoCaWQYASABKBISCwoDaWQyGAIgASgSEhAKCG5pY2tuYW1l",
            "GAMgASgJEhgKA3NleBgEIAEoDjILLnBiLlNleFR5cGUSDAoEaWNvbhgFIAEo",
            "CRINCgVjaGFybRgGIAEoEhITCgtjaGFybV9sZXZlbBgHIAEoERIOCgZ3ZWFs",
            "dGgYCCABKBISFAoMd2VhbHRobF9ldmVsGAkgASgREg4KBm9ubGluZRgKIAEo",
            "CBIPCgdyb29tX2lkGAsgASgSEhIKCmhhc19wYXNzd2QYDSABKAgi4AIKCklu",
            "ZGV4RW50cnkSCgoCaWQYASABKAMSGgoEdHlwZRgCIAEoDjIMLnBiLlJvb21U",
            "eXBlEgsKA2lkMhgDIAEoEhIMCgRuYW1lGAQgASgJEgwKBGljb24YBSABKAkS",
            "DgoGb25saW5lGAYgASgNEhIKCmhhc19wYXNzd2QYByABKAgSDwoHaXNfc2hv",
            "dxgIIAEoERIQCghjYXRlZ29yeRgJIAEoERIPCgdwYXR0ZXJuGAogASgREhIK",
            "CmRldGFpbHNJbWcYCyABKAkSDQoFZmxhZ3MYDCABKA0SDAoEcmFuaxgNIAEo",
            "EhINCgVpc1RvcBgOIAEoCBIOCgZ0aldvcmQYDyABKAkSDAoEZmFucxgQIAEo",
            "EhIPCgdyb29tX2lkGBEgASgSEhkKEWhpZ2hRdWFsaXR5T25saW5lGBIgASgR",
            "EhEKCWxhYmVsX3VybBgTIAEoCRIMCgRoZWF0GBQgASgFIi8KBkVmZmVjdBIK",
            "CgJpZBgBIAEoBRIMCgRmbGFnGAIgASgFEgsKA3N0chgDIAEoCSKfAgoMRWZm",
            "ZWN0Q29uZmlnEgoKAmlkGAEgASgFEhwKBHR5cGUYAiABKA4yDi5wYi5FZmZl",
            "Y3RUeXBlEgwKBG5hbWUYAyABKAkSCwoDdXJsGAQgASgJEgsKA3ZlchgFIAEo",
            "CRIOCgZ0YXJnZXQYBiABKAUSDwoHdGltZW91dBgHIAEoBRIMCgRzb3J0GAgg",
            "ASgFEg4KBmJnX3VybBgJIAEoCRIQCghzaG93X3VybBgKIAEoCRITCgtwb3N0",
            "Zml4X3VybBgLIAEoCRIlCgl0aW1lX3R5cGUYDCABKA4yEi5wYi5FZmZlY3RU",
            "aW1lVHlwZRIOCgZwY191cmwYDSABKAkSDwoHcGNfdXJsMhgOIAEoCRIPCgdw",
            "Y191cmwzGA8gASgJInkKBkNlcnRpZhIcCgR0eXBlGAEgASgOMg4ucGIuQ2Vy",
            "dGlmVHlwZRINCgVsZXZlbBgCIAEoBRILCgNleHAYAyABKAUSDgoGbm90aWZ5",
            "GAQgASgFEhIKCmdvbGRfdG90YWwYBSABKAMSEQoJZXhwX3RvdGFsGAYgASgF",
            "IikKCkNlcnRpZkxpc3QSGwoHZW50cmllcxgBIAMoCzIKLnBiLkNlcnRpZiJQ",
            "CgpNb2RlbE9uT2ZmEhwKBW9uT2ZmGAEgASgOMg0ucGIuT25PZmZUeXBlEiQK",
            "BnN0YXR1cxgCIAEoDjIULnBiLk1vZGVsT25PZmZTdGF0dXMiygEKBFJhbmsS",
            "CgoCaWQYASABKBISDAoEbmFtZRgCIAEoCRIYCgNzZXgYAyABKA4yCy5wYi5T",
            "ZXhUeXBlEg0KBWxldmVsGAQgASgREg0KBXZhbHVlGAUgASgSEhAKCHJlc190",
            "aW1lGAYgASgREg8KB2dhcF92YWwYByABKBISDAoEaWNvbhgIIAEoCRIPCgdn",
            "aWZ0X2lkGAkgASgSEhAKCGdpZnRfbnVtGAogASgREg8KB3JhbmtpbmcYCyAB",
            "KBESCwoDaWQyGAwgASgSIloKCENsYW5JbmZvEgoKAmlkGAEgASgDEhEKCWlj",
            "b25fd29yZBgCIAEoCRISCgpsZXZlbF9uYW1lGAMgASgJEgwKBG5hbWUYBCAB",
            "KAkSDQoFbGV2ZWwYBiABKAMqrQEKCUNvbW1vbkVychIPCgtFcnJDb2RlTm9u",
            "ZRAAEhEKDEVyckNvZGVSZWRpcxCRThIRCgxFcnJDb2RlTXlzcWwQkk4SFQoQ",
            "RXJyQ29kZUZyZXF1ZW5jeRCTThIRCgxFcnJDb2RlUGFyYW0QlE4SFgoRRXJy",
            "Q29kZU5vTWF0Y2hPYmoQlU4SEAoLRXJyQ29kZUJ1c3kQlk4SFQoPRXJyQ29k",
            "ZU1haW50YWluEJqCASosCgdTZXhUeXBlEgsKB1VOS05PV04QABIICgRNQUlM",
            "EAESCgoGRkVNQUlMEAIqOAoIUm9vbVR5cGUSDAoIUlRfR1VJTEQQABIPCgtS",
            "VF9QRVJTT05BTBABEg0KCVJUX1JFV0FSRBACKm8KC1Jvb21QYXR0ZXJuEgsK",
            "B1JQX0dBTUUQABIPCgtSUF9TVEFOREFSRBABEhMKD1JQX0hJR0hfUVVBTElU",
            "WRACEg8KC1JQX1BFUlNPTkFMEBQSDwoLUlBfSU5USU1BVEUQFRILCgdSUF9N",
            "QVRFEDwqJQoJU2NlbmVUeXBlEgsKB1NUX1pFUk8QABILCgdTVF9IT01FEAEq",
            "eQoNUm9vbUFkbWluVHlwZRINCglSQVRfR1VFU1QQABIOCgpSQVRfTk9STUFM",
            "EAoSDQoJUkFUX0FETUlOEBQSDQoJUkFUX09XTkVSEB4SEwoPUkFUX1NVUEVS",
            "X0FETUlOECgSFgoJUkFUX0JMQUNLEPv//////////wEqXAoPT25saW5lU3Rh",
            "dGVUeXBlEg8KC09TVF9PRkZMSU5FEAASFAoQT1NUX0RJU0NPTk5FQ1RFRBAU",
            "EhIKDk9TVF9CQUNLR1JPVU5EEFASDgoKT1NUX09OTElORRBkKoABCgpEZXZp",
            "Y2VUeXBlEg4KCkRUX1VOS05PV04QABISCg5EVF9GTEFTSFBMQVlFUhABEhQK",
            "EERUX0FORFJPSURfUEhPTkUQFBIQCgxEVF9JT1NfUEhPTkUQKBIYChREVF9X",
            "SU5ET1dTX0FTU0lTVEFOVBBQEgwKCERUX1JPQk9UEGQqRgoMQWNjb3VudEZs",
            "YWdzEgsKB0FGX1pFUk8QABIVChFBRl9QSE9ORV9WRVJJRklFRBABEhIKDkFG",
            "X0JJTkRfREVWSUNFEAIqTgoJUm9vbUZsYWdzEgsKB1JGX1pFUk8QABIOCgpS",
            "Rl9HVUFSRF8xEAESDwoLUkZfRVZFTlQ1MjAQBBITCg9SRl9XRUVLU1RBUlJP",
            "T00QBSrNBgoLUGxheWVyRmxhZ3MSCwoHUEZfWkVSTxAAEhQKEFBGX0NIQVJH",
            "RV8wX0dJRlQQARISCg5QRl9ORVdZRUFSX0JBRxACEhAKDFBGX0JJTkRfTWFs",
            "aRADEhAKDFBGX0JJTkRfQkFOSxAEEg0KCVBGX0lOVklURRAFEhEKDVBGX1dF",
            "RUtTVEFSXzAQEhIRCg1QRl9XRUVLU1RBUl8xEAYSEQoNUEZfV0VFS1NUQVJf",
            "MhAHEhEKDVBGX1dFRUtTVEFSXzMQCBITCg9QRl9WT0lDRV9TSUxWRVIQCRIR",
            "Cg1QRl9WT0lDRV9HT0xEEAoSDQoJUEZfQ0VSVElGEAsSFQoRUEZfR1VBUkRf",
            "UExBWUVSXzEQDBIVChFQRl9HVUFSRF9QTEFZRVJfMhANEhUKEVBGX0dVQVJE",
            "X1BMQVlFUl8zEA4SEwoPUEZfR1VBUkRfRkFOU18xEA8SEwoPUEZfR1VBUkRf",
            "RkFOU18yEBASEwoPUEZfR1VBUkRfRkFOU18zEBESGwoXUEZfRVZFTlQ1MjBf",
            "TElHSFRfQ0hBUk0QExIcChhQRl9FVkVOVDUyMF9MSUdIVF9XRUFMVEgQFBIb",
            "ChdQRl9FVkVOVDUyMF9DSEFJUl9DSEFSTRAVEhwKGFBGX0VWRU5UNTIwX0NI",
            "QUlSX1dFQUxUSBAWEh0KGVBGX0VWRU5UNTIwX1NDRU5FX0NIQVJNXzEQFxId",
            "ChlQRl9FVkVOVDUyMF9TQ0VORV9DSEFSTV8yEBgSHQoZUEZfRVZFTlQ1MjBf",
            "U0NFTkVfQ0hBUk1fMxAZEhwKGFBGX0VWRU5UNTIwX1NDRU5FX1dFQUxUSBAa",
            "EhQKEFBGX0VWRU5UNjFfU01BTEwQGxIVChFQRl9FVkVOVDYxX01FRElVTRAc",
            "EhIKDlBGX0VWRU5UNjFfQklHEB0SFAoQUEZfRVZFTlQ2MV9TVVBFUhAfEhMK",
            "D1BGX0NIQVJHRV9GSVJTVBAgEhUKEVBGX09GRklDSUFMX0dVSURFEB4SEwoP",
            "UEZfSElHSF9RVUFMSVRZECMSDQoJUEZfU2luZ2VyECQSDAoIUEZfR3JlZXQQ",
            "JRIUChBQRl9DRVJUSUZJQ0FUSU9OECYSEQoNUEZfQklMTF9PUkRFUhAnKpEH",
            "CgxQbGF5ZXJGbGFnczISDAoIUEYyX1pFUk8QABIWChJQRl9XT1JMRENVUF9C",
            "Uk9OWkUQARIWChJQRl9XT1JMRENVUF9TSUxWRVIQAhIUChBQRl9XT1JMRENV",
            "UF9HT0xEEAMSFwoTUEZfV09STERDVVBfRElBTU9ORBAEEhEKDVBGX1dPUkxE",
            "Q1VQXzEQBRIRCg1QRl9XT1JMRENVUF8yEAYSEQoNUEZfV09STERDVVBfMxAH",
            "EhUKEVBGX1dPUkxEQ1VQX0NISU5BEAgSFgoSUEZfV09STERDVVBfQlJBWklM",
            "EAkSFwoTUEZfV09STERDVVBfR0VSTUFOWRAKEhkKFVBGX1dPUkxEQ1VQX0FS",
            "R0VOVElOQRALEhUKEVBGX1dPUkxEQ1VQX1NQQUlOEAwSFAoQUEZfQ1JBQ0tF",
            "R0dfQkFMTBANEhMKD1BGX0NISUNLRU5fUklDRRAOEg4KClBGX1BIT0VOSVgQ",
            "DxIUChBQRl9NSVpIVUFfQU5OVUFMEBASGAoUUEZfU0NFTkVfSU5GTFVFTlRJ",
            "QUwQERIYChRQRl9DSEFJUl9JTkZMVUVOVElBTBASEhkKFVBGX01PT05fRkVT",
            "VElWQUxfQ0FLRRATEhsKF1BGX01PT05fRkVTVElWQUxfUkFCQklUEBQSGQoV",
            "UEZfTU9PTl9GRVNUSVZBTF9DQVJEEBUSEAoMUEZfREVfTE9WRUxZEBYSDgoK",
            "UEZfVEhFX1BJVBAXEhMKD1BGX0NBTExJTkdfQ0FSRBAYEhAKDFBGX0RBTkRB",
            "TkpVThAZEhoKFlBGX0VWRU5UMTFfTElHSFRfQ0hBUk0QGhIZChVQRl9FVkVO",
            "VDExX0NIQVJNX0NBUkQQGxIaChZQRl9FVkVOVDExX0NIQUlSX0NIQVJNEBwS",
            "JQohUEZfRVZFTlRfRE9VQkxFREVOSUVSX0NIQUlSX0NIQVJNEB4SKgomUEZf",
            "RVZFTlRfRE9VQkxFREVOSUVSX09QVElNVU1fQ1BfTElHSFQQHxIiCh5QRl9F",
            "VkVOVF9ET1VCTEVERU5JRVJfQ1BfTElHSFQQIBImCiJQRl9FVkVOVF9ET1VC",
            "TEVERU5JRVJfSU5GTFVFTlRJQUwxECISJgoiUEZfRVZFTlRfRE9VQkxFREVO",
            "SUVSX0lORkxVRU5USUFMMhAjEiYKIlBGX0VWRU5UX0RPVUJMRURFTklFUl9J",
            "TkZMVUVOVElBTDMQJCpFCgxQbGF5ZXJGbGFnczMSDAoIUEYzX1pFUk8QABIQ",
            "CgxQRl9OT19USUNLRVQQARIVChFQRl9TRVRfU0VYX1BBU1NXRBACKq8ICglP",
            "bk9mZlR5cGUSDAoIWUVBUl9CQUcQABINCglDUkFDS19FR0cQARIGCgJHUBAF",
            "EggKBElBUFAQBhIKCgZJTlZJVEUQBxISCg5JTkRFWF9DQVRFR09SWRAIEgwK",
            "CElPWElOQkFPEAkSCQoFR1VBUkQQChINCglXRUVLX1NUQVIQCxINCglFVkVO",
            "VF81MjAQDBINCglXT1JMRF9DVVAQDRIRCg1SRUFMX0lERU5USVRZEA4SDwoL",
            "QU5OSVZFUlNBUlkQEBIPCgtOT1ZJQ0VfR0lGVBAREgsKB1RKX1VTRVIQEhIP",
            "CgtUSl9QRVJTT05BTBATEhEKDU1PT05fRkVTVElWQUwQFBIPCgtNSVdPX1dF",
            "QUxUSBAVEg0KCURFX0xPVkVMWRAWEgwKCEVWRU5UXzExEBcSCgoGVEpfTkVX",
            "EBgSEQoNVEpfVVNFUkRFRklORRAZEgwKCFJPT01fVElQEBoSDgoKQk9OVVNf",
            "UE9PTBAbEgwKCFNIT1JUX0lEEBwSDgoKVElNRV9DT1VOVBAdEg0KCUhFQURf",
            "TElORRAeEg0KCVRJQU9fVElBTxAfEg4KCklPWElOQkFPXzIQIBIUChBUSUFP",
            "X1RJQU9fU0NSRUVOECESDgoKUk9PTV9FTlRFUhAiEh0KGVJPT01fUEFUVEVS",
            "Tl9ISUdIX1FVQUxJVFkQIxIVChFJT1hJTkJBT18yX0JBTk5FUhAkEhUKEVJF",
            "R0lTVEVSX1BBU1NXT1JEECUSEQoNQVVUSF9MT0dJTl9VSRAmEgwKCEhPVF9T",
            "T05HECcSEAoMSU5USU1BVEVfRVhQECgSEgoOVVNFUl9EQVRBX0VESVQQKRIR",
            "Cg1BQ1RJVklUWV9UWVBFECoSDAoIQUNUSVZJVFkQKxISCg5QQ19MSU1JVF9M",
            "T0dJThAsEggKBENMQU4QLRIOCgpCSU5EX1BIT05FEC4SFAoQTE9HSU5fQklO",
            "RF9QSE9ORRAvEgYKAlRDEDASEQoNQ0VSVElGSUNBVElPThAxEhsKF0NFUlRJ",
            "RklDQVRJT05fUk9PTV9TSE9XEDISJQohQ0VSVElGSUNBVElPTl9ST09NX1dJ",
            "Tl9PUEVOX0NMT1NFEDMSEAoMQ0VSVElGWV9XT1JEEDQSEQoNQ0VSVElGWV9D",
            "SEFJUhA1EhwKGENFUlRJRllfVVBEQVRFX1VTRVJfSU5GTxA2EhwKGENFUlRJ",
            "RllfQlJPQURDQVNUX0ZSSUVORBA3EhUKEUNFUlRJRllfSEVBRF9MSU5FEDgS",
            "FQoRQ0VSVElGWV9USUFPX1RJQU8QORIPCgtZb3VuZ19Nb2RlbBA6EhwKGENF",
            "UlRJRllfT1dOV0VfRU5URVJfUk9PTRA7Eg4KCkJJTExfT1JERVIQPBITCg9S",
            "T09NX0xVQ0tZX0RSQVcQPRIPCgtQQ19BQ1RJVklUWRA+KtMBCgpFZmZlY3RU",
            "eXBlEhIKDkVmZmVjdFR5cGVOb25lEAASFwoTRWZmZWN0VHlwZUNoYXRMaWdo",
            "dBABEhkKFUVmZmVjdFR5cGVFbnRlckVmZmVjdBACEhkKFUVmZmVjdFR5cGVD",
            "aGFpckVmZmVjdBADEhgKFEVmZmVjdFR5cGVFbnRlckxpZ2h0EAQSFgoSRWZm",
            "ZWN0VHlwZVVzZXJDYXJkEAUSFgoSRWZmZWN0VHlwZUdpZnRLaW5nEAYSGAoU",
            "RWZmZWN0VHlwZUNoYW5QcmVmaXgQBypACg5FZmZlY3RUaW1lVHlwZRIXChNF",
            "ZmZlY3RUaW1lVHlwZUF3YXJ5EAASFQoRRWZmZWN0VGltZVR5cGVVc2UQASpD",
            "Cg5FZmZlY3RUaXBzVHlwZRIWChJFZmZlY3RUaXBzVHlwZUdhaW4QABIZChVF",
            "ZmZlY3RUaXBzVHlwZVRpbWVvdXQQASo1CgpDZXJ0aWZUeXBlEgwKCENUX1ZP",
            "SUNFEAASCwoHQ1RfR0FNRRABEgwKB0NUX0NIQVQQ/wEqOgoQTW9kZWxPbk9m",
            "ZlN0YXR1cxILCgdBTExfT0ZGEAASCgoGQUxMX09OEAESDQoJV0hJVEVMSVNU",
            "EAIqQQoIUmFua1R5cGUSCwoHUlRfWkVSTxAAEgwKCFJUX0NIQVJNEAESDQoJ",
            "UlRfV0VBTFRIEAISCwoHUlRfR0lGVBADKk4KDUxvYWRDbGlja1R5cGUSDAoI",
            "TENUX1pFUk8QABIXChNMQ1RfSU5USU1BVEVfREVUQUlMEAESFgoSTENUX0lO",
            "VElNQVRFX1NUT1JFEAIqMAoLT3duZXJJblJvb20SEQoNTm90SW5TZWxmUm9v",
            "bRAAEg4KCkluU2VsZlJvb20QAUIGogIDUEIzYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes, resolves references against the dependency array and
      // binds C# types by position. The first array lists the 22 top-level enums, from CommonErr
      // to OwnerInRoom, and the second lists the 19 top-level messages, from OnlineStatus to
      // ClanInfo; both must follow the order of the declarations in the descriptor. In each
      // message entry, the names are matched by position to that message's fields and by name to
      // the C# properties used for reflective get and set. For example, Player has 15 names, so
      // its first field binds to Id and its last to IsPhone. The three trailing nulls mean no
      // oneofs, no nested enums and no nested messages. Reordering, adding or renaming an entry
      // without matching the descriptor makes this call throw or bind the wrong accessors.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pb.BillExtReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pb.CommonErr), typeof(global::Pb.SexType), typeof(global::Pb.RoomType), typeof(global::Pb.RoomPattern), typeof(global::Pb.SceneType), typeof(global::Pb.RoomAdminType), typeof(global::Pb.OnlineStateType), typeof(global::Pb.DeviceType), typeof(global::Pb.AccountFlags), typeof(global::Pb.RoomFlags), typeof(global::Pb.PlayerFlags), typeof(global::Pb.PlayerFlags2), typeof(global::Pb.PlayerFlags3), typeof(global::Pb.OnOffType), typeof(global::Pb.EffectType), typeof(global::Pb.EffectTimeType), typeof(global::Pb.EffectTipsType), typeof(global::Pb.CertifType), typeof(global::Pb.ModelOnOffStatus), typeof(global::Pb.RankType), typeof(global::Pb.LoadClickType), typeof(global::Pb.OwnerInRoom), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.OnlineStatus), global::Pb.OnlineStatus.Parser, new[]{ "State", "RoomId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Player), global::Pb.Player.Parser, new[]{ "Id", "Nickname", "Sex", "Id2", "Icon", "Flags", "Flags2", "Charm", "CharmLevel", "WealthLevel", "Wealth", "OnlineExp", "CreateAt", "HasPasswd", "IsPhone" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.UserInfo), global::Pb.UserInfo.Parser, new[]{ "UserId", "City", "Signature", "Birthday", "IntimateSlot", "Mind", "ShortIdSlot" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.PlayerInfo), global::Pb.PlayerInfo.Parser, new[]{ "Player", "User", "Effect", "Certifs", "Clan", "FansNum", "RoomId", "FriendAlias", "CharmWeekRank", "WealthWeekRank", "BillPlayer" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.BagItem), global::Pb.BagItem.Parser, new[]{ "GiftId", "Amount", "CteateAt" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AgodaKey), global::Pb.AgodaKey.Parser, new[]{ "PermissionKey" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.OnOffStatus), global::Pb.OnOffStatus.Parser, new[]{ "Status", "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IndexTips), global::Pb.IndexTips.Parser, new[]{ "Id", "Color", "Url", "Msg", "RoomDisplay" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IndexTipRooms), global::Pb.IndexTipRooms.Parser, new[]{ "RoomId", "TipId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.RoomIndexConfig), global::Pb.RoomIndexConfig.Parser, new[]{ "RoomNums", "IndexTips" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SearchPlayerEntry), global::Pb.SearchPlayerEntry.Parser, new[]{ "Id", "Id2", "Nickname", "Sex", "Icon", "Charm", "CharmLevel", "Wealth", "WealthlEvel", "Online", "RoomId", "HasPasswd" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.IndexEntry), global::Pb.IndexEntry.Parser, new[]{ "Id", "Type", "Id2", "Name", "Icon", "Online", "HasPasswd", "IsShow", "Category", "Pattern", "DetailsImg", "Flags", "Rank", "IsTop", "TjWord", "Fans", "RoomId", "HighQualityOnline", "LabelUrl", "Heat" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Effect), global::Pb.Effect.Parser, new[]{ "Id", "Flag", "Str" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.EffectConfig), global::Pb.EffectConfig.Parser, new[]{ "Id", "Type", "Name", "Url", "Ver", "Target", "Timeout", "Sort", "BgUrl", "ShowUrl", "PostfixUrl", "TimeType", "PcUrl", "PcUrl2", "PcUrl3" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Certif), global::Pb.Certif.Parser, new[]{ "Type", "Level", "Exp", "Notify", "GoldTotal", "ExpTotal" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.CertifList), global::Pb.CertifList.Parser, new[]{ "Entries" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ModelOnOff), global::Pb.ModelOnOff.Parser, new[]{ "OnOff", "Status" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Rank), global::Pb.Rank.Parser, new[]{ "Id", "Name", "Sex", "Level", "Value", "ResTime", "GapVal", "Icon", "GiftId", "GiftNum", "Ranking", "Id2" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ClanInfo), global::Pb.ClanInfo.Parser, new[]{ "Id", "IconWord", "LevelName", "Name", "Level" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
