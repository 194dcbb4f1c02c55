/*
 * Routes protobuf request and response pairs to one remote servant through a generic base class,
 * with two calls built on it. The base overrides the servant name, and each subclass overrides
 * only the function name, so the two calls differ solely in the function they name.
 */
using Pb;
using Protocol.Api.Pcindex;

namespace Protocol.Api.Pcindex
{
    /// <summary>
    /// Base for calls to the pcindex.PCIndexExtObj servant.
    /// </summary>
    public abstract class Pcindex<TRequest, TResponse> : AppFunction<TRequest, TResponse>
        where TRequest : Google.Protobuf.IMessage
        where TResponse : Google.Protobuf.IMessage
    {
        public Pcindex(TRequest request) : base(request) { }

        /// <summary>
        /// Every subclass of this base shares this servant name.
        /// </summary>
        protected override string GetServantName()
        {
            return "pcindex.PCIndexExtObj";
        }
    }
}

namespace Protocol.Api.UserStatus
{

    /// <summary>
    /// 获取导航栏接口
    /// </summary>
    public class NavigationBarV2 : Pcindex<NavigationBarV2Req, NavigationBarV2Res>
    {
        public NavigationBarV2(NavigationBarV2Req req)
            : base(req) { }

        protected override string GetFuncName()
        {
            return "NavigationBarV2";
        }
    }

    /// <summary>
    /// 获取列表接口
    /// </summary>
    public class BarListV2 : Pcindex<BarListV2Req, BarListV2Res>
    {
        public BarListV2(BarListV2Req req)
            : base(req) { }

        /// <summary>
        /// Only this name separates this call from NavigationBarV2 on the same servant.
        /// </summary>
        protected override string GetFuncName()
        {
            return "BarListV2";
        }
    }
}
