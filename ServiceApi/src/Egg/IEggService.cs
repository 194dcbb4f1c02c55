/*
 * Declares the golden-egg game service. Cracking, shifting luck, blessing and the countdown
 * request are awaitable and return a NetworkError. Rank loading and hammer purchases return void
 * instead. The rest are plain get and set pairs for hammer count, single hammer price, span time,
 * the auto-crack flag, egg status and egg image. The rank lists live in the session from
 * GetEggSession.
 */
using LibCore.Network;
using LibCore.Service;
using Newtonsoft.Json;
using Pb;
using ServiceApi.Hall.bean;
using ServiceApi.Utils;
using System.Threading.Tasks;

namespace ServiceApi.Egg
{
    public interface IEggService : IXService
    {
        //砸金蛋
        Task<NetworkError> CrackEggAsync(bool isOpenMsgToWorld);

        //金蛋转运
        Task<NetworkError> CrackEggShiftAsync();

        //金蛋祝福
        Task<NetworkError> CrackEggLuckAsync();

        //请求下次砸蛋倒计时
        Task<NetworkError> GetCrackTimeAsync();

        //获取榜单
        void GetCrackEggRankAsync(int op_type);
        //获取砸金蛋榜单集合
        IEggSession GetEggSession();
        //初始化锤子价钱
        void InitHammerInfo();

        //获取锤子数量
        long GetHammerNum();

        //更改锤子数量
        void SetHammerNum(long num);

        //获取锤子价格 单个
        long GetHammerPrice();

        //获取金蛋控制时间
        int GetSpanTime();

        //购买锤子
        void BuyHammerAsync(long num);

        //获取是否自动砸金蛋
        bool GetIsAutoCrackEgg();

        //设置自动砸蛋
        void SetAutoCrackEgg(bool is_auto);

        //获取蛋状态
        EggStatus GetEggStatus();

        //设置蛋状态
        void SetEggStatus(EggStatus eggStatus);

        //获取金蛋图片
        string GetEggImg();

        //设置金蛋图片
        void SetEggImg(string img);

    }
}
