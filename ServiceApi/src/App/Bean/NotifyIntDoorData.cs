using Newtonsoft.Json;
using System;

namespace ServiceApi.App.Bean
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum NotifyType
    {
        /// <summary>
        /// Values start at 1, so an empty NotifyIconBean keeps Type 0, which matches no member.
        /// </summary>
        IM = 1,//聊天
        INTIMATE_FRIEND = 2,//亲密友
        IM_GREET = 3,//招呼
    }

    /// <summary>
    /// 消息提示栏 显示的图标
    /// </summary>
    public class NotifyIconBean
    {
        /// <summary>
        /// 为了关闭消息返回定义为唯一键
        /// </summary>
        public String Key;

        /// <summary>
        /// 消息类型  IM  亲密友 招呼
        /// </summary>
        public NotifyType Type;

        /// <summary>
        /// 图标
        /// </summary>
        public String Icon;

        /// <summary>
        /// 消息内容
        /// </summary>
        public String Text;

        /// <summary>
        /// 点击方法执行后悔调用一次关闭
        /// </summary>
        public Action<Object> Method;

        /// <summary>
        /// 点击方法的参数
        /// </summary>
        public Object Param;


        /// <summary>
        /// Leaves every field null and Type at 0.
        /// </summary>
        public NotifyIconBean() { }

        /// <summary>
        /// Text defaults to an empty string. Key is what a later close uses to find this entry, so
        /// it must be unique.
        /// </summary>
        public NotifyIconBean(String key, NotifyType type, String icon, System.Action<Object> method, Object param, String text = "")
        {
            Key = key;
            Type = type;
            Icon = icon;
            Method = method;
            Param = param;
            Text = text;
        }


    }



}
