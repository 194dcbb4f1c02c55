/*
 * Keeps one process-wide registry of IBindObj instances keyed by the name each returns from
 * GetName, so objects such as BaseMod ("BaseMod") and BoundObject ("boundAsync") can be
 * registered, looked up and removed by that name.
 */
using System.Collections.Generic;

namespace DrateZo.Pages.BaseModule.Browser
{
    public class BindObjManager
    {

        private static readonly BindObjManager instance = new BindObjManager();
        private BindObjManager() { }

        public static BindObjManager Instance {
            get { return instance; }
        }

        private IDictionary<string, IBindObj> ObjList = new Dictionary<string, IBindObj>();

        public void RegisterObj(IBindObj obj)
        {
            // Dictionary.Add throws ArgumentException if another object is already registered
            // under this name.
            ObjList.Add(obj.GetName(), obj);
        }

        public void UnRegisterObj(string name)
        {
            if (ObjList.ContainsKey(name))
                ObjList.Remove(name);
        }
 
        public IBindObj GetObj(string name)
        {
            if (!ObjList.ContainsKey(name))
                return null;
            return ObjList[name];
        }
    }
}
