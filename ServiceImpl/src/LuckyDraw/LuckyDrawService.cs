/*
 * Sends lucky-draw requests to the server: each async method builds its request message, runs it
 * through the matching protocol call and returns either the call's error or its response body.
 * onStart creates a LuckyDrawPush object and keeps no reference to it. The methods share no state,
 * so they can be called in any order.
 */
using LibCore;
using LibCore.Network;
using LibCore.Service;
using Pb;
using Protocol.Api.UserStatus;
using ServiceApi.LuckyDraw;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServiceImpl.LuckyDraw
{
    public class LuckyDrawService : AbsXService, ILuckyDrawService
    {
        public override void onStart()
        {
            // The instance is not stored, so this service has no handle to it after start.
            new LuckyDrawPush();
        }

        public async Task<NetworkError> CancelLuckyDrawAsync()
        {
            var req = new LuckyDrawCancelReq();
            NetworkResult<LuckyDrawCancelRes> res = await new LuckyDrawCancel(req).Execute<LuckyDrawCancelRes>();
            return res.Error;
        }

        public async Task<NetworkError> EndLuckyDrawAsync(ConfirmWinnerOption option)
        {
            var req = new LuckyDrawEndReq()
            {
                Option = option
            };
            NetworkResult<LuckyDrawEndRes> res = await new LuckyDrawEnd(req).Execute<LuckyDrawEndRes>();
            return res.Error;
        }

        public async Task<LuckyDrawMakeResultRes> GetLuckyDrawResultAsync()
        {
            var req = new LuckyDrawMakeResultReq();
            NetworkResult<LuckyDrawMakeResultRes> res = await new LuckyDrawMakeResult(req).Execute<LuckyDrawMakeResultRes>();
            // The response is returned without checking whether the call succeeded, so callers get
            // whatever the result carries when it fails.
            return res.Response;
        }

        public async Task<LuckyDrawStageRes> GetLuckyDrawStageAsync()
        {
            var req = new LuckyDrawStageReq();
            NetworkResult<LuckyDrawStageRes> res = await new Protocol.Api.UserStatus.LuckyDrawStage(req).Execute<LuckyDrawStageRes>();
            return res.Response;
        }

        public async Task<NetworkError> LuckyDrawSignUpAsync()
        {
            var req = new LuckyDrawSignUpReq();
            NetworkResult<LuckyDrawSignUpRes> res = await new LuckyDrawSignUp(req).Execute<LuckyDrawSignUpRes>();
            return res.Error;
        }

        public async Task<NetworkError> StartLuckyDrawAsync(LuckyDrawType type, List<SettingOption> options)
        {
            var req = new LuckyDrawStartReq();
            req.Type = type;
            // Copies each option into the request's repeated field; an empty list sends none, and
            // a null list throws here before any request is made.
            foreach (var option in options)
            {
                req.Options.Add(option);
            }
            NetworkResult<LuckyDrawStartRes> res = await new LuckyDrawStart(req).Execute<LuckyDrawStartRes>();
            return res.Error;
        }
    }
}
