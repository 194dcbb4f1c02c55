#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UresPb {

  #region Enums
  /// <summary>
  /// These codes sit in the 49100 range, apart from the user codes, so upload replies can be told
  /// apart by number alone.
  /// </summary>
  public enum ErrorUResCode {
    /// <summary>
    ///0 为通用success 
    /// </summary>
    [pbr::OriginalName("UR_Zero")] UrZero = 0,
    /// <summary>
    ///参数错误
    /// </summary>
    [pbr::OriginalName("UR_Param")] UrParam = 49101,
    /// <summary>
    ///token错误
    /// </summary>
    [pbr::OriginalName("UR_Token")] UrToken = 49102,
    /// <summary>
    ///请求过于频繁
    /// </summary>
    [pbr::OriginalName("UR_TooFrequent")] UrTooFrequent = 49103,
    /// <summary>
    ///请重新登录
    /// </summary>
    [pbr::OriginalName("UR_ReLogin")] UrReLogin = 49104,
    /// <summary>
    ///没有上传头画
    /// </summary>
    [pbr::OriginalName("UR_ImgIsNil")] UrImgIsNil = 49105,
    /// <summary>
    ///回调的body为空
    /// </summary>
    [pbr::OriginalName("UR_CallbackBodyIsNil")] UrCallbackBodyIsNil = 49106,
    /// <summary>
    ///上传类型错误
    /// </summary>
    [pbr::OriginalName("UR_UploadTypeError")] UrUploadTypeError = 49107,
    /// <summary>
    ///回调函数中没有资源url
    /// </summary>
    [pbr::OriginalName("UR_UploadResUrlIsNil")] UrUploadResUrlIsNil = 49108,
    /// <summary>
    ///限制上传的图片太多
    /// </summary>
    [pbr::OriginalName("UR_UploadImgTooMuch")] UrUploadImgTooMuch = 49109,
    /// <summary>
    ///不允许上传
    /// </summary>
    [pbr::OriginalName("UR_UploadNotAllow")] UrUploadNotAllow = 49110,
  }

  #endregion

}

#endregion Designer generated code
