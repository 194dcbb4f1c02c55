/*
 * Drives the program's IM and order services end to end through the service map, with Backend
 * standing in for the mars server and ImServer for the IM server. The static constructor starts IM
 * once for the class, and each test's constructor installs both handlers again. Dispose clears
 * both handlers after every test. Incoming chat messages go in through the IM SDK's receive
 * callback, and order pushes go in through StandInBackend.Push; each test then awaits the event
 * the services publish. Sent, Reported, Placed and clientTime are static and shared by every test,
 * so each test uses its own friend ids and reads the lists by filter or from their end.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf;
using LibCore;
using LibCore.Network;
using LibCore.Service;
using LibIMSDK;
using mars;
using Pb;
using ServiceApi.Bill;
using ServiceApi.Bill.bean;
using ServiceApi.IM;
using ServiceApi.IM.bean;
using ServiceApi.IM.bean.ImElem;
using ServiceApi.IM.Event;
using ServiceApi.User;
using Stylet;
using Xunit;

namespace DrateZo.Tests
{
    /// <summary>
    /// The IM and order jobs through the services the IM and bill pages call, with the program's
    /// service map, the IM SDK stand-in (its server and message callback) and a stand-in backend answering by function name.
    /// </summary>
    public class ImBillTests : IDisposable
    {
        /// <summary>
        /// The logged-in user's id, handed to TestSetup.StartIm.
        /// </summary>
        const long Me = 5001;
        /// <summary>
        /// Starts at the current Unix time in seconds and is raised before each message, so every
        /// delivered message gets its own client time; the unread test reuses one time on purpose
        /// to send a repeat.
        /// </summary>
        static long clientTime = DateTimeOffset.Now.ToUnixTimeSeconds();

        static ImBillTests()
        {
            // Runs once for the whole class, before the first test, so the IM login is shared by
            // all of this class's tests.
            TestSetup.StartIm(Me, Backend, ImServer);
        }

        /// <summary>The IM login (signature answered by the backend) has completed.</summary>
        public ImBillTests()
        {
            // xUnit builds a new instance for every test, so this puts Backend and ImServer back
            // in place even after an earlier test's Dispose or handler swap.
            TestSetup.UseIm(Backend, ImServer);
        }

        public void Dispose()
        {
            // Clearing the mars handler also lets StnComponent report the long link as failed at
            // its next check, since the link counts as connected only while a handler is set.
            StandInBackend.Handler = null;
            ImSDK.StandInImServer.Handler = null;
        }

        static System.Collections.Generic.List<string> Sent = new System.Collections.Generic.List<string>();
        static System.Collections.Generic.List<string> Reported = new System.Collections.Generic.List<string>();
        /// <summary>
        /// A nonzero value makes ImServer refuse every send with that code; the send test sets it
        /// to 6014 for one call and then sets it back to 0.
        /// </summary>
        static int SendCode;

        /// <summary>The IM server: logs in, has no conversations, records sends and read reports and answers sends with SendCode.</summary>
        static ImSDK.ImAnswer ImServer(string call, string json)
        {
            if (call == "TIMMsgSendNewMsg") Sent.Add(json);
            if (call == "TIMMsgReportReaded") Reported.Add(json);
            if (call == "TIMMsgSendNewMsg" && SendCode != 0) return ImSDK.ImAnswer.Error(SendCode, "refused");
            // The conversation list is answered with an empty JSON array, so the session starts
            // with no conversations; every other call gets an empty JSON object.
            return ImSDK.ImAnswer.Ok(call == "TIMConvGetConvList" ? "[]" : "{}");
        }

        /// <summary>Answers the IM signature and the skill config; any other call gets an empty answer.</summary>
        static TaskAnswer Backend(TaskRuntime task, byte[] request)
        {
            // Each request is an RPCInput whose Func names the call. Any Func not matched below
            // leaves answer null, and the reply then carries an empty Rsp; GetOrderOper in the
            // bill-player test returns null from such a reply.
            var input = RPCInput.Parser.ParseFrom(request);
            IMessage answer = null;
            if (input.Func == "UserSig") answer = new UserSigRes { Sig = "sig" };
            // Echoes the asked id back with the nickname "stranger", which is how a sender missing
            // from the friend list gets a name.
            if (input.Func == "GetPlayer") answer = new PlayerRes { Player = new Player { Id = PlayerReq.Parser.ParseFrom(input.Req).Id, Nickname = "stranger" } };
            // Skill 7 is named "sing" here; OrderPush and the list test refer only to id 7, so the
            // name must come from this config.
            if (input.Func == "GetBillConf") answer = new BillConfRes { Skills = { { 7, new BillSkillConf { Id = 7, Name = "sing" } } } };
            if (input.Func == "BillOrder") Placed = BillOrderReq.Parser.ParseFrom(input.Req);
            if (input.Func == "GetBillPlayer") AskedBillPlayer = GetBillPlayerReq.Parser.ParseFrom(input.Req).PlayerId;
            return TaskAnswer.Ok(new RPCOutput { Rsp = answer?.ToByteString() ?? ByteString.Empty }.ToByteArray());
        }

        static BillOrderReq Placed;
        static long AskedBillPlayer;


        static void Push(int cmdId, IMessage body)
        {
            // The body is wrapped in a ServerPush that carries its own CmdId, and the outer
            // command id passed to Push is 0.
            StandInBackend.Push(0, new ServerPush { CmdId = cmdId, Body = body.ToByteString() }.ToByteArray());
        }

        static OrderMsg OrderPush(string id, BillOrder_Status status)
        {
            // Only the order's id, status and skill id 7 are set; the whole order is carried
            // serialized in GenerationData.
            var order = new Pb.BillOrder { Id = id, Status = status, SkillInfo = new BillSkillConf { Id = 7 } };
            return new OrderMsg
            {
                IsPopup = true,
                GenerationData = order.ToByteString(),
                Buttons = { new OrderButton { Text = "接单", Type = OrderButtonType.OrderButtionNormal } },
            };
        }

        /// <summary>A message from a friend as the IM SDK hands it over.</summary>
        static void Deliver(long from, string text, long time)
        {
            // The text and ids are spliced into the JSON unescaped, so callers pass plain text
            // with no quote or backslash. elem_type 0 is the element kind that carries
            // text_elem_content.
            IMSDKComponent._RecvNewMsgCallbackWrap("[{\"message_conv_id\":\"" + from + "\",\"message_sender\":\"" + from + "\",\"message_client_time\":" + time
                + ",\"message_elem_array\":[{\"elem_type\":0,\"text_elem_content\":\"" + text + "\"}]}]");
        }

        static Task<EventIM.RevMessageEvent> Receive(long from, string text, long time)
        {
            return TestSetup.WaitFor<EventIM.RevMessageEvent>(() => Deliver(from, text, time));
        }

        static IIMService Im => SC.Get<IIMService>();

        /// <summary>One thread that runs what is posted to it in turn, as the program's UI thread does.</summary>
        sealed class UiThread : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// Actions queue here and run one at a time, in the order they were posted, on the
            /// single thread started below.
            /// </summary>
            readonly System.Collections.Concurrent.BlockingCollection<Action> queue = new System.Collections.Concurrent.BlockingCollection<Action>();

            public UiThread()
            {
                new System.Threading.Thread(() =>
                {
                    // The thread makes this context its own, so code that awaits while running
                    // here resumes on this same thread, as it does on a UI thread.
                    SetSynchronizationContext(this);
                    foreach (var action in queue.GetConsumingEnumerable()) action();
                }) { IsBackground = true }.Start();
            }

            public override void Post(System.Threading.SendOrPostCallback d, object state) => queue.Add(() => d(state));
        }

        static Conversation FriendConv(long id)
        {
            var friend = new FriendItem { Id = id, Name = "f" + id };
            // The friend is added to the session's friend list before the conversation is looked
            // up, so the conversation is built for a known friend and not a stranger.
            Im.getIMSession().getFriendList().Add(friend);
            return Im.GetTIMService().GetConversation(friend);
        }

        [Fact]
        public async Task Im_MessageFromAStrangerOpensItsConversationAtTheTop()
        {
            FriendConv(6001);
            var ev = await Receive(6002, "hello?", ++clientTime);

            // A conversation built for a new sender goes to index 0 of the conversation list, even
            // though 6001's conversation was created just before.
            Assert.Same(ev.Conv, Im.getIMSession().getConvMsgRecordList()[0]);
            Assert.Equal("6002", ev.Conv.conv_id);
            Assert.Equal("stranger", ev.Conv.friendItem.Name);
            Assert.Equal("hello?", ev.Conv.LastMsg);
            Assert.Same(ev.Conv, await Im.GetTIMService().GetConversation("6002"));
        }

        [Fact]
        public async Task ImUnread_OpenChatNotCounted_RepeatDropped_ReadingClearsAndReportsTheRead()
        {
            var conv = FriendConv(6301);
            var unknow = Im.getIMSession().UnKnowMsg();
            long time = ++clientTime;
            await Receive(6301, "one", time);
            await Receive(6301, "two", ++clientTime);
            Assert.Equal(2, conv.conv_unread_num);

            // The total unread count is read after the two messages, so the later checks can
            // expect exactly 2 fewer once the chat is read.
            int total = unknow.ConvUnRead;
            // Same sender, text and client time as "one", so the service treats it as a repeat:
            // the message list and the unread count both stay at 2.
            Deliver(6301, "one", time);
            Assert.Equal(2, conv.newMsgLst.Count);
            Assert.Equal(2, conv.conv_unread_num);

            Im.GetTIMService().UpLoadMsg(conv);
            Assert.Equal(0, conv.conv_unread_num);
            Assert.Equal(total - 2, unknow.ConvUnRead);

            // While the chat is open, a new message is not counted as unread, either on the
            // conversation or in the total.
            conv.IsTalking = true;
            await Receive(6301, "three", ++clientTime);
            Assert.Equal(0, conv.conv_unread_num);
            Assert.Equal(total - 2, unknow.ConvUnRead);

            Im.GetTIMService().UpLoadMsg(conv);
            var reports = Reported.Where(r => r.Contains("\"6301\"")).Select(r => Newtonsoft.Json.Linq.JObject.Parse(r)["message"]["message_elem_array"][0]["text_elem_content"]);
            // Each UpLoadMsg reports one read that carries the newest message at that moment:
            // "two" after the first call and "three" after the second.
            Assert.Equal(new[] { "two", "three" }, reports.Select(t => (string)t));
        }

        [Fact]
        public async Task Im_AStrangersQuickMessagesShareOneConversation()
        {
            // Back to back on the UI thread, before the lookup of the player answers.
            long time = clientTime += 2;
            // Both deliveries run back to back on one thread before the GetPlayer lookup answers.
            // The wait ends only once conversation 6501 holds both messages, so both must land in
            // one conversation.
            var both = await TestSetup.WaitFor<EventIM.RevMessageEvent>(() => new UiThread().Post(_ =>
            {
                Deliver(6501, "a", time - 1);
                Deliver(6501, "b", time);
            }, null), e => e.Conv.conv_id == "6501" && e.Conv.newMsgLst.Count == 2);

            Assert.Single(Im.getIMSession().getConvMsgRecordList(), c => c.conv_id == "6501");
            Assert.Equal(new[] { "a", "b" }, both.Conv.newMsgLst.Select(m => m.Content));
            Assert.Equal("stranger", both.Conv.newMsgLst[1].Name);
        }

        [Fact]
        public void ImSend_ReachesTheImServerAsTheChatViewTellsItApart_AFailureAnswerMarksItFailed()
        {
            var conv = FriendConv(6401);
            Im.GetSendMsgService().SendTextMessage(conv, "hey");
            SendCode = 6014;
            Im.GetSendMsgService().SendGreetMessage(conv, "来玩");
            SendCode = 0;

            // Sent is shared by every test, so the text and the greeting are read as the last two
            // entries, in the order they were sent.
            var text = Newtonsoft.Json.Linq.JObject.Parse(Sent[Sent.Count - 2]);
            Assert.Equal("6401", (string)text["conv_id"]);
            Assert.Equal("hey", (string)text["message"]["message_elem_array"][0]["text_elem_content"]);
            Assert.False(conv.newMsgLst[0].Is_SendFailed);
            Assert.True(conv.newMsgLst[1].Is_SendFailed);
            var greet = (CustomElem)conv.newMsgLst[1].Message.message_elem_array.Last();
            Assert.Equal((int)Elem.ElemType.Text, conv.newMsgLst[0].Message.message_elem_array.Last().elem_type);
            Assert.Equal(((int)CustomElem.customMsgType.SayHello).ToString(), greet.custom_elem_desc);
            Assert.Contains("来玩", (string)Newtonsoft.Json.Linq.JObject.Parse(Sent[Sent.Count - 1])["message"]["message_elem_array"][0]["custom_elem_data"]);
        }

        class Collector<T> : IHandle<T>
        {
            public System.Collections.Generic.List<T> Got = new System.Collections.Generic.List<T>();
            public void Handle(T message) { Got.Add(message); }
        }

        /// <summary>
        /// Pushes are handled one after another: once an order count pushed now arrives, every
        /// service observing the pushes before it (services earlier test classes started too) has
        /// handled them.
        /// </summary>
        static Task Settle()
        {
            SC.Get<IBillOrderService>();
            long mark = ++settleMark;
            // Asking the service map for the bill service first makes sure that service exists to
            // handle the push. Each call pushes a new mark (1001, 1002 and so on) and waits for
            // that exact count, so an earlier count, such as the 4 the last test sends, cannot end
            // the wait.
            return TestSetup.WaitFor<EventIM.OrderMsgNum>(() => Push((int)BillCmdId.BillOrderRedCmdId, new BillOrderRedMsg { UnreadedNums = mark }), r => r.m_OrderMsg == mark);
        }

        static long settleMark = 1000;

        /// <summary>Pushes the order messages; returns the order notices published.</summary>
        static async Task<System.Collections.Generic.List<OrderMsgBean>> PushOrders(params OrderMsg[] orders)
        {
            var notices = new Collector<OrderMsgBean>();
            // The collector is subscribed only from before the first push until after Settle, so
            // it collects just the notices for these pushes.
            EventBus.Subscribe(notices);
            foreach (var order in orders)
            {
                Push((int)BillCmdId.BillOrderMsgCmdId, order);
            }
            await Settle();
            EventBus.UnSubscribe(notices);
            return notices.Got;
        }

        /// <summary>
        /// The visiting card's order entry asks for the player's order info; a player with no
        /// order profile gives none, so no buy-bill window opens. (A profile's skills hold WPF
        /// values: BillPlayerInfo.setData does not run on Linux.)
        /// </summary>
        [Fact]
        public async Task BillPlayerInfo_AskedForThePlayer_NoOrderProfileGivesNone()
        {
            Assert.Null(await SC.Get<IBillOrderService>().GetOrderOper(42));
            Assert.Equal(42, AskedBillPlayer);
        }

        [Fact]
        public async Task Bill_PlacedThenItsStatusChangeReachesTheHallList()
        {
            var bills = SC.Get<IBillOrderService>();
            // BillOrder is answered with an empty reply, and the test expects BuyOrderOper to
            // return null for it.
            Assert.Null(await bills.BuyOrderOper(42, 7, 3, "快点"));
            Assert.Equal(42, Placed.ToPlayerId);
            Assert.Equal(7, Placed.SkillId);
            Assert.Equal(3, Placed.Num);

            var hall = bills.getSession().getHallBillSession();
            var notices = await PushOrders(OrderPush("o1", BillOrder_Status.BostatusAccept));
            Assert.Equal("o1", hall[0].ID);
            Assert.Equal(BillOrder_Status.BostatusAccept, hall[0].Status);
            // Only the notice tied to the hall entry counts, since the notice list may hold
            // others.
            var notice = Assert.Single(notices, n => n.Billdata == hall[0]);
            Assert.True(notice.IsPopup);
            Assert.Equal("接单", notice.Button1.Text);
        }

        [Fact]
        public async Task BillList_AtLogin_TakesTheSkillsFromTheConfig()
        {
            StandInBackend.Handler = (task, bytes) =>
            {
                var input = RPCInput.Parser.ParseFrom(bytes);
                // The 300 ms delay makes the config answer after the order list, so the list
                // entry, which carries only skill id 7, must still end up showing the name "sing".
                if (input.Func == "GetBillConf") System.Threading.Thread.Sleep(300); // the config answers after the list
                if (input.Func != "BillOrderList") return Backend(task, bytes);
                var list = new BillOrderListRes { List = { new Pb.BillOrder { Id = "l1", SkillInfo = new BillSkillConf { Id = 7 } } } };
                return TaskAnswer.Ok(new RPCOutput { Rsp = list.ToByteString() }.ToByteArray());
            };
            // A new service is built here rather than taken from the service map, so its session
            // starts with an empty hall list.
            var bills = new ServiceImpl.Bill.BillOrderService();
            bills.onLogin();

            var hall = bills.getSession().getHallBillSession();
            await RoomModuleTests.Until(() => hall.Count == 1);
            Assert.Equal("sing", hall[0].SkillInfo?.Name);
        }

        [Fact]
        public async Task BillPushes_KnownOrderUpdatedInPlace_NewOrderFirst_UnreadCountForwarded()
        {
            var hall = SC.Get<IBillOrderService>().getSession().getHallBillSession();
            await PushOrders(OrderPush("a", BillOrder_Status.BostatusOrder), OrderPush("b", BillOrder_Status.BostatusOrder));
            // Each new order is put first, so after "a" and then "b" the list reads b, a, and "a"
            // sits at index 1.
            var a = hall[1];
            int count = hall.Count;
            await PushOrders(OrderPush("a", BillOrder_Status.BostatusConfirmDeliver));

            Assert.Equal(count, hall.Count);
            Assert.Equal(new[] { "b", "a" }, new[] { hall[0].ID, hall[1].ID });
            // A known order is updated in place: the list keeps its count and its order, and the
            // same object gets the new status.
            Assert.Same(a, hall[1]);
            Assert.Equal(BillOrder_Status.BostatusConfirmDeliver, a.Status);

            // An unread count pushed as 4 is published unchanged as an order count of 4.
            await TestSetup.WaitFor<EventIM.OrderMsgNum>(() => Push((int)BillCmdId.BillOrderRedCmdId, new BillOrderRedMsg { UnreadedNums = 4 }), r => r.m_OrderMsg == 4);
        }
    }
}
