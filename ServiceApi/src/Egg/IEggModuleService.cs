namespace ServiceApi.Egg
{
    /// <summary>
    /// 砸蛋模块服务: the page side of egg smashing, started as a service so that it hears the egg
    /// events. Its callers call no member of it.
    /// </summary>
    public interface IEggModuleService
    {
    }
}
