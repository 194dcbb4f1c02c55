using System;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf;
using ImSDK;
using LibCore;
using LibCore.Service;
using mars;
using Newtonsoft.Json.Linq;
using Pb;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.IM.bean.ImElem;
using ServiceApi.IM.bean.ImElem.CustomData;
using ServiceApi.IM.Event;
using ServiceApi.User;
using Stylet;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The IM jobs down to the IM SDK stand-in's server (conversations, history, messages
    /// delivered), through the program's service map and the stand-in backend.
    /// </summary>
    public class ImTests : IDisposable
    {
        /// <summary>
        /// The user id the IM logs in as; the peers in these tests use other ids, from 7101 up.
        /// </summary>
        const long Me = 5101;

        /// <summary>
        /// A static constructor runs once, before the first test, so the IM login happens once for
        /// the class while the handlers are set again for each test.
        /// </summary>
        static ImTests()
        {
            TestSetup.StartIm(Me, Backend, ImServer);
        }

        /// <summary>The IM login (signature answered by the backend) has completed.</summary>
        public ImTests()
        {
            TestSetup.UseIm(Backend, ImServer);
        }

        public void Dispose()
        {
            StandInBackend.Handler = null;
            StandInImServer.Handler = null;
        }

        static IIMService Im => SC.Get<IIMService>();

        /// <summary>
        /// UserSig gets the signature "sig" and GetPlayer a player with the asked id named "peer",
        /// which becomes a conversation's friend name; any other function gets an empty reply that
        /// still counts as a success.
        /// </summary>
        static TaskAnswer Backend(TaskRuntime task, byte[] request)
        {
            var input = RPCInput.Parser.ParseFrom(request);
            IMessage answer = null;
            if (input.Func == "UserSig") answer = new UserSigRes { Sig = "sig" };
            if (input.Func == "GetPlayer") answer = new PlayerRes { Player = new Player { Id = PlayerReq.Parser.ParseFrom(input.Req).Id, Nickname = "peer" } };
            return TaskAnswer.Ok(new RPCOutput { Rsp = answer?.ToByteString() ?? ByteString.Empty }.ToByteArray());
        }

        /// <summary>
        /// Builds one message as IM JSON whose conversation and sender are both from; Msg(7101, 50,
        /// e) gives
        /// {"message_conv_id":"7101","message_sender":"7101","message_client_time":50,"message_elem_array":[e]}.
        /// </summary>
        static string Msg(long from, long time, string elem)
        {
            return "{\"message_conv_id\":\"" + from + "\",\"message_sender\":\"" + from + "\",\"message_client_time\":" + time + ",\"message_elem_array\":[" + elem + "]}";
        }

        /// <summary>
        /// Each call the IM server receives, as its name, a space and its JSON; tests read it to
        /// see that a request reached the server.
        /// </summary>
        static System.Collections.Concurrent.ConcurrentQueue<string> Calls = new System.Collections.Concurrent.ConcurrentQueue<string>();

        /// <summary>The IM server: one conversation with two unread; a history of one message.</summary>
        static ImAnswer ImServer(string call, string json)
        {
            Calls.Enqueue(call + " " + json);
            if (call == "TIMConvGetConvList") return ImAnswer.Ok("[{\"conv_id\":\"7101\",\"conv_type\":1,\"conv_unread_num\":2,\"conv_last_msg\":" + Msg(7101, 50, "{\"elem_type\":0,\"text_elem_content\":\"last\"}") + "}]");
            // History for conversation 7102 holds the one message "old"; for any other
            // conversation it fails with 6200, as conversation 7103 does below.
            if (call == "TIMMsgGetMsgList" && (string)JObject.Parse(json)["conv_id"] == "7102") return ImAnswer.Ok("[" + Msg(7102, 40, "{\"elem_type\":0,\"text_elem_content\":\"old\"}") + "]");
            if (call == "TIMMsgGetMsgList") return ImAnswer.Error(6200, "offline");
            return ImAnswer.Ok("{}");
        }


        [Fact]
        public void ImLogin_TheServersConversationsAreListedWithTheirUnreadAndLastMessage()
        {
            // Waits up to 5000 ms for the login's conversation list; SpinUntil does not throw on
            // timeout, so a late list fails the asserts instead.
            System.Threading.SpinWait.SpinUntil(() => Im.getIMSession().GetConversationInConvList("7101")?.LastMsg != null, 5000);
            var conv = Im.getIMSession().GetConversationInConvList("7101");
            Assert.Equal(2, conv.conv_unread_num);
            Assert.Equal("last", conv.LastMsg);
            Assert.Equal("peer", conv.friendItem.Name);
        }

        [Fact]
        public async Task ImReceive_PictureAndInvitationParsedByElementType()
        {
            var picture = await TestSetup.WaitFor<EventIM.RevMessageEvent>(() => StandInImServer.Deliver("[" + Msg(7201, 100,
                "{\"elem_type\":1,\"image_elem_thumb_url\":\"http://127.0.0.1/t.png\",\"image_elem_orig_url\":\"http://127.0.0.1/o.png\"}") + "]"), e => e.Conv.conv_id == "7201");
            // Element type 2 is a custom element: its description is the INVITE type number, and
            // its data is a JSON string escaped twice, once for JSON and once for C#.
            var invite = await TestSetup.WaitFor<EventIM.RevMessageEvent>(() => StandInImServer.Deliver("[" + Msg(7201, 101,
                "{\"elem_type\":2,\"custom_elem_desc\":\"" + (int)ImCustomMsgType.INVITE + "\",\"custom_elem_data\":\"{\\\"content\\\":\\\"come\\\",\\\"roomId\\\":88}\"}") + "]"), e => e.Conv.conv_id == "7201");

            // Both messages went to conversation 7201, so its new message list holds the picture
            // at 0 and the invitation at 1.
            var shown = picture.Conv.newMsgLst[0];
            var image = Assert.IsType<ImageElem>(shown.Message.message_elem_array.Single());
            Assert.Equal("http://127.0.0.1/o.png", image.image_elem_orig_url);
            Assert.Equal("http://127.0.0.1/t.png", shown.ThumpImage);
            var custom = Assert.IsType<CustomElem>(invite.Conv.newMsgLst[1].Message.message_elem_array.Single());
            Assert.Equal(88, ((InviteBean)custom.bindData).roomId);
            Assert.Equal("come", invite.Conv.LastMsg);
        }

        [Fact]
        public void ImHistory_EarlierMessagesJoinTheRecord_AFailureLeavesItAsItWas()
        {
            var conv = Im.GetTIMService().GetConversation(new FriendItem { Id = 7102, Name = "f" });
            conv.CurrentPage = 1;
            Im.GetTIMService().GetMsgList(conv, 50, true, true);
            Assert.Equal("old", conv.ShowingRecordMsgLst.Single().Content);
            Assert.True(conv.conv_is_has_earliestmsg_in_server);

            // Conversation 7103 gets ImServer's 6200 error, so its record stays empty and the
            // earliest-message flag stays unset.
            var offline = Im.GetTIMService().GetConversation(new FriendItem { Id = 7103, Name = "g" });
            Im.GetTIMService().GetMsgList(offline, 50, true, true);
            Assert.Empty(offline.RecordMsgLst);
            Assert.False(offline.conv_is_has_earliestmsg_in_server);
        }

        [Fact]
        public async Task ImConvDelete_LeavesTheListWithItsUnreadAndReachesTheServer()
        {
            var got = await TestSetup.WaitFor<EventIM.RevMessageEvent>(() => StandInImServer.Deliver("[" + Msg(7104, 60, "{\"elem_type\":0,\"text_elem_content\":\"hi\"}") + "]"), e => e.Conv.conv_id == "7104");
            var unknow = Im.getIMSession().UnKnowMsg();
            // The delivered message gives 7104 one unread, so deleting it is expected to lower
            // this total by exactly one.
            int total = unknow.ConvUnRead;
            Assert.Equal(0, Im.GetTIMService().ConvDelete(got.Conv));
            Assert.Null(Im.getIMSession().GetConversationInConvList("7104"));
            Assert.Equal(total - 1, unknow.ConvUnRead);
            Assert.Contains(Calls, c => c.StartsWith("TIMConvDelete") && c.Contains("\"7104\""));
        }

        [Fact]
        public async Task SysMessages_PushedInOneSecond_AreBothListed()
        {
            var list = Im.getIMSession().getSysMsgList();
            foreach (string text in new[] { "first", "second" })
            {
                // Both notices share one send time in seconds, so the test checks that notices
                // from the same second are not merged.
                var notice = new SystemMsgNotice { Msg = text, SendTime = 1700000123 };
                StandInBackend.Push(0, new ServerPush { CmdId = (int)SystemCmdId.SysmessageCmdId, Body = notice.ToByteString() }.ToByteArray());
            }
            await RoomModuleTests.Until(() => list.Count(m => m.CreateAt == 1700000123) == 2);
        }
    }
}
