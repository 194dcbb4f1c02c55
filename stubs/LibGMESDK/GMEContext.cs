// Stand-in for the Tencent GME voice engine (LibGMESDK): the engine is not rebuilt. There is no
// engine here, so polling it has nothing to deliver.
namespace LibGMESDK
{
    public static class GMEContext
    {
        /// <summary>Lets the engine deliver its pending callbacks; there are none here.</summary>
        public static void Poll()
        {
        }
    }
}
