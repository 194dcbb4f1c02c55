/*
 * Custom element kinds; values are 0, 1 and explicitly 5.
 */
namespace ServiceApi.IM.bean.ImElem
{
    public enum  CustomElemType
    {
        SYSTERM_TIP,

        ENTER_ROOM_INVITE,

        ENTER_ROOM_GREET = 5,
    }
}
