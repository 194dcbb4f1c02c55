/*
 * Picks the client's network, web-login, IM, live-stream and crash-report settings for a run
 * environment and writes them into static configuration classes owned by other modules. InitEnv is
 * the entry point: Debug and Test copy fixed values, while Product first applies a JSON config
 * cached in app storage, falls back to built-in values, and then downloads a fresh config over
 * HTTP. The downloaded config is only written to the cache file, so it takes effect on the next
 * launch through the same load path. Every setter writes shared static state, so whichever Init
 * method runs last wins.
 */
namespace DrateZo
{
    using LibCore;
    using LibCoreUtils.Utils;
    using DrateZo.Pages.BaseModule;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Http;
    using System.Threading.Tasks;

    /// <summary>
    /// 各种配置信息的来源[暂时收敛到这里]...存储客户端需要使用的各种配置..来源是网络的 比如IP
    /// </summary>
    class ConfigProvider: IConfigProvider
    {
        /// <summary>
        /// Name of the JSON file under AppStoragePath that carries the downloaded config between
        /// launches; InitEnv both reads and writes it.
        /// </summary>
        public static readonly string FILE_NAME_NETWORK_CFG_INFO = "network_const_cfg.json";

        // 默认 IM 信息
        public static ulong IM_APPID = 0;           // IM 的 AppId
        /// <summary>
        /// These fields are public and writable, and the Init methods copy their current values
        /// into IMConstant, so a later change here does not reach IMConstant until an Init method
        /// runs again.
        /// </summary>
        public static int IM_ACCOUNT_TYPE = 0;          // IM 的 accounttype

        // 测试账户 IM 信息
        public static ulong IM_TEST_APPID = 0;
        /// <summary>
        /// Used by both InitDebug and InitTest.
        /// </summary>
        public static int IM_TEST_ACCOUNT_TYPE = 0;

        // 进行默认配置
        public void InitDefault()
        {
            // Only the live-stream and crash-report ids are set here; InitDebug and InitTest never
            // set them, so those runs keep whatever was last written to these properties.
            ServiceApi.Live.TMGConstant.APP_ID = "YOUR_TMG_APP_ID";
            ServiceApi.Live.TMGConstant.APP_KEY = "YOUR_TMG_APP_KEY";
            CrashProxy.AppId = "YOUR_CRASH_APP_ID";
        }

        /// <summary>
        /// Debug settings use plain connections with TLS off, short-link port 80, and the test IM
        /// account.
        /// </summary>
        private void InitDebug()
        {
            LibCore.Network.NetworkConfigure.LongHost = "tars.alpha.im.example";
            LibCore.Network.NetworkConfigure.LongPort = 8082;
            
            LibCore.Network.NetworkConfigure.ShortHost = "alpha.app.example";
            LibCore.Network.NetworkConfigure.ShortPort = 80;
            LibCore.Network.NetworkConfigure.IsOpenTLS = false;
            LibCore.Network.NetworkConfigure.CDN = "http://alpha.app.example";

            WebPageConst.WebPageHost = @"https://pc.app.example/alpha";
            WebPageConst.LoginFromQQEnable = true;
            WebPageConst.LoginFromQQUrl = "";
            WebPageConst.LoginFromWeiXinUrl = "";

            // IM
            ServiceApi.IM.IMConstant.APP_ID = IM_TEST_APPID;
            ServiceApi.IM.IMConstant.ACCOUNT_TYPE = IM_TEST_ACCOUNT_TYPE;
        }

        /// <summary>
        /// Test settings have the same shape as InitDebug, but TLS is on with short-link port 443
        /// and LoginFromQQUrl is filled in.
        /// </summary>
        private void InitTest()
        {
            LibCore.Network.NetworkConfigure.LongHost = "goim.beta.im.example";
            LibCore.Network.NetworkConfigure.LongPort = 8888;

            LibCore.Network.NetworkConfigure.ShortHost = "beta.web.example";
            LibCore.Network.NetworkConfigure.ShortPort = 443;
            LibCore.Network.NetworkConfigure.IsOpenTLS = true;
            LibCore.Network.NetworkConfigure.CDN = "http://beta.web.example";

            WebPageConst.WebPageHost = @"https://pc.app.example/beta";
            WebPageConst.LoginFromQQUrl = "https://graph.qq.com/oauth2.0/show?which=Login&display=pc&response_type=code&client_id=YOUR_QQ_CLIENT_ID&scope=all&redirect_uri=https%3A%2F%2Fm.login-test.example%2Fbeta%2FwebLogin%2Ftransfer.html%3Fcburl%3Dhttps%253A%252F%252Fpc.login-test.example%252Fbeta%252Fpcweb%252Findex.html%2523%252FpcLogin%253Ftype%253Dqq";
            WebPageConst.LoginFromQQEnable = true;
            WebPageConst.LoginFromWeiXinUrl = "";

            // IM
            ServiceApi.IM.IMConstant.APP_ID = IM_TEST_APPID;
            ServiceApi.IM.IMConstant.ACCOUNT_TYPE = IM_TEST_ACCOUNT_TYPE;
        }

