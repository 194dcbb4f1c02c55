using LibCore;
using LibCore.Service;

namespace DrateZo
{
    /// <summary>
    /// The program's core loader: its service map and its modules, in start order (BaseModule
    /// first, as it starts the browser the other pages use).
    /// </summary>
    public class CoreLoader : ICoreLoader
    {
        public void RegisterService()
        {
            ServiceCenter.Instance.RegisterService(new ServiceRegister());
        }

        public void RegisterModule()
        {
            ModuleMgr.Register(new Pages.BaseModule.BaseModule());
            ModuleMgr.Register(new Pages.AppModule.AppModule());
            ModuleMgr.Register(new Pages.AppModule.AppEventReporter());
            ModuleMgr.Register(new Pages.BagModule.BagModule());
            ModuleMgr.Register(new Pages.UserModule.UserModule());
            ModuleMgr.Register(new Pages.RoomModule.RoomModule());
            ModuleMgr.Register(new Pages.ImModule.ImModule());
        }
    }
}
