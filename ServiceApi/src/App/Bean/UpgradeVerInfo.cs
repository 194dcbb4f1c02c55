/*
 * Carries one upgrade offer: a task id, a target version, an upgrade type, and the description and
 * package URLs. IsNeedUpgrade is true only when the target version is non-null and non-empty and
 * the upgrade id is nonzero. For example, "2.1" with id 0 gives false, and so does id 5 with an
 * empty version.
 */
using Newtonsoft.Json;
using System;

namespace ServiceApi.App.Bean
{
    public class UpgradeVerInfo
    {
        /// <summary>
        /// 升级任务编号，用于统计升级相关数据
        /// </summary>
        private Int32 upgradeID;
        /// <summary>
        /// 升级的目标版本
        /// </summary>
        private String targetVersion;
        /// <summary>
        /// 升级的类型, ignore/force
        /// </summary>
        [JsonProperty(PropertyName = "upgradeType")]
        private String upgradeType;

        /// <summary>
        /// 升级的描述文档URL
        /// </summary>
        private String descUrl;

        /// <summary>
        /// 升级的安装包的URL
        /// </summary>
        private String pkgUrl;

        /// <summary>
        /// An upgrade id of 0 alone makes IsNeedUpgrade return false, whatever the version.
        /// </summary>
        public Int32 UpgradeID { get { return upgradeID; } set { upgradeID = value; } }
        public String TargetVersion { get { return targetVersion; } set { targetVersion = value; } }
        /// <summary>
        /// Json.NET maps the private upgradeType field to the "upgradeType" key through its
        /// JsonProperty attribute.
        /// </summary>
        public String UpgradeType { get { return upgradeType; } set { upgradeType = value; } }
        public String DescUrl { get { return descUrl; } set { descUrl = value; } }

        /// <summary>
        /// PkgDescription is the only auto-property with no named field, and IsNeedUpgrade never
        /// reads it.
        /// </summary>
        public String PkgDescription { get; set; }
        public String PkgUrl { get { return pkgUrl; } set { pkgUrl = value; } }

        /// <summary>
        /// 是否需要升级
        /// </summary>
        /// <returns></returns>
        public bool IsNeedUpgrade() { return !(targetVersion == null || targetVersion.Length <= 0) && upgradeID != 0; }
    }
}
