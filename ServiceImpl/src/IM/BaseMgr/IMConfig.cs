/*
 * Builds the per-user IM SDK settings. The config and log paths both point to one folder named by
 * the user id under the app's IM config path. The device id is the app device id with the user id
 * appended.
 */
using LibCore;
using ServiceApi.IM;
using System.IO;

namespace ServiceImpl.IM.BaseMgr
{
    public class IMConfig
    {
        public class DeviceInfo
        {
            public string device_info_dev_id;
            public string device_info_dev_type = "";
            public int device_info_platform = 4;

            public DeviceInfo(string c_id)
            {
                // Concatenates with no separator, so user id 42 adds "42" directly after the
                // device id.
                device_info_dev_id = CoreValue.Instance.DeviceId + c_id;
            }
        }

        public string sdk_config_config_file_path;
        public string sdk_config_log_file_path;
        public IMConfig.DeviceInfo sdk_config_device_info;
        public string sdk_config_account_type;

        public IMConfig(long c_id)
        {
            sdk_config_config_file_path = Path.Combine(CoreValue.Instance.AppIMConfigPath, "" + c_id);
            sdk_config_log_file_path = Path.Combine(CoreValue.Instance.AppIMConfigPath, "" + c_id);
            sdk_config_device_info = new IMConfig.DeviceInfo("" + c_id);
            sdk_config_account_type = "" + IMConstant.ACCOUNT_TYPE;
        }
    }
}
