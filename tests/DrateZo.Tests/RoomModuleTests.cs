using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using DrateZo.Pages.RoomModule;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using mars;
using Pb;
using ServiceApi.Room;
using ServiceApi.User;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The room's jobs through the services its view models call, with the program's service map
    /// and a stand-in backend that answers each request by its function name.
    /// </summary>
    public class RoomModuleTests
    {
        const long Me = 1001, Owner = 2002, Guest = 3003, RoomId = 88;

        static readonly ConcurrentDictionary<string, Func<RPCInput, IMessage>> Answers = new ConcurrentDictionary<string, Func<RPCInput, IMessage>>();
        static readonly ConcurrentQueue<RPCInput> Requests = new ConcurrentQueue<RPCInput>();

        static RoomModuleTests()
        {
            CoreValue.Instance.EventAggregator = new Stylet.EventAggregator();
            MarsService.Init();
            ServiceCenter.Instance.Init(false);
            new CoreLoader().RegisterService();
            SC.Get<IUserService>().getUserSession().GetMasterProfile().Id = Me;
        }

        public RoomModuleTests()
        {
            Answers.Clear();
            while (Requests.TryDequeue(out _)) { }
            StandInBackend.Handler = (task, bytes) =>
            {
                var input = RPCInput.Parser.ParseFrom(bytes);
                Requests.Enqueue(input);
                var answer = Answers.TryGetValue(input.Func, out var make) ? make(input) : null;
                return TaskAnswer.Ok(new RPCOutput { Rsp = answer?.ToByteString() ?? ByteString.Empty }.ToByteArray());
            };
            if (SC.Get<IRoomService>().GetRoomSession().isEnterRoom())
            {
                SC.Get<IRoomService>().GetRoomBaseMgr().leaveRoom();
            }
        }

        static ScenePlayer Player(long id) => new ScenePlayer { Id = id, Name = "p" + id };

        /// <summary>A room of nine chairs; seats[i] sits on chair i (0: empty).</summary>
        static EnterRoomRes Room(RoomPattern pattern, params long[] seats)
        {
            var res = new EnterRoomRes { RoomId = RoomId, Name = "room", Pattern = pattern, Master = Player(Owner) };
            for (int i = 0; i < 9; i++)
            {
                long id = i < seats.Length ? seats[i] : 0;
                res.Chairs.Add(new Chair { Id = i, Player = id == 0 ? null : Player(id) });
            }
            return res;
        }

        static async Task<NetworkError> Enter(EnterRoomRes room)
        {
            Answers["EnterRoom"] = _ => room;
            return await ((RoomModuleService)SC.Get<IRoomModuleService>()).EnterRoomAsync(RoomId, 0, "", RoomConstant.DEFAULT_FOLLOW_TYPE);
        }

        [Fact]
        public async Task EnterRoom_FillsTheRoomSession()
        {
            var error = await Enter(Room(RoomPattern.RpStandard, Owner, Me));

            Assert.Null(error);
            var session = SC.Get<IRoomService>().GetRoomSession();
            Assert.True(session.isEnterRoom());
            Assert.Equal(RoomId, session.GetRoomBaseInfo().RoomId);
            Assert.Equal("room", session.GetRoomBaseInfo().RoomName);
            Assert.Equal(RoomId, Requests.Select(r => EnterRoomReq.Parser.ParseFrom(r.Req)).First(r => r.RoomId != 0).RoomId);
            Assert.Equal(Owner, session.GetChairsInfo().getChairBeans()[0].Chair.Player.PlayerId);
            Assert.True(session.GetMasterInfo().IsOnChair);
        }
    }
}
