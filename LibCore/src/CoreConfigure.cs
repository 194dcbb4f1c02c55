/*
 * Logs the run environment, lets the provider set its defaults, then applies the settings for that
 * environment.
 */
using Log;

namespace LibCore {
    /// <summary>
    /// 配置类
    /// </summary>
    public class CoreConfigure {
        public static void Init(IConfigProvider configProvider) {
            //记录启动环境
            L.info("CoreConfigure", "CoreConfigure :" + CoreValue.Instance.RunEnv);
            //初始化默认域名
            configProvider.InitDefault();

            configProvider.InitEnv(CoreValue.Instance.RunEnv);
        }

    }
}
