/*
 * Submits a report on a target id with picture paths, type and remark.
 */
using LibCore.Network;
using System.Threading.Tasks;

namespace ServiceApi.Report
{
    public interface IReportService
    {
        Task<NetworkError> UsersToReport(string key, string[] picFilePath, ulong targetId, string type, string remark);
    }
}
