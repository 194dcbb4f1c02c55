using LibCore.Network;
using LibCore.Service;
using Pb;
using System.Threading.Tasks;

namespace ServiceApi.Store
{
    /// <summary>
    /// QueryStoreData and BuyGoods return nothing. GetGoodsData reads data that has already been
    /// loaded, keyed by gift id.
    /// </summary>
    public interface IStoreService:IXService
    {
        /// <summary>
        /// 获取商城的数据
        /// </summary>
        void QueryStoreData();

        /// <summary>
        /// 购买商品
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="num"></param>
        void BuyGoods(int storeId, int num);

        /// <summary>
        /// 获取指定商品数据
        /// </summary>
        /// <param name="giftId"></param>
        Pb.Store GetGoodsData(int giftId);

        /// <summary>
        /// 领取礼物
        /// </summary>
        Task<NetworkError> ReceiveGift(string rewardFlag);
    }
}
