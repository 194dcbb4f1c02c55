using DrateZo.Pages.AppModule;
using DrateZo.Pages.BaseModule.Browser;
using DrateZo.Pages.BaseModule.Utils;
using Xunit;

namespace DrateZo.Tests
{
    public class BaseModuleTests
    {
        class PageMod : IBindObj
        {
            public string GetName() { return "PageMod"; }
        }

        [Fact]
        public void BindObjManager_HandsThePageTheObjectBoundUnderItsName()
        {
            var mod = new PageMod();
            BindObjManager.Instance.RegisterObj(mod);
            Assert.Same(mod, BindObjManager.Instance.GetObj("PageMod"));
            Assert.Throws<System.ArgumentException>(() => BindObjManager.Instance.RegisterObj(new PageMod()));

            BindObjManager.Instance.UnRegisterObj("PageMod");
            Assert.Null(BindObjManager.Instance.GetObj("PageMod"));
        }

        [Fact]
        public void BrowserPage_TakesItsAddressAsSymbolAndItsStyleFromThePage()
        {
            var page = new BrowserViewModel("http://127.0.0.1/pcweb/index.html#/wallet/recharge", "{\"Title\":\"充值\",\"Width\":400,\"CanChangeSize\":true}");
            Assert.Equal(page.Address, page.WindowSymbol);
            Assert.Equal("充值", page.webStyle.Title);
            Assert.Equal(400, page.webStyle.Width);
            Assert.True(page.webStyle.CanChangeSize);
            Assert.Null(new BrowserViewModel("http://127.0.0.1/", "").webStyle);
        }

        [Fact]
        public void CmdlineArgs_RoomIdIsTheLastValidValue()
        {
            var args = new AppCmdlineArgsMgr(new[] { "app.exe", "-room_id", "12", "-room_id", "x", "-room_id", "34", "-room_id" });
            Assert.Equal(34L, args.Get<long>(AppCmdlineArgsMgr.OptName_RoomID));
            Assert.Equal(34, args.Get<int>(AppCmdlineArgsMgr.OptName_RoomID));

            var bad = new AppCmdlineArgsMgr(new[] { "-room_id", "x" });
            Assert.Throws<OptionNotExistException>(() => bad.Get<long>(AppCmdlineArgsMgr.OptName_RoomID));
        }

        [Fact]
        public void ImageUtils_ResizeNeedsAPositiveSize()
        {
            Assert.Equal("error!size illegal!", new ImageUtils().Convert("in.png", "out.ico", "ico", 0, 64));
            Assert.Equal("error!size illegal!", new ImageUtils().Convert("in.png", "out.ico", "ico", 64, -1));
        }
    }
}
