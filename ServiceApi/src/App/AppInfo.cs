/*
 * Keeps an in-memory table of feature switches keyed by OnOffType, where a status of 1 means on
 * and any other value means off. SetOnOffList replaces the whole table, SetOnOff adds or
 * overwrites one entry, and GetOnOff reads it, treating an unknown type as off. Clear empties it.
 */
using System.Collections.Generic;
using Pb;

namespace ServiceApi.App {
    public class AppInfo {
        private Dictionary<OnOffType, bool> OnOffList = new Dictionary<OnOffType, bool>();
        private const int SWITCH_ON = 1;

        /// <summary>
        /// A null or empty list leaves the current table as it is instead of clearing it. Types in
        /// the list must be distinct, because Dictionary.Add throws on a repeated key.
        /// </summary>
        public void SetOnOffList(List<OnOffStatus> onOffStatuses) {
            if(onOffStatuses != null && onOffStatuses.Count > 0) {
                OnOffList.Clear();
                foreach (var onOffStatus in onOffStatuses)
                {
                    OnOffList.Add(onOffStatus.Type, onOffStatus.Status==SWITCH_ON ? true : false);
                }
            }
        }

        public void SetOnOff(OnOffStatus onOffStatus) {
            if(onOffStatus != null) {
                if(OnOffList.ContainsKey(onOffStatus.Type)) {
                    OnOffList[onOffStatus.Type] = onOffStatus.Status == SWITCH_ON ? true : false;
                } else {
                    OnOffList.Add(onOffStatus.Type, onOffStatus.Status == SWITCH_ON ? true : false);
                }
            }
        }

        /// <summary>
        /// A missing key gives false, so a switch the server never sent counts as off.
        /// </summary>
        public bool GetOnOff(Pb.OnOffType onOffType) {
            if(OnOffList.ContainsKey(onOffType)) {
                return OnOffList[onOffType];
            } else {
                return false;
            }
        }

        public void Clear() {
            OnOffList.Clear();
        }
    }
}
