/*
 * Declares an awaitable query that loads the feature switches for a given id.
 */
using System.Threading.Tasks;

namespace ServiceApi.App.BaseMgr
{
    public interface IAppInit
    {
        //查询功能开关列表
        Task queryOnOffList(long id);
    }
}
