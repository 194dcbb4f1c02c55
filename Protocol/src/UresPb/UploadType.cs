/*
 * Declares UresPb.UploadType, the kind of resource an upload carries, running from TypeZero at 0
 * to BillPicture at 10 with no gaps. Only the integer travels in binary protobuf.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UresPb {

  #region Enums
  public enum UploadType {
    [pbr::OriginalName("TypeZero")] TypeZero = 0,
    [pbr::OriginalName("HeadAlbumImg")] HeadAlbumImg = 1,
    [pbr::OriginalName("HeadIconImg")] HeadIconImg = 2,
    [pbr::OriginalName("DynamicsImg")] DynamicsImg = 3,
    [pbr::OriginalName("ClientLog")] ClientLog = 4,
    [pbr::OriginalName("TipOffsImg")] TipOffsImg = 5,
    [pbr::OriginalName("Indetity")] Indetity = 6,
    /// <summary>
    /// The C# name Pmmedia differs from its OriginalName PMMedia. JSON text uses PMMedia, so
    /// renaming the C# member changes neither the JSON nor the binary form.
    /// </summary>
    [pbr::OriginalName("PMMedia")] Pmmedia = 7,
    [pbr::OriginalName("Voice")] Voice = 8,
    [pbr::OriginalName("BillVoice")] BillVoice = 9,      // 账单语音
    [pbr::OriginalName("BillPicture")] BillPicture = 10,    // 账单图片
  }

  #endregion

}

#endregion Designer generated code
