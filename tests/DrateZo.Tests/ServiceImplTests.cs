/*
 * Runs services from ServiceImpl as the program's service register loads them, against a Mars
 * backend answered from the Answers table. Reply parses each request's RPCInput, looks up its
 * function name and wraps the result in an RPCOutput. Backend installs that handler for the
 * duration of one test's call and removes it afterwards. The static constructor starts the service
 * center and the app service once for the class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using mars;
using Pb;
using ServiceApi.Gift;
using ServiceApi.IM;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The services of ServiceImpl as the program's service register loads them; the backend is the
    /// Mars stand-in's handler.
    /// </summary>
    public class ServiceImplTests
    {
        /// <summary>Backend answers by function name: the response, or an RPCOutput carrying an error.</summary>
        static readonly Dictionary<string, Func<RPCInput, IMessage>> Answers = new Dictionary<string, Func<RPCInput, IMessage>>();

        /// <summary>
        /// Creates an event aggregator only when none is set, since other test classes may already
        /// have set one.
        /// </summary>
        static ServiceImplTests()
        {
            if (CoreValue.Instance.EventAggregator == null)
            {
                CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            }
            TestSetup.StartServices();
            ServiceCenter.Instance.startService(typeof(ServiceApi.App.IAppService));
        }

        static byte[] Reply(byte[] request)
        {
            var input = RPCInput.Parser.ParseFrom(request);
            // Any function without an answer gets Ret 404, with the function name in Desc.
            IMessage answer = Answers.TryGetValue(input.Func, out var f) ? f(input) : new RPCOutput { Ret = 404, Desc = input.Func };
            // An answer that is already an RPCOutput is passed on as the error it carries; any
            // other message is wrapped as the Rsp of a successful output.
            return (answer as RPCOutput ?? new RPCOutput { Rsp = answer.ToByteString() }).ToByteArray();
        }

        static void Answer<TReq>(string func, Func<TReq, IMessage> f) where TReq : IMessage<TReq>, new()
        {
            // Parses the request bytes into TReq, so a test's answer works with typed fields.
            Answers[func] = input => f(new MessageParser<TReq>(() => new TReq()).ParseFrom(input.Req));
        }

        /// <summary>Waits (at most 5 s) for what an async void job or a push brings about.</summary>
        static async Task Until(Func<bool> done)
        {
            // 100 tries of 50 ms give the 5 s; on timeout it returns without failing, so the
            // assertion that follows reports what went wrong.
            for (int i = 0; i < 100 && !done(); i++) await Task.Delay(50);
        }

        static async Task<T> Backend<T>(Func<Task<T>> run)
        {
            // Every task the runtime sends is answered at once, as a success carrying Reply's
            // bytes.
            StandInBackend.Handler = (task, request) => TaskAnswer.Ok(Reply(request));
            try
            {
                return await run();
            }
            finally
            {
                // Cleared even when run throws, so later tests get no answers from this class's
                // table.
                StandInBackend.Handler = null;
            }
        }

        [Fact]
        public async Task GiftService_SendsTheGiftToTheReceiver()
        {
            GiftPresentReq seen = null;
            Answer<GiftPresentReq>("Present", req => { seen = req; return new GiftPresentRes(); });
            // A null result means no error; the request must carry receiver 42, gift entry 3 and
            // count 2.
            Assert.Null(await Backend(() => SC.Get<IGiftService>().SendGift(42, 3, 2, "")));
            Assert.Equal(42, seen.ToId);
            Assert.Equal(3u, seen.GiftEntry);
            Assert.Equal(2u, seen.GiftNum);
        }

        [Fact]
        public async Task FriendShip_LoadsFriendsAndFollowsOnlinePushes()
        {
            var im = SC.Get<IIMService>();
            Answer<FriendListReq>("FriendList", req => new FriendListRes
            {
                List = { new Friender { Id = 11, Name = "Bob", Type = (int)req.Type, Online = false } },
            });
            // Cast to the concrete service to reach getFriendListFromServer, whose result is not
            // awaited here, so the test waits on the session instead.
            var friends = (ServiceImpl.IM.BaseMgr.FriendShipService)im.GetFriendShipService();
            await Backend(async () => { friends.getFriendListFromServer(FriendType.FtFriend); await Until(() => im.getIMSession().isFriend(11)); return 0; });
            Assert.True(im.getIMSession().isFriend(11));
            Assert.False(im.getIMSession().GetFriendItemInFriendList(11).IsOnLine);

            // A push with command id 200104 and a Friender body flips friend 11 to online in the
            // IM session.
            var online = new ServerPush { CmdId = 200104, Body = new Friender { Id = 11, Online = true, Name = "Bob" }.ToByteString() };
            StandInBackend.Push(0, online.ToByteArray());
            await Until(() => im.getIMSession().GetFriendItemInFriendList(11).IsOnLine);
            Assert.True(im.getIMSession().GetFriendItemInFriendList(11).IsOnLine);
        }
    }
}
