/*
 * Holds the Product environment's network and login hosts and checks that they are complete enough
 * to use. It can also write the same object back to a file as JSON through JsonUtils.Encode.
 */
using System.IO;
using System.Threading.Tasks;
using LibCoreUtils.Utils;

namespace DrateZo
{
    /// <summary>
    /// The hosts of the Product environment, as kept in network_const_cfg.json (or served by the
    /// config address).
    /// </summary>
    class AppConstCfg
    {
        public NetworkCfg NetworkCfg { get; set; }
        public LoginCfg LoginCfg { get; set; }

        /// <summary>
        /// True only when a NetworkCfg exists and passes its own check and a LoginCfg exists. No
        /// LoginCfg field is checked, so a LoginCfg whose URLs are all empty still passes.
        /// </summary>
        public bool IsValid()
        {
            return NetworkCfg != null && NetworkCfg.IsValid() && LoginCfg != null;
        }

        public async Task WriteToLocalFileAsJson(string filePath)
        {
            // The append flag is false, so an existing file at filePath is overwritten rather than
            // added to.
            using (StreamWriter writer = new StreamWriter(filePath, false))
            {
                await writer.WriteAsync(JsonUtils.Encode(this, true));
            }
        }
    }

    class NetworkCfg
    {
        /// <summary>
        /// Only an enabled config replaces the built-in hosts.
        /// </summary>
        public bool Enable { get; set; }
        public string HashMD5 { get; set; }
        public string LongLinkIP { get; set; }
        public ushort LongLinkPort { get; set; }
        public string ShortLinkIP { get; set; }
        public ushort ShortLinkPort { get; set; }
        public bool IsOpenTLS { get; set; }
        public string CDNHost { get; set; }

        /// <summary>
        /// A port of 0 counts as unset. For example, LongLinkIP "h" with LongLinkPort 0 gives
        /// false. Enable, HashMD5, IsOpenTLS and CDNHost are not checked.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrEmpty(LongLinkIP) && LongLinkPort != 0
                && !string.IsNullOrEmpty(ShortLinkIP) && ShortLinkPort != 0;
        }
    }

    class LoginCfg
    {
        public string WebPageHost { get; set; }
        public bool IsQQEnable { get; set; }
        public string QQLoginUrl { get; set; }
        public string WeiXinLoginUrl { get; set; }
    }
}
