/*
 * Module hook: OnStart passes the IBagService interface type to SC.Start, and OnStop does nothing.
 */
using LibCore;
using LibCore.Service;
using ServiceApi;

namespace DrateZo.Pages.BagModule
{
	public class BagModule : IBaseModule
	{
		public void OnStart()
		{
			//注册服务
			LibCore.Service.SC.Start(typeof(ServiceApi.Bag.IBagService));
		}

		public void OnStop()
		{
		}
	}
}
