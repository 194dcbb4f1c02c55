/*
 * Declares bag calls: one refreshes the bag, and two take a gift id and return its count or its
 * item.
 */
using LibCore.Service;

namespace ServiceApi.Bag
{
    /// <summary>
    /// 背包消耗品管理服务
    /// </summary>
    public interface IBagService : IXService
    {
        //查询背包
        void QueryBag();

        //查询数量
        int GetBagNum(int giftId);

        Pb.BagItem GetBagItem(int giftId);

    }
}
