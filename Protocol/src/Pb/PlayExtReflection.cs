#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  /// <summary>Holder for reflection information generated from pb/play.ext.proto</summary>
  public static partial class PlayExtReflection {

    #region Descriptor
    /// <summary>File descriptor for pb/play.ext.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor runs before the first read of this property, so it never returns an
      // unbuilt descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the static constructor below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this at most once per application domain. If it throws, later uses of the
    /// class fail with TypeInitializationException.
    /// </summary>
    static PlayExtReflection() {
      // The pieces are joined before decoding, so where the string is split need not line up with
      // Base64 block boundaries.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFwYi9wbGF5LmV4dC5wcm90bxICcGIaE3BiL2NvbW1vbi5leHQucHJvdG8i",
            "jAEKBFNvbmcSCgoCaWQYASABKAUSDAoEbmFtZRgCIAEoCRIOCgZzaW5nZXIY",
            "AyABKAkSEwoLdXBsb2Fkc05hbWUYBCABKAkSEQoJdXBsb2Fkc0lkGAUgASgF",
            "EhIKCnVwbG9hZFNpemUYBiABKAISEAoIZG93bmxvYWQYByABKAkSDAoEdGlt",
            "ZRgIIAEoAyI6CgpTb25nSG90UmVxEgwKBG5hbWUYASABKAkSDAoEcGFnZRgC",
            "IAEoBRIQCghwYWdlU2l6ZRgDIAEoBSIkCgpTb25nSG90UmVzEhYKBHNvbmcY",
            "ASADKAsyCC5wYi5Tb25nIjIKEEdldFBsYXllclNvbmdSZXESDAoEcGFnZRgB",
            "IAEoBRIQCghwYWdlU2l6ZRgCIAEoBSIqChBHZXRQbGF5ZXJTb25nUmVzEhYK",
            "BFNvbmcYASADKAsyCC5wYi5Tb25nIh4KEEFkZFBsYXllclNvbmdSZXESCgoC",
            "aWQYASABKAUiIAoQQWRkUGxheWVyU29uZ1JlcxIMCgR0eXBlGAEgASgRIh4K",
            "EERlbFBsYXllclNvbmdSZXESCgoCaWQYASABKAUiIAoQRGVsUGxheWVyU29u",
            "Z1JlcxIMCgR0eXBlGAEgASgRIhsKDVJlcG9ydFNvbmdSZXESCgoCaWQYASAB",
            "KAUiHQoNUmVwb3J0U29uZ1JlcxIMCgR0eXBlGAEgASgRQgaiAgNQQjNiBnBy",
            "b3RvMw=="));
      // Reading CommonExtReflection.Descriptor first runs that class's initializer, which supplies
      // the dependency. The null enum list means there are no top-level enums. The eleven message
      // entries are matched to the descriptor's messages by position. Each name array gives
      // properties in field order, and the three trailing nulls mean no oneofs, nested enums or
      // nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pb.CommonExtReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.Song), global::Pb.Song.Parser, new[]{ "Id", "Name", "Singer", "UploadsName", "UploadsId", "UploadSize", "Download", "Time" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SongHotReq), global::Pb.SongHotReq.Parser, new[]{ "Name", "Page", "PageSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.SongHotRes), global::Pb.SongHotRes.Parser, new[]{ "Song" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetPlayerSongReq), global::Pb.GetPlayerSongReq.Parser, new[]{ "Page", "PageSize" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.GetPlayerSongRes), global::Pb.GetPlayerSongRes.Parser, new[]{ "Song" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AddPlayerSongReq), global::Pb.AddPlayerSongReq.Parser, new[]{ "Id" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.AddPlayerSongRes), global::Pb.AddPlayerSongRes.Parser, new[]{ "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DelPlayerSongReq), global::Pb.DelPlayerSongReq.Parser, new[]{ "Id" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.DelPlayerSongRes), global::Pb.DelPlayerSongRes.Parser, new[]{ "Type" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ReportSongReq), global::Pb.ReportSongReq.Parser, new[]{ "Id" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pb.ReportSongRes), global::Pb.ReportSongRes.Parser, new[]{ "Type" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
