/*
 * Checks that protobuf messages survive a byte round trip and print as expected, and that a Login
 * request wraps its LoginReq in an RPCInput.
 */
using Google.Protobuf;
using Pb;
using Protocol;
using Protocol.Api.UserStatus;
using Xunit;

namespace DrateZo.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void Messages_SurviveSerializeParseAndToString()
        {
            // generated from a restored .proto, and two first-commit pieces (HeartbeatRes is message 10
            // of the hand-written user_status.ext.proto; EffectTips has its defaults mended)
            var generated = new BroadcastChat { PlayerId = 7, Chat = new ChatReq { Content = "hi" } };
            Assert.Equal(generated, BroadcastChat.Parser.ParseFrom(generated.ToByteArray()));
            // The JSON formatter of Google.Protobuf prints 64-bit integers as quoted strings,
            // which is why playerId reads "7" while timeAt below reads 9.
            Assert.Equal("{ \"playerId\": \"7\", \"chat\": { \"content\": \"hi\" } }", generated.ToString());

            var heartbeat = new HeartbeatRes { TimeAt = 9 };
            Assert.Equal(heartbeat, HeartbeatRes.Parser.ParseFrom(heartbeat.ToByteArray()));
            Assert.Equal("{ \"timeAt\": 9 }", heartbeat.ToString());

            var tips = new EffectTips { EffectId = 3, TipType = EffectTipsType.Timeout };
            Assert.Equal(tips, EffectTips.Parser.ParseFrom(tips.ToByteArray()));
            // Enum values print by their proto name, not by number.
            Assert.Equal("{ \"effectId\": 3, \"tipType\": \"EffectTipsTypeTimeout\" }", tips.ToString());
        }

        [Fact]
        public void Login_SendsLoginReqInRpcInput_Unauthenticated()
        {
            var req = new LoginReq { Key = "token", DeviceId = "dev" };
            var login = new Login(req);

            // The request body is the serialized RPCInput, so parsing it back shows the object
            // name, function name and payload that would be sent.
            var input = RPCInput.Parser.ParseFrom(login.GetRequestBody());
            Assert.Equal("mizhua.userstatus.UserStatusExtObj", input.Obj);
            Assert.Equal("Login", input.Func);
            // ByteString compares by content, so this matches the exact bytes of the LoginReq.
            Assert.Equal(req.ToByteString(), input.Req);
            Assert.False(login.NeedAuthed());
        }
    }
}
