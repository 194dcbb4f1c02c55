/*
 * Exposes an IBindObj named "boundAsync" whose methods either always throw or divide integers, and
 * DebuggerHidden keeps the debugger from stepping into them.
 */
using System;
using System.Diagnostics;

namespace DrateZo.Pages.BaseModule.Browser.Binder
{
    public class BoundObject : IBindObj
    {
        [DebuggerHidden]
        public void Error()
        {
            throw new Exception("This is an exception coming from C#");
        }

        [DebuggerHidden]
        public int Div(int dividend, int divisor)
        {
            return dividend / divisor;
        }

        public string GetName()
        {
            return "boundAsync";
        }
    }
}
