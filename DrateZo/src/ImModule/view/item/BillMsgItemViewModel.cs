/*
 * Empty view model class with only a parameterless constructor and no state.
 */
using ServiceApi.IM.bean;
using ServiceApi.IM.bean.ImElem;
using ServiceApi.User;
using ServiceApi.User.Bean;
using ServiceApi.Utils;
using Stylet;

namespace DrateZo.Pages.ImModule.view.item
{
    class BillMsgItemViewModel
    {
        public BillMsgItemViewModel()
        {
        }
    }
}
