using LibCore.Service;
using System.Drawing;
using System.Windows;

namespace ServiceApi.Utils
{
    // 窗口管理
    public interface IFenlemexWindowManager : IXService
    {
        // 显示窗口
        object ShowWindow(object viewModel, object windowSymbol, WindowState? windowState = null,System.Drawing.Point? pt = null);
        // 窗口位置，用于漫游用户列表
        void SetWindowPosition(object windowSymbol, System.Drawing.Point pt);
        // 添加窗口
        void AddWindow(ref object windowSymbol, ref WindowData windowdata);
        // 移除窗口
        void RemoveWindow(object windowSymbol);
        // 查找窗口
        object FindWindow(object windowSymbol);
        // 获取窗口模型
        object GetWindowViewModel(object windowSymbol);
        // 获取窗口数据
        WindowData GetWindowData(object windowSymbol);
        // 查找房间窗口，当初漫游窗口时和本来房间一起
        object GetRoomWindow();

        /// <summary>
        /// 切换窗口状态
        /// </summary>
        /// <param name="windowSymbol"></param>
        /// <param name="windowState"></param>
        void ActiveWindow(object windowSymbol, WindowState windowState = WindowState.Normal);
    }
}
