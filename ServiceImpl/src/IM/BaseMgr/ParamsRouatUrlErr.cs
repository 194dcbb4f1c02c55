/*
 * Names three result codes; IsSuccess is the zero value, so it is the default.
 */
namespace ServiceImpl.IM.BaseMgr
{
    enum ParamsRouatUrlErr
    {
        IsSuccess, IsNullStr, IsNotFenlemexStyle
    }
}