        /// <summary>
        /// Built-in production values, used when the cached file is missing, cannot be read or
        /// decoded, fails IsValid, or has Enable off.
        /// </summary>
        private void InitProduct()
        {
            LibCore.Network.NetworkConfigure.LongHost = "s.app.example";
            LibCore.Network.NetworkConfigure.LongPort = 6666;
            LibCore.Network.NetworkConfigure.ShortHost = "api.app.example";
            LibCore.Network.NetworkConfigure.ShortPort = 443;
            LibCore.Network.NetworkConfigure.IsOpenTLS = true;
            LibCore.Network.NetworkConfigure.CDN = "http://static0.app.example";

            WebPageConst.WebPageHost = @"https://pc.app.example";
            WebPageConst.LoginFromQQEnable = false;         // QQ登陆默认不激活
            WebPageConst.LoginFromQQUrl = "https://graph.qq.com/oauth2.0/show?which=Login&display=pc&response_type=code&client_id=YOUR_QQ_CLIENT_ID&scope=all&redirect_uri=https%3A%2F%2Fm.login.example%2FwebLogin%2Ftransfer.html%3Fcburl%3Dhttps%253A%252F%252Fpc.login.example%252Fpcweb%252Findex.html%2523%252FpcLogin%253Ftype%253Dqq";
            WebPageConst.LoginFromWeiXinUrl = "";
            // 腾讯连麦
            ServiceApi.Live.TMGConstant.APP_ID = "YOUR_TMG_PRODUCT_APP_ID";
            ServiceApi.Live.TMGConstant.APP_KEY = "YOUR_TMG_PRODUCT_APP_KEY";

            // bugly
            CrashProxy.AppId = "YOUR_CRASH_PRODUCT_APP_ID";

            // IM
            ServiceApi.IM.IMConstant.APP_ID = IM_APPID;
            ServiceApi.IM.IMConstant.ACCOUNT_TYPE = IM_ACCOUNT_TYPE;
        }

        /// <summary>
        /// The cached file supplies only the network and web-login values; the live-stream,
        /// crash-report and IM ids are the same constants as in the parameterless overload, so the
        /// file cannot change them.
        /// </summary>
        private void InitProduct(AppConstCfg appcfg)
        {
            LibCore.Network.NetworkConfigure.LongHost = appcfg.NetworkCfg.LongLinkIP;
            LibCore.Network.NetworkConfigure.LongPort = appcfg.NetworkCfg.LongLinkPort;
            LibCore.Network.NetworkConfigure.ShortHost = appcfg.NetworkCfg.ShortLinkIP;
            LibCore.Network.NetworkConfigure.ShortPort = appcfg.NetworkCfg.ShortLinkPort;
            LibCore.Network.NetworkConfigure.IsOpenTLS = appcfg.NetworkCfg.IsOpenTLS;
            LibCore.Network.NetworkConfigure.CDN = appcfg.NetworkCfg.CDNHost;

            WebPageConst.WebPageHost = appcfg.LoginCfg.WebPageHost;
            WebPageConst.LoginFromQQEnable = appcfg.LoginCfg.IsQQEnable;
            WebPageConst.LoginFromQQUrl = appcfg.LoginCfg.QQLoginUrl; 
            WebPageConst.LoginFromWeiXinUrl = appcfg.LoginCfg.WeiXinLoginUrl;

            // 腾讯连麦
            ServiceApi.Live.TMGConstant.APP_ID = "YOUR_TMG_PRODUCT_APP_ID";
            ServiceApi.Live.TMGConstant.APP_KEY = "YOUR_TMG_PRODUCT_APP_KEY";

            // bugly
            CrashProxy.AppId = "YOUR_CRASH_PRODUCT_APP_ID";

            // IM
            ServiceApi.IM.IMConstant.APP_ID = IM_APPID;
            ServiceApi.IM.IMConstant.ACCOUNT_TYPE = IM_ACCOUNT_TYPE;
        }        

