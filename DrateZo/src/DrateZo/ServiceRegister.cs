/*
 * Supplies the service registry with the interface-to-implementation map and logs whether each
 * interface registered. The implementations are named by plain strings, so a misspelled or moved
 * class name is not caught at compile time.
 */
using System;
using System.Collections.Generic;
using LibCore.Service;

namespace DrateZo
{
    /// <summary>
    /// The program's service map: each ServiceApi interface and the full name of the class that
    /// implements it. ServiceLoader loads the class from the assembly named by the first part of
    /// that name (ServiceImpl, or DrateZo for the pages' own services).
    /// </summary>
    public class ServiceRegister : AbsServiceRegister
    {
        /// <summary>
        /// Builds a fresh dictionary on every call. The collection initializer calls Add, so
        /// listing one interface twice throws ArgumentException when this runs instead of
        /// overwriting the first entry.
        /// </summary>
        public override Dictionary<Type, string> getServicesMap()
        {
            // The last three entries name classes under DrateZo.Pages. Every other entry names a
            // class under ServiceImpl.
            return new Dictionary<Type, string>
            {
                { typeof(ServiceApi.Utils.IFenlemexWindowManager), "ServiceImpl.FenlemexWindowManager" },
                { typeof(ServiceApi.App.IAppService), "ServiceImpl.App.AppService" },
                { typeof(ServiceApi.App.IAppEventReporterService), "ServiceImpl.App.AppEventReporter_Hiido" },
                { typeof(ServiceApi.App.IAppUpgrade), "ServiceImpl.App.AppUpgradeService" },
                { typeof(ServiceApi.User.IUserService), "ServiceImpl.User.UserService" },
                { typeof(ServiceApi.IM.IIMService), "ServiceImpl.IM.IMService" },
                { typeof(ServiceApi.Room.IRoomService), "ServiceImpl.Room.RoomService" },
                { typeof(ServiceApi.Hall.IHallService), "ServiceImpl.Hall.HallService" },
                { typeof(ServiceApi.Hall.IRadioFriendService), "ServiceImpl.Hall.RadioFriendService" },
                { typeof(ServiceApi.Gift.IGiftService), "ServiceImpl.Gift.GiftService" },
                { typeof(ServiceApi.Bag.IBagService), "ServiceImpl.Bag.BagService" },
                { typeof(ServiceApi.Egg.IEggService), "ServiceImpl.Egg.EggService" },
                { typeof(ServiceApi.Effect.IEffectService), "ServiceImpl.Effect.EffectService" },
                { typeof(ServiceApi.Store.IStoreService), "ServiceImpl.Store.StoreService" },
                { typeof(ServiceApi.LuckyDraw.ILuckyDrawService), "ServiceImpl.LuckyDraw.LuckyDrawService" },
                { typeof(ServiceApi.FileUpload.IFileUploadService), "ServiceImpl.FileUpload.FileUploadService" },
                { typeof(ServiceApi.Bill.IBillOrderService), "ServiceImpl.Bill.BillOrderService" },
                { typeof(ServiceApi.Intimate.IIntiFriendService), "ServiceImpl.Intimate.IntiFriendService" },
                { typeof(ServiceApi.Live.ILiveService), "ServiceImpl.Live.LiveSvr" },
                { typeof(ServiceApi.Report.IReportService), "ServiceImpl.Report.ReportService" },
                { typeof(ServiceApi.Room.IRoomModuleService), "DrateZo.Pages.RoomModule.RoomModuleService" },
                { typeof(ServiceApi.IM.IIMModuleService), "DrateZo.Pages.ImModule.IMModuleService" },
                { typeof(ServiceApi.Egg.IEggModuleService), "DrateZo.Pages.EggModule.EggModuleService" },
            };
        }

        public override Dictionary<Type, string> getTestServicesMap()
        {
            // No test map is offered, and the method returns null rather than an empty dictionary.
            return null;
        }

        public override void onRegisterSuccess(Type iService)
        {
            // Logs the interface's full name under the ServiceRegister tag, not the name of the
            // class that implements it.
            Log.L.info("ServiceRegister", "registered " + iService.FullName);
        }

        public override void onRegisterFail(Type iService)
        {
            // Logged at error level with only the interface name, so the failing class name has to
            // be looked up in the map above.
            Log.L.error("ServiceRegister", "register failed " + iService.FullName);
        }
    }
}
