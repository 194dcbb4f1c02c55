/*
 * Pcindex call that sends an UpgradeVersionReq as function GetUpgradeVersion and gets an
 * UpgradeVersionRes back. It also overrides GetChannel to report channel 1.
 */
using LibCore.Network;
using Pb;
using Protocol.Api.Pcindex;

namespace Protocol.Api.UserStatus
{
    public class AppVersionUpgradeInfo : Pcindex.Pcindex<UpgradeVersionReq, UpgradeVersionRes>
    {
        public AppVersionUpgradeInfo(UpgradeVersionReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "GetUpgradeVersion";
        }

        public override int GetChannel()
        {
            return 1;
        }
    }
}
