/*
 * Central table of web page addresses for the client. Most are built at read time by appending a
 * hash route under /pcweb/index.html to WebPageHost, so setting the host once before use changes
 * every derived address. The user agreement and privacy pages instead return fixed absolute
 * addresses that ignore the host. The login flags and URLs are plain settable values, except that
 * LoginFromWeixinEnable is fixed to false.
 */
using Stylet;

namespace DrateZo.Pages.BaseModule
{
    public class WebPageConst
    {
        /// <summary>
        /// Settable at runtime; while it is null, C# concatenation yields only the path part of
        /// each route.
        /// </summary>
        public static string WebPageHost { get; set; }

        // 登录
        public static string LoginFromQQUrl { get; set; }
        public static bool LoginFromQQEnable { get; set; }
        public static bool LoginFromWeixinEnable {
            get {
                // Always false, whatever LoginFromWeiXinUrl holds, so that login option stays off
                // regardless of configuration.
                return false;
            }
        }
        public static string LoginFromWeiXinUrl { get; set; }

        // 网页的远程地址
        // 注册
        public static string UserRegister
        {
            get { return WebPageHost + "/pcweb/index.html#/register"; }
        }
        // 忘记密码
        public static string UserForgetPassword
        {
            get { return WebPageHost + "/pcweb/index.html#/forgetPassword"; }
        }
        // 排行榜- 神豪榜
        public static string RankTop
        {
            get { return WebPageHost + "/pcweb/index.html#/topList/0"; }
        }
        // 排行榜- 周星榜
        public static string RankWeek
        {
            get { return WebPageHost + "/pcweb/index.html#/weeklyList/0"; }
        }
        // 我的钱包
        public static string MyWallet
        {
            get { return WebPageHost + "/pcweb/index.html#/wallet/myWallet"; }
        }
        public static string Level
		{
			get { return WebPageHost + "/pcweb/index.html#/user/myLevel"; }
		}
        // 充值
        public static string Charge
        {
            get { return WebPageHost + "/pcweb/index.html#/wallet/recharge"; }
        }
        // 广告页
        public static string BennerWeb
        {
            get { return WebPageHost + "/pcweb/index.html#/swiper"; }
        }
        // 搜索房间，跟上房间id
        public static string FindRoom
        {
            // Ends with a slash so the caller can append an id directly after it, and FindID below
            // follows the same pattern.
            get { return WebPageHost + "/pcweb/index.html#/search/room/"; }
        }
        // 搜索ID
        public static string FindID
        {
            get { return WebPageHost + "/pcweb/index.html#/search/id/"; }
        }

		// App事件上报页面
		public static string AppEventReporte
		{
			// Unlike the other routes, this one points at a static HTML page outside the
			// hash-routed index.
			get { return WebPageHost + "/pcweb/static/html/clientStat.html"; }
		}



        // 启动页--实名认证
        public static string UserCertification
        {
            get { return WebPageHost + "/pcweb/index.html#/user/certification"; }
        }
        // 启动页--注册协议
        public static string UserAgreement
        {
            // Fixed absolute address; WebPageHost plays no part here or in PrivacyAgreement.
            get { return "https://m.sample-app.example/beta/pages/service.html"; }
        }
        // 登录页--隐私协议
        public static string PrivacyAgreement
        {
            get { return "https://m.sample-app.example/pages/privacyPolicy.html"; }
        }
        // 登录页--绑定手机
        public static string BindingPhone
        {
            get { return WebPageHost + "/pcweb/index.html#/bindPhone"; }
        }
		// 个人中心--修改绑定手机 cur_Mobile
		public static string ChangePhone
		{
			get { return WebPageHost + "/pcweb/index.html#/user/changePhone"; }
		}
		// 私聊--最佳密友
		public static string BestFriend
		{
			get { return WebPageHost + "/pcweb/index.html#/friend/myFriends"; }
		}
		// 私聊--曾经密友
		public static string FriendBypast
		{
			get { return WebPageHost + "/pcweb/index.html#/friend/onceFriends"; }
		}
		// 私聊--密友mall--密友背景商城
		public static string GetFriendBackground(long id)
		{
			// The id is appended in decimal, so id 42 gives a path ending in roomBgList/42, and
			// GetFriendTools builds goodsList/{id} the same way.
			return WebPageHost + "/pcweb/index.html#/friendMall/roomBgList/" + id;
		}
		// 私聊--密友mall--密友道具商城
		public static string GetFriendTools(long id)
		{
			return WebPageHost + "/pcweb/index.html#/friendMall/goodsList/" + id;
		}
		// 钻石商城
		public static string JewelMall
		{
			get { return WebPageHost + "/pcweb/index.html#/gemMall/gemList" ; }
		}
		// 积分商城
		public static string PointMall
		{
			get { return   WebPageHost + "/pcweb/index.html#/gemMall/pointsList"; }
		}


    }
}
