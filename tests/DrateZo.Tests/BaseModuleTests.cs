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
            // Instance is one shared object, so the name is unregistered at the end. A second
            // object under a name already taken throws ArgumentException.
            BindObjManager.Instance.RegisterObj(mod);
            Assert.Same(mod, BindObjManager.Instance.GetObj("PageMod"));
            Assert.Throws<System.ArgumentException>(() => BindObjManager.Instance.RegisterObj(new PageMod()));

            BindObjManager.Instance.UnRegisterObj("PageMod");
            Assert.Null(BindObjManager.Instance.GetObj("PageMod"));
        }

        [Fact]
        public void CmdlineArgs_RoomIdIsTheLastValidValue()
        {
            // 12 and 34 parse. "x" and the trailing flag with no value are passed over, so the
            // last valid one, 34, wins for long and int alike.
            var args = new AppCmdlineArgsMgr(new[] { "app.exe", "-room_id", "12", "-room_id", "x", "-room_id", "34", "-room_id" });
            Assert.Equal(34L, args.Get<long>(AppCmdlineArgsMgr.OptName_RoomID));
            Assert.Equal(34, args.Get<int>(AppCmdlineArgsMgr.OptName_RoomID));

            var bad = new AppCmdlineArgsMgr(new[] { "-room_id", "x" });
            Assert.Throws<OptionNotExistException>(() => bad.Get<long>(AppCmdlineArgsMgr.OptName_RoomID));
        }
    }
}
