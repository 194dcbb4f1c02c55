/*
 * Orders room users for the user list: a negative result puts x first, and only the sign matters,
 * since the values 1 to 3 carry no further meaning. When admin types differ and neither user is a
 * super admin, the higher AdminType value sorts first. A super admin sorts after an owner or an
 * admin and is ranked against other types by levels. Users of equal admin type sort by higher
 * WealthLevel, then higher CharmLevel, and full ties return 0.
 */
using ServiceApi.Room.Bean;
using Pb;
using System.Collections.Generic;
using ScenePlayer = ServiceApi.Room.Bean.ScenePlayer;

namespace ServiceApi.Room
{
    internal class UserListComparer : IComparer<ScenePlayer>
    {
        public int Compare(ScenePlayer x, ScenePlayer y)
        {
            // A null on either side compares as equal to anything.
            if (x == null || y == null)
                return 0;
            int res = 0;
            // Enum values are subtracted, so a positive diff means y has the larger value and the
            // result 3 puts y first.
            int diff = y.AdminType - x.AdminType;
            if (diff != 0)
            {
                if (x.AdminType != RoomAdminType.RatSuperAdmin &&
                    y.AdminType != RoomAdminType.RatSuperAdmin)
                {
                    res = diff > 0 ? 3 : -1;
                }
                else if (x.AdminType == RoomAdminType.RatSuperAdmin)
                {
                    if (y.AdminType == RoomAdminType.RatOwner ||
                        y.AdminType == RoomAdminType.RatAdmin)
                    {
                        res = 3;
                    }
                    else
                    {
                        // Super admin x against a y that is neither owner nor admin: e.g. x wealth
                        // 5 and y wealth 8 give diff 3, res 2, so y sorts first.
                        diff = y.WealthLevel - x.WealthLevel;
                        if (diff != 0)
                            res = diff > 0 ? 2 : -2;
                        else
                        {
                            diff = y.CharmLevel - x.CharmLevel;
                            if (diff != 0)
                                res = diff > 0 ? 1 : -3;
                        }

                    }
                }
                else if (x.AdminType == RoomAdminType.RatOwner ||
                         x.AdminType == RoomAdminType.RatAdmin)
                {
                    // Here y is the super admin, so an owner or admin x goes first.
                    res = -1;
                }
                else
                {
                    diff = y.WealthLevel - x.WealthLevel;
                    if (diff != 0)
                        res = diff > 0 ? 2 : -2;
                    else
                    {
                        diff = y.CharmLevel - x.CharmLevel;
                        if (diff != 0)
                            res = diff > 0 ? 1 : -3;
                    }
                }
            }
            else
            {
                // Same admin type: wealth, then charm, both descending.
                diff = y.WealthLevel - x.WealthLevel;
                if (diff != 0)
                    res = diff > 0 ? 2 : -2;
                else
                {
                    diff = y.CharmLevel - x.CharmLevel;
                    if (diff != 0)
                        res = diff > 0 ? 1 : -3;
                }
            }
            return res;
        }
    }
}
