/*
 * Contract for greeting operations: network calls that accept, cancel, list and edit greeting
 * phrases report a NetworkError, while getSayHelloSession exposes the greeting lists.
 */
using System.Threading.Tasks;
using LibCore.Network;
using ServiceApi.IM.bean;

namespace ServiceApi.IM.BaseMgr
{
    public interface ISayHelloService
    {
        ISayHelloSession getSayHelloSession();

        Task<NetworkError> AcceptGreet(string content);

        Task<NetworkError> CancelGreet();

        Task<NetworkError> GetGreetContentList();

        Task<NetworkError> AddGreetContent(int id, string content);

        Task<NetworkError> DelGreetContent(int id);

        void InsertGreetConv();

        void ReplyGreet(long id);
        void AddToGreetReply(long id);
    }
}
