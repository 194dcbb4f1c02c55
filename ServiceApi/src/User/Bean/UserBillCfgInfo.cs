/*
 * Builds a user's billing view from a BillPlayerCard: it copies the level and status and keeps the
 * card's skill IDs. Skill configs are not stored. They are looked up through the given
 * IBillOrderService each time Skills is read. IsEnableOrder is true only when the card listed at
 * least one skill.
 */
using Pb;
using ServiceApi.Bill;
using System.Collections.Generic;

namespace ServiceApi.User.Bean
{
    public class UserBillCfgInfo
    {
        public int BillLevel { get; set; }

        private List<BillSkillConf> _SkillsList = null;
        private List<int> _SkillIDsList = null;
        /// <summary>
        /// Rebuilds the list on every read and drops IDs that FindSkillCfg cannot find. For
        /// example, with IDs 3 and 7 where only 3 is found, it yields one entry. When the card had
        /// no skills, it returns null, not an empty list.
        /// </summary>
        public IEnumerable<BillSkillConf> Skills
        {
            get
            {

                if (_SkillIDsList != null)
                {
                    var list = new List<BillSkillConf>();
                    foreach (int skillId in _SkillIDsList)
                    {
                        var skillinfo = _service.FindSkillCfg(skillId);
                        if(skillinfo != null)
                        {
                            list.Add(skillinfo);
                        }
                    }
                    _SkillsList = list;
                }
                return _SkillsList;
            }
        }
        /// <summary>
        /// True only when at least one skill ID was kept. It counts IDs, not configs that were
        /// found, so it can be true while Skills yields nothing.
        /// </summary>
        public bool IsEnableOrder
        {
            get
            {
                return _SkillIDsList != null && _SkillIDsList.Count > 0;
            }
        }
        public BillPlayerStatus Status { get; set; }

        private IBillOrderService _service;
        public UserBillCfgInfo(BillPlayerCard playerBillCfgInfo, IBillOrderService service)
        {
            // On a null card the constructor returns before anything is stored. BillLevel is then
            // 0, Status keeps its default and Skills returns null.
            if (playerBillCfgInfo == null) return;
            _service = service;
            BillLevel = playerBillCfgInfo.Level;
            InitSkillCollections(playerBillCfgInfo);
            Status = playerBillCfgInfo.Status;
        }

        /// <summary>
        /// For a null or empty skill collection the ID list stays null, which Skills and
        /// IsEnableOrder both read as having no skills. Otherwise every ID is copied in order,
        /// including duplicates.
        /// </summary>
        private void InitSkillCollections(BillPlayerCard playerBillCfgInfo)
        {
            if (playerBillCfgInfo.Skills != null && playerBillCfgInfo.Skills.Count > 0)
            {
                _SkillIDsList = new List<int>();
                foreach (int skill in playerBillCfgInfo.Skills)
                {
                    _SkillIDsList.Add(skill);
                }
            }
        }
    }
}
