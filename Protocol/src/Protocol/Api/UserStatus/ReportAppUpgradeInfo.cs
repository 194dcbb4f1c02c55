/*
 * Pcindex call that sends an UpgradeCountReq as function CountVersionUpgrade, a name that differs
 * from the class name, and gets an UpgradeCountRes back.
 */
using LibCore.Network;
using Pb;
using Protocol.Api.Pcindex;

namespace Protocol.Api.UserStatus
{
    public class ReportAppUpgradeInfo : Pcindex.Pcindex<UpgradeCountReq, UpgradeCountRes>
    {
        public ReportAppUpgradeInfo(UpgradeCountReq req) : base(req)
        {

        }

        protected override string GetFuncName()
        {
            return "CountVersionUpgrade";
        }
    }
}
