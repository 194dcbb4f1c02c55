/*
 * Fetches the on/off status list from the server, stores it in the shared AppSession and announces
 * it on the EventBus.
 */
using LibCore;
using LibCore.Network;
using Pb;
using Protocol.Api.User;
using ServiceApi.App.BaseMgr;
using ServiceApi.App.Event;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ServiceImpl.App.BaseMgr
{
    public class AppInit : IAppInit
    {
        AppSession mAppSession;
        public AppInit(AppSession session)
        {
            mAppSession = session;
        }
            public async Task queryOnOffList(long id = 0)
            {
                GetOnOffListReq req = new GetOnOffListReq();
                // An id of zero or below leaves PlayerId unset, which is how the call made at
                // service start, before login, is sent.
                if (id > 0)
                {
                    req.PlayerId = id;
                }

                var res = await new GetOnOffList(req).Execute<GetOnOffListRes>();
                if (res.IsSuccess)
                {
                    Log.L.info(" onoffList " + res.Response.ToString());
                    // The list is stored before the event is published, so OnOffSucceedAction
                    // subscribers can read it from the session.
                    mAppSession.GetAppInfo().SetOnOffList(res.Response.StatusList.ToList());
                    EventBus.Publish(new EventApp.OnOffSucceedAction());
                }
                else
                {
                    Log.L.error("onoffList failed. ErrorMsg=[" + res.ToString() + "]");
                }
            }
    }
}
