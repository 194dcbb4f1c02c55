/*
 * Declares two enums for young model requests: YoungModelPhoneType for phone steps and
 * YoungModelPwdType for password actions. Each starts with a member named Zero, which is what an
 * unset field decodes to.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pb {

  #region Enums
  public enum YoungModelPhoneType {
    [pbr::OriginalName("YoungModelPhoneType_Zero")] Zero = 0,
    [pbr::OriginalName("YoungModelPhoneType_Get")] Get = 1,
    /// <summary>
    /// These two members carry OriginalName values prefixed YoungModelPwdType even though they
    /// belong to YoungModelPhoneType, so their JSON names use that prefix.
    /// </summary>
    [pbr::OriginalName("YoungModelPwdType_SendCode")] YoungModelPwdTypeSendCode = 2,  // 发送手机验证码
    [pbr::OriginalName("YoungModelPwdType_ConfirmCode")] YoungModelPwdTypeConfirmCode = 3, // 确定手机验证码
  }

  public enum YoungModelPwdType {
    [pbr::OriginalName("YoungModelPwdType_Zero")] Zero = 0,
    [pbr::OriginalName("YoungModelPwdType_Set")] Set = 1,
    [pbr::OriginalName("YoungModelPwdType_Open")] Open = 2,
    [pbr::OriginalName("YoungModelPwdType_Closed")] Closed = 3,
    [pbr::OriginalName("YoungModelPwdType_Modify")] Modify = 4,
    [pbr::OriginalName("YoungModelPwdType_Forget")] Forget = 5,
    [pbr::OriginalName("YoungModelPwdType_Origin")] Origin = 6, // 老密码
  }

  #endregion

}

#endregion Designer generated code
