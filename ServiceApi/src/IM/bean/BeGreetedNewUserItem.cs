using Pb;
using ServiceApi.Bean;

namespace ServiceApi.IM.bean
{
    /// <summary>
    /// A new user offered for greeting (from the novice broadcast), shown until ExpireTime.
    /// </summary>
    public class BeGreetedNewUserItem : BaseBean
    {
        public long PlayerId { get; set; }
        public string PlayerName { get; set; }
        public SexType Sex { get; set; }
        public string Icon { get; set; }
        public int ExpireTime { get; set; }
    }
}
