/*
 * Deletes one or all system messages, or marks all read.
 */
using ServiceApi.IM.bean;

namespace ServiceApi.IM.BaseMgr
{
    public interface ISysMessageService
    {
        void deleteSysMailMsg(SysMsgBean bean);

        void deleteAll();

        void ReadAll();
    }
}