        /// <summary>
        /// Fetches the remote config with a GET and decodes it into AppConstCfg; any exception on
        /// the way is logged and becomes null, which InitEnv treats as nothing new.
        /// </summary>
        private async Task<AppConstCfg> GetNetworkConfigFromSvc()
        {
            try
            {
                // UseProxy = false sends the request directly and ignores any system proxy.
                var httpHandler = new HttpClientHandler
                {
                    UseProxy = false,
                };

                var httpclient = new HttpClient(httpHandler);
                // ServicePointManager.SecurityProtocol is process-wide, so this also changes the
                // TLS versions allowed for other connections in the app.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                                                                    | System.Net.SecurityProtocolType.Tls11
                                                                    | System.Net.SecurityProtocolType.Tls12;
                // NetworkConfigure.Timeout is read as milliseconds; for example, 10000 allows 10 s
                // before SendAsync throws and the catch returns null.
                httpclient.Timeout = TimeSpan.FromMilliseconds(LibCore.Network.NetworkConfigure.Timeout);
                var httprequest = new HttpRequestMessage();
                httprequest.Method = new HttpMethod("GET");
                httprequest.RequestUri = new Uri("http://config.example/conf/client_pc.json");

                var response = await httpclient.SendAsync(httprequest);
                // The body goes to the decoder whatever the HTTP status code is.
                var rspstring = await response.Content.ReadAsStringAsync();

                httpclient.Dispose();

                return LibCoreUtils.Utils.JsonUtils.DecodeObj<AppConstCfg>(rspstring);

            }
            catch (Exception ex)
            {
                Log.L.error("ConfigProvider: get app network const config from http://config.example/conf/client_pc.json failed. Error=" + ex.ToString());
            }

            return null;
        }

        /// <summary>
        /// Reads the whole file and decodes it. A missing file, a read error or a decode exception
        /// is logged and returns null, so a first launch falls through to built-in values.
        /// </summary>
        private AppConstCfg LoadNetworkConfigFromLocalFile(string cfgFilePathName)
        {
            try
            {
                using (StreamReader sr = new StreamReader(cfgFilePathName))
                {
                    var content = sr.ReadToEnd();
                    return LibCoreUtils.Utils.JsonUtils.DecodeObj<AppConstCfg>(content);
                }
            }
            catch (Exception ccex)
            {
                Log.L.error(string.Format("LoadNetworkConfigFromLocalFile failed. FilePath={0} Ex={1}", cfgFilePathName, ccex));
            }

            return null;
        }

        /// <summary>
        /// 每次App启动的时候，尝试从檐网上获取最新的绿标服、专线IP
        /// </summary>
        public async void InitEnv(LibCore.RunEnv runEnv)
        {
            // RunEnv values other than these three match no case and change nothing.
            switch (runEnv)
            {
                case LibCore.RunEnv.Debug:
                    {
                        InitDebug();
                    }
                    break;
                case LibCore.RunEnv.Test:
                    {
                        InitTest();
                    }
                    break;
                case LibCore.RunEnv.Product:
                    {
                        // 从本地文件读取上次的IP信息...没有就取默认的写死的IP
                        string filepath = System.IO.Path.Combine(LibCore.CoreValue.Instance.AppStoragePath, FILE_NAME_NETWORK_CFG_INFO);
                        var cfgInLocalFile = LoadNetworkConfigFromLocalFile(filepath);
                        // The cached config is used only if it decoded, its network block passes
                        // IsValid, and its Enable flag is set. Because the remote config is what
                        // gets saved here, clearing Enable in it forces built-in values from the
                        // next launch on.
                        if (cfgInLocalFile != null && cfgInLocalFile.NetworkCfg.IsValid() && cfgInLocalFile.NetworkCfg.Enable)
                        {
                            InitProduct(cfgInLocalFile);
                        }
                        else
                        {   
                            InitProduct();
                        }

                        // 从网上获取最新的IP信息 ...如果和本地的MD5不一样说明配置发生了变化
                        var newcfg = await GetNetworkConfigFromSvc();
                        // InitEnv is async void, so the caller cannot await it and gets control
                        // back at the await above, with local or default settings already applied.
                        // The download result is never applied in this run; it is only saved for
                        // the next launch.
                        if( newcfg != null)
                        {
                            // Saves when no cached config was read, or when the download is valid
                            // and its network HashMD5 differs from the cached one. When both
                            // hashes are equal, the write is skipped and the file stays as it is.
                            if( cfgInLocalFile == null ||
                                (  newcfg.IsValid() && 
                                   newcfg.NetworkCfg.HashMD5 != cfgInLocalFile.NetworkCfg.HashMD5))
                            {
                                // Overwrites the file that LoadNetworkConfigFromLocalFile reads on
                                // the next start.
                                await newcfg.WriteToLocalFileAsJson(filepath);
                            }
                        }
                    }
                    break;
            }
        }
    }
}
