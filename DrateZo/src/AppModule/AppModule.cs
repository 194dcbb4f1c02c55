/*
 * Starts the service registered for IAppService when the module starts; stopping does nothing.
 */
using LibCore;
using ServiceApi.App;
using Stylet;

namespace DrateZo.Pages.AppModule
{
    public class AppModule : IBaseModule
    {
        public void OnStart() {
            LibCore.Service.SC.Start(typeof(IAppService));
        }

        public void OnStop() {

        }
    }
}
