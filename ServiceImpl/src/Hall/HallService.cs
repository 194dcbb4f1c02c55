/*
 * Loads the hall's navigation data and keeps it in one shared HallSession. On login it asks the
 * server for the navigation tabs, keeps at most three, and turns each tab's modules into radio
 * flags, banner indexes or expandable tree items, each filled with its own room list.
 * GetNavigationBar_ex drives this load and repeats GetNavigationBar while no tab has arrived,
 * guarded by a static counter that onReLogin also reads. Later refreshes go through RefreshList
 * and RefreshListData, which merge a new room list into the stored one in place. GetSearchPlayers
 * fills the session's search list. onStart must run first, since it creates the session that every
 * other method reads.
 */
using LibCore.Network;
using LibCore.Service;
using Pb;
using Protocol;
using Protocol.Api.UserStatus;
using Protocol.Api.User;
using ServiceApi.Hall;
using ServiceApi.Hall.BaseMgr;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ServiceApi.Utils;
using ServiceApi.Hall.bean;
using LibCoreUtils;

namespace ServiceImpl.Hall
{
    public class HallService : AbsXService, IHallService
    {
        /// <summary>
        /// Passed as the first argument to most log calls here, so entries from these methods share
        /// one tag.
        /// </summary>
        private const string TAG = "HallService_LoginManager";
        /// <summary>
        /// Created in onStart and never replaced, so every collection the other methods read and
        /// write lives in this one session; calling them before onStart finds it null.
        /// </summary>
        private HallSession mHallSession;
        /// <summary>
        /// Set once the first login has started loading, so a repeated onLogin does nothing;
        /// onReLogin ignores this flag and decides by the tab count instead.
        /// </summary>
        private bool bLogin = false;
        /// <summary>
        /// Static, so one counter is shared by every HallService instance; zero means no navigation
        /// load is running.
        /// </summary>
        private static int nGetNav = 0;

        public override void onStart()
        {
            Log.L.debug("HallService onStart");
            // The session is built before SearchRoomPush because that object is handed the same
            // session and starts listening right away.
            mHallSession = new HallSession();
            searchRoomPush = new SearchRoomPush(mHallSession);
            searchRoomPush.startListen();
        }

        public override void onLogin()
        {
            Log.L.info("HallService onLogin");
            if (!bLogin)
            {
                // GetNavigationBar_ex is async void and is not awaited, so bLogin is set as soon
                // as the load reaches its first await, while the load is still running.
                GetNavigationBar_ex();
                bLogin = true;
            }
        }

        public override void onReLogin()
        {
            Log.L.info("HallService onReLogin1");
            // A positive nGetNav means a load is still running. In that
            // case this returns without calling base.onReLogin.
            if (nGetNav > 0)
            {
                return;
            }
            // Reloads only when no tab is held, so a relogin after a successful load keeps the
            // existing tabs and trees; the load is not awaited before base.onReLogin runs.
            if (mHallSession.getHallTabItem().Count() == 0)
            {
                GetNavigationBar_ex();
            }
            Log.L.info("HallService onReLogin2");
            base.onReLogin();
        }

        //获取大厅tab信息
        public async Task GetHallTabAsync()
        {
            var req = new GetIndexTab(new GetIndexTabReq
            {
            });
            var result = await req.Execute<GetIndexTabRes>();

            if (result.IsSuccess)
            {
                var rsp = result.Response;
            }
        }
        //根据首页索引选择tab索引
        public int getTabIndex(int nBar_index)
        {
            // Maps a server bar index to the tab's position in the session list by linear search,
            // returning the first match or -1; e.g. with Bar_index values 5, 7, 9, an input of 7
            // returns 1. That position, not the bar index, selects which tree collection the other
            // methods use.
            for (int i = 0; i < mHallSession.getHallTabItem().Count(); i++)
            {
                if (mHallSession.getHallTabItem()[i].Bar_index == nBar_index)
                {
                    return i;
                }
            }
            return -1;
        }
        //获取大厅首页数据
        public async void GetNavigationBar_ex()
        {
            // The counter is static and shared by every caller. Loading stops after about four
            // tries with no tabs, and is reset to 0 when loading ends, so a later call can start
            // over.
            nGetNav ++;
            // Trace: the first call leaves nGetNav at 1, and each empty result raises it, so tries
            // run with the counter at 1, 2, 3 and 4 and the loop exits at 5.
            while(nGetNav < 5)
            {
                await GetNavigationBar();
                if (mHallSession.getHallTabItem().Count() > 0)
                {
                    nGetNav = 0;
                    break;
                }
                nGetNav++;
            }
            nGetNav = 0;
               
        }

        public async Task GetNavigationBar()
        {
            // Sends an empty request for the layout; tab data is appended to the session lists,
            // which are not cleared first, so results land after anything already held.
            var req = new NavigationBarV2(new NavigationBarV2Req
            {
            });
            var result = await req.Execute<NavigationBarV2Res>();

            if (result.IsSuccess)
            {
                var rsp = result.Response;
                Log.L.debug("GetNavigationBar");
                // Only the first three tabs are built; position i (0, 1, 2) decides which TabName,
                // radio flag, banner index and tree collection a tab's data goes to, e.g. the
                // second tab's modules fill the ranking tree.
                for (int i = 0; i < rsp.Tabs.Count && i < 3; i++)
                {
                    HallTabItem item = new HallTabItem();
                    item.TabName = rsp.Tabs[i].Name;
                    item.Bar_index = rsp.Tabs[i].Index;

                    // The tab is added before its modules load because GetBarListV2 looks the tab
                    // up by Bar_index through getTabIndex and returns early when it is missing.
                    mHallSession.getHallTabItem().Add(item);
                    if (i == 0)
                    {
                        mHallSession.getHallShowRadio().TabName1 = rsp.Tabs[i].Name;
                    }
                    else if (i == 1)
                    {
                        mHallSession.getHallShowRadio().TabName2 = rsp.Tabs[i].Name;
                    }
                    else if (i == 2)
                    {
                        mHallSession.getHallShowRadio().TabName3 = rsp.Tabs[i].Name;
                    }
                    for (int j = 0; j < rsp.Tabs[i].Mods.Count(); j++)
                    {
                        // A broadcast_friend module only turns on the radio flag for its tab and
                        // produces no tree item or room request.
                        if (rsp.Tabs[i].Mods[j].DataSourceAttribute == "broadcast_friend")
                        {
                            if (i == 0)
                            {
                                mHallSession.getHallShowRadio().HomeRadioShow = true;
                            }
                            else if (i == 1)
                            {
                                mHallSession.getHallShowRadio().RankingRadioShow = true;
                            }
                            else if (i == 2)
                            {
                                mHallSession.getHallShowRadio().GangUpRadioShow = true;
                            }
                            continue;
                        }
                        // A banner module only records its Index for the tab; like the radio
                        // module it is skipped for the tree.
                        if (rsp.Tabs[i].Mods[j].DataSourceAttribute == "banner")
                        {
                            if (i == 0)
                            {
                                mHallSession.getHallShowRadio().BannerIndex1 = rsp.Tabs[i].Mods[j].Index;
                            }
                            else if (i == 1)
                            {
                                mHallSession.getHallShowRadio().BannerIndex2 = rsp.Tabs[i].Mods[j].Index;
                            }
                            else if (i == 2)
                            {
                                mHallSession.getHallShowRadio().BannerIndex3 = rsp.Tabs[i].Mods[j].Index;
                            }
                            continue;
                        }
                        // Every other module becomes a collapsed tree item carrying its weight,
                        // which the selection below uses to choose the item to expand.
                        HallTreeItem itemTree = new HallTreeItem();
                        itemTree.TreeItemName = rsp.Tabs[i].Mods[j].Name;
                        itemTree.TreeIndex = rsp.Tabs[i].Mods[j].Index;
                        itemTree.Expand = false;
                        itemTree.ExpandWeight = rsp.Tabs[i].Mods[j].ExpandWeight;

                        // TreeListIndex keeps only tree modules' indexes, in response order;
                        // RefreshList(int) walks this list to refresh each of them.
                        item.TreeListIndex.Add(rsp.Tabs[i].Mods[j].Index);
                        if (i == 0)
                        {
                            // The tree item is added before GetBarListV2 runs so that call can
                            // find it by TreeIndex and attach its visibility and rooms to it.
                            mHallSession.getHallHomeTreeItem().Add(itemTree);
                        }
                        else if (i == 1)
                        {
                            mHallSession.getHallRankingTreeItem().Add(itemTree);
                        }
                        else if (i == 2)
                        {
                            mHallSession.getHallGangUpTreeItem().Add(itemTree);
                        }
                        if (rsp.Tabs.Count() < (i + 1) || rsp.Tabs[i].Mods.Count() < (j + 1))
                        {
                            Log.L.info(TAG, "GetBarListV2参数错误: " + rsp.Tabs.Count + "-" + i + ";" + rsp.Tabs[i].Mods.Count + ":" + j);
                            return;
                        }
                        // Awaited inside the loop, so modules load one request after another, each
                        // with page 1.
                        await GetBarListV2(item.Bar_index, rsp.Tabs[i].Mods[j].Index, 1, 0);
                    }

                    // Picks, within the current tab's tree, the visible item with the highest
                    // ExpandWeight above 0 that has at least one room, expands it and collapses
                    // the previous pick; ties keep the earlier item. Example: weights 3, 5, 5, all
                    // with rooms, expand only the item at position 1. Items with hidden names are
                    // not touched here, so any that GetBarListV2 expanded stay expanded.
                    int temptree = -1;
                    int tempExp = 0;

                    if (i == 0)
                    {
                        AsyncObservableCollection<HallTreeItem> temp = mHallSession.getHallHomeTreeItem();
                        for (int k = 0; k < temp.Count(); k++)
                        {
                            if (temp[k].Name_is_visible == true && temp[k].ExpandWeight > tempExp && temp[k].HallRoomItemList.Count() > 0)
                            {
                                tempExp = temp[k].ExpandWeight;
                                if (temptree >= 0) temp[temptree].Expand = false;
                                temp[k].Expand = true;
                                temptree = k;
                            }
                        }
                    }
                    else if (i == 1)
                    {
                        AsyncObservableCollection<HallTreeItem> temp = mHallSession.getHallRankingTreeItem();
                        for (int k = 0; k < temp.Count(); k++)
                        {
                            if (temp[k].Name_is_visible == true && temp[k].ExpandWeight > tempExp && temp[k].HallRoomItemList.Count() > 0)
                            {
                                tempExp = temp[k].ExpandWeight;
                                if (temptree >= 0) temp[temptree].Expand = false;
                                temp[k].Expand = true;
                                temptree = k;
                            }
                        }
                    }
                    else if (i == 2)
                    {
                        AsyncObservableCollection<HallTreeItem> temp = mHallSession.getHallGangUpTreeItem();
                        for (int k = 0; k < temp.Count(); k++)
                        {
                            if (temp[k].Name_is_visible == true && temp[k].ExpandWeight > tempExp && temp[k].HallRoomItemList.Count() > 0)
                            {
                                tempExp = temp[k].ExpandWeight;
                                if (temptree >= 0) temp[temptree].Expand = false;
                                temp[k].Expand = true;
                                temptree = k;
                            }
                        }
                    }
                }

                // Runs after all tabs are built, so the radio flags it copies are already set; it
                // looks at up to four tabs, and if several are marked selected the last one wins.
                // Position 3 has no radio flag because only three tabs are built, so its radio is
                // switched off.
                for (int k = 0; k < rsp.Tabs.Count && k < 4; k++)
                {
                    //当前选中的是面对面约战标签 默认关闭电台对话框显示
                    if (rsp.Tabs[k].IsSelected == true)
                    {
                        mHallSession.getHallShowRadio().SelectedTabItem = k;
                        if (k == 3)
                        {
                            mHallSession.getHallShowRadio().RadioFriendShow = false;
                        }
                        else if (k == 0)
                        {
                            mHallSession.getHallShowRadio().RadioFriendShow = mHallSession.getHallShowRadio().HomeRadioShow;
                        }
                        else if (k == 1)
                        {
                            mHallSession.getHallShowRadio().RadioFriendShow = mHallSession.getHallShowRadio().RankingRadioShow;
                        }
                        else if (k == 2)
                        {
                            mHallSession.getHallShowRadio().RadioFriendShow = mHallSession.getHallShowRadio().GangUpRadioShow;
                        }
                    }
                }
            }
            else
            {
                // On failure nothing is added, so the tab count stays 0 and GetNavigationBar_ex
                // tries again.
                Log.L.error(TAG, "获取首页导航失败: " + result.Error);
            }

        }

        public async Task GetSearchPlayers(string keyWord)
        {
            var req1 = new SearchPlayersReq();
            // Only the first page of up to 20 players is fetched.
            req1.Page = 1;
            req1.PageSize = 20;
            req1.KeyWord = keyWord;
            // Old results are cleared before the request, so a failed search leaves the list empty
            // rather than showing the previous keyword's players.
            mHallSession.getHallSearchList().Clear();
            Log.L.info(TAG, "搜索: " + keyWord);
            // The keyword is stored in the session even when the request then fails.
            mHallSession.setSearchID(keyWord);
            var req = new MZSearchPlayers(req1);
            var result = await req.Execute<SearchPlayersRes>();
            if (result.IsSuccess)
            {
                var rsp = result.Response;
                Log.L.info(TAG, "搜索结果: " + rsp.List.Count());
                for (int i = 0; i < rsp.List.Count(); i++)
                {
                    ServiceApi.Hall.bean.HallRoomItem item = new ServiceApi.Hall.bean.HallRoomItem();
                    item.Head_image =  PathData.getHeadImgUrl(rsp.List[i].Icon, 4);
                    item.Name = rsp.List[i].Nickname;
                    item.RoomID = rsp.List[i].Id;
                    // An Id2 of 0 falls back to Id; e.g. Id 100 with Id2 0 gives RoomID2 100,
                    // while Id2 200 gives 200.
                    item.RoomID2 = rsp.List[i].Id2 == 0 ? rsp.List[i].Id : rsp.List[i].Id2;
                    item.RoomType = ServiceApi.Hall.bean.HallRoomItemType.ROOM;
                    mHallSession.getHallSearchList().Add(item);
                }
            }
            else
            {

                Log.L.info(TAG, "搜索错误结果: ", result.Error);
            }
        }

        /// <summary>
        /// 刷新列表数据
        /// </summary>
        public async Task RefreshList(int index)
        {
            Log.L.info(TAG, "刷新列表数据1 ");
            // Returns when index is past the loaded tabs, e.g. index 3 with three tabs, since
            // Count 3 is less than 4.
            if (mHallSession.getHallTabItem().Count() < (index + 1))
            {
                return;
            }

            // Each module of the tab is refreshed in turn, awaiting one before starting the next,
            // always with page 1.
            for (int i = 0; i < mHallSession.getHallTabItem()[index].TreeListIndex.Count(); i++)
            {
                await RefreshListData(mHallSession.getHallTabItem()[index].Bar_index, mHallSession.getHallTabItem()[index].TreeListIndex[i], 1, 0);
            }
            Log.L.info(TAG, "刷新列表数据2");
        }

        public async Task RefreshList(int Tabindex, int Listindex)
        {
            Log.L.info(TAG, "刷新列表数据3 ");
            // Listindex is passed on as a module index (TreeIndex), not as a position in the tree
            // list, while Tabindex is a position in the tab list.
            await RefreshListData(mHallSession.getHallTabItem()[Tabindex].Bar_index, Listindex, 1, 0);
            Log.L.info(TAG, "刷新列表数据4 ");

        }

        public async Task RefreshListData(int bar_index, int mod_index, int page, int page_size)
        {
            // The tab is resolved from the bar index; an unknown bar ends the call before any
            // request is sent.
            int TabIndex = getTabIndex(bar_index);
            Log.L.info(TAG, "刷新列表TabIndex: " + TabIndex);
            if (TabIndex == -1)
            {
                return;
            }
            // i_index becomes the position of the tree item whose TreeIndex equals mod_index,
            // found by linear search in the tab's collection; the name is only logged.
            int i_index = 0;
            if (TabIndex == 0)
            {
                i_index = 0;
                for (; i_index < mHallSession.getHallHomeTreeItem().Count(); i_index++)
                {
                    if (mHallSession.getHallHomeTreeItem()[i_index].TreeIndex == mod_index)
                    {
                        Log.L.info(TAG, "列表名字: "+ mHallSession.getHallHomeTreeItem()[i_index].TreeItemName);
                        break;
                    }
                }
            }
            else if (TabIndex == 1)
            {
                i_index = 0;
                for (; i_index < mHallSession.getHallRankingTreeItem().Count(); i_index++)
                {
                    if (mHallSession.getHallRankingTreeItem()[i_index].TreeIndex == mod_index)
                    {
                        Log.L.info(TAG, "列表名字: " + mHallSession.getHallRankingTreeItem()[i_index].TreeItemName);
                        break;
                    }
                }
            }
            else if (TabIndex == 2)
            {
                i_index = 0;
                for (; i_index < mHallSession.getHallGangUpTreeItem().Count(); i_index++)
                {
                    if (mHallSession.getHallGangUpTreeItem()[i_index].TreeIndex == mod_index)
                    {
                        Log.L.info(TAG, "列表名字: " + mHallSession.getHallGangUpTreeItem()[i_index].TreeItemName);
                        break;
                    }
                }
            }

            var req1 = new BarListV2(new BarListV2Req
            {
                BarIndex = bar_index,
                ModIndex = mod_index,
                Page = page
            });
            var result = await req1.Execute<BarListV2Res>();

            if (result.IsSuccess)
            {
                var rsp = result.Response;
                Log.L.info(TAG, "刷新分类列表: " + bar_index + "+" + mod_index + "=" + rsp.Bars.Count() + "角标" + rsp.SortIcon.ToString());


                // The fresh collection is replaced by the stored one for tabs 0 to 2; for any
                // other tab position the merge below works on this unattached list and changes
                // nothing in the session.
                AsyncObservableCollection<ServiceApi.Hall.bean.HallRoomItem> RoomList = new AsyncObservableCollection<ServiceApi.Hall.bean.HallRoomItem>();
                if (TabIndex == 0)
                {
                    RoomList = mHallSession.getHallHomeTreeItem()[i_index].HallRoomItemList;
                }
                else if (TabIndex == 1)
                {
                    RoomList = mHallSession.getHallRankingTreeItem()[i_index].HallRoomItemList;
                }
                else if (TabIndex == 2)
                {
                    RoomList = mHallSession.getHallGangUpTreeItem()[i_index].HallRoomItemList;
                }
                // Merges the response into the stored list in place: for each bar at position o,
                // an existing item with the same RoomID is reused and updated, or a new item is
                // created, and it is then inserted or moved to position o, so after the loop the
                // leading entries follow the response order.
                for (int o = 0; o < rsp.Bars.Count(); o++)
                {
                    int oindex = -1;//存储列表里相同播放室的位置
                    //寻找相同的播放室
                    for (int k_SameRoomIndex = 0; k_SameRoomIndex < RoomList.Count(); k_SameRoomIndex++)
                    {
                        if (RoomList[k_SameRoomIndex].RoomID == rsp.Bars[o].Id)
                        {
                            oindex = k_SameRoomIndex;
                            break;
                        }
                    }
                    ServiceApi.Hall.bean.HallRoomItem item;
                    if (oindex == -1)
                    {
                        item = new ServiceApi.Hall.bean.HallRoomItem();
                    } else {
                        item = RoomList[oindex];

                    }
                    item.Name = rsp.Bars[o].Name;
                    item.RoomID = rsp.Bars[o].Id;
                    if (rsp.Bars[o].Id2 == 0)
                    {
                        item.RoomID2 = item.RoomID;
                    }
                    else
                    {
                        item.RoomID2 = rsp.Bars[o].Id2;
                    }
                    item.People = rsp.Bars[o].Online.ToString();
                    item.Head_image = PathData.getHeadImgUrl(rsp.Bars[o].Icon, 4);
                    item.People_image = "/DrateZo;component/Resources/MainPanelModule/home_icon_heat.png";
                    item.RoomType = ServiceApi.Hall.bean.HallRoomItemType.ROOM;
                    // Badge paths are cleared before they are set again, so a reused item that
                    // drops out of the top three loses its badge.
                    item.Ranking_image = "";
                    item.Frame_image = "";
                    item.Crown_image = "";
                    item.RoomHeat = rsp.Bars[o].Heat;
                    // With SortIcon set, positions 0 to 2 get tag images 1 to 3, and position 0
                    // also gets the frame and crown; e.g. o = 2 gives mzpc_mainpanel_tag3.png and
                    // no frame.
                    if (rsp.SortIcon)
                    {
                        if (o < 3)
                        {
                            int i = o + 1;
                            item.Ranking_image = "/DrateZo;component/Resources/MainPanelModule/mzpc_mainpanel_tag/mzpc_mainpanel_tag" + i + ".png";
                        }
                        if (o == 0)
                        {
                            item.Frame_image = "/DrateZo;component/Resources/MainPanelModule/mzpc_mainpanel_tag.png";
                            item.Crown_image = "/DrateZo;component/Resources/MainPanelModule/mzpc_mainpanel_tag/mzpc_mainpanel_tag0.png";
                        }
                    }
                    if (oindex == -1)
                    {
                        RoomList.Insert(o, item);
                    }
                    else
                    {
                        if (oindex != o)
                        {
                            // Moving keeps the same item object in the list instead of removing it
                            // and adding a new one.
                            RoomList.Move(oindex, o);
                        }
                        
                    }
                }
                // Removes rooms no longer in the response; p is stepped back after RemoveAt so the
                // item that slid into p is checked too. Trace: [A, B, C] with response [C, A]
                // becomes [C, A, B] after the merge, then B is removed, leaving [C, A].
                for (int p = 0; p < RoomList.Count(); p++)
                {
                    bool bHave = false;
                    for (int oindex2 = 0; oindex2 < rsp.Bars.Count(); oindex2++)
                    {
                        if (RoomList[p].RoomID == rsp.Bars[oindex2].Id)
                        {
                            bHave = true;
                            break;
                        }
                    }
                    if (bHave == false)
                    {
                        RoomList.RemoveAt(p);
                        p--;
                    }
                }
            }
            else
            {
                // On failure the stored list is left as it was.
                Log.L.error(TAG, "刷新列表失败: " + result.Error);
            }
        }

        /// <summary>
        /// 获取分类列表
        /// </summary>
        public async Task GetBarListV2(int bar_index, int mod_index, int page, int page_size)
        {
            // Unlike RefreshListData, this appends rooms without matching existing ones, so a
            // second call for the same module adds its rooms again.
            int TabIndex = getTabIndex(bar_index);
            Log.L.info(TAG, "获取分类房间列表TabIndex: " + TabIndex);
            if (TabIndex == -1)
            {
                return;
            }
            var req1 = new BarListV2(new BarListV2Req
            {
                BarIndex = bar_index,
                ModIndex = mod_index,
                Page = page
            });
            var result = await req1.Execute<BarListV2Res>();

            if (result.IsSuccess)
            {
                var rsp = result.Response;
                Log.L.info(TAG, "获取分类房间列表: " + bar_index + "+" + mod_index + "=" + rsp.Bars.Count());

                // NameIsVisible from the response sets the tree item's name visibility; a hidden
                // name also forces the item open, and GetNavigationBar's weight selection later
                // skips such items.
                bool CanShowName = rsp.NameIsVisible;
                // temptree is left at the matching tree position and is reused below to pick the
                // list the rooms go into.
                int temptree = 0;

                if (TabIndex == 0)
                {
                    temptree = 0;
                    for (; temptree < mHallSession.getHallHomeTreeItem().Count; temptree++)
                    {
                        if (mHallSession.getHallHomeTreeItem()[temptree].TreeIndex == mod_index)
                        {
                            Log.L.info(TAG, "分类名字是否显示11: " + mHallSession.getHallHomeTreeItem()[temptree].TreeItemName + CanShowName.ToString());
                            mHallSession.getHallHomeTreeItem()[temptree].Name_is_visible = CanShowName;
                            if (CanShowName != true)
                            {
                                mHallSession.getHallHomeTreeItem()[temptree].Expand = true;
                            }
                            break;
                        }
                    }
                }
                else if (TabIndex == 1)
                {
                    temptree = 0;
                    for (; temptree < mHallSession.getHallRankingTreeItem().Count; temptree++)
                    {
                        if (mHallSession.getHallRankingTreeItem()[temptree].TreeIndex == mod_index)
                        {
                            Log.L.info(TAG, "获取分类房间列表222: " + mHallSession.getHallRankingTreeItem()[temptree].TreeItemName + CanShowName.ToString());
                            mHallSession.getHallRankingTreeItem()[temptree].Name_is_visible = CanShowName;
                            if (CanShowName != true)
                            {
                                mHallSession.getHallRankingTreeItem()[temptree].Expand = true;
                            }
                            break;
                        }
                    }
                }
                else if (TabIndex == 2)
                {
                    temptree = 0;
                    for (; temptree < mHallSession.getHallGangUpTreeItem().Count; temptree++)
                    {
                        if (mHallSession.getHallGangUpTreeItem()[temptree].TreeIndex == mod_index)
                        {
                            Log.L.info(TAG, "获取分类房间列表333: " + mHallSession.getHallGangUpTreeItem()[temptree].TreeItemName + CanShowName.ToString());
                            mHallSession.getHallGangUpTreeItem()[temptree].Name_is_visible = CanShowName;
                            if (CanShowName != true)
                            {
                                mHallSession.getHallGangUpTreeItem()[temptree].Expand = true;
                            }
                            break;
                        }
                    }
                }
                Log.L.info(TAG, "是否显示角标: " + rsp.SortIcon.ToString() + "---");
                // Each bar becomes a new room item appended in response order; the badge rule
                // matches RefreshListData, except that here the badge fields are only set, never
                // cleared.
                for (int i = 0; i < rsp.Bars.Count(); i++)
                {
                    ServiceApi.Hall.bean.HallRoomItem item = new ServiceApi.Hall.bean.HallRoomItem();
                    item.Name = rsp.Bars[i].Name;
                    item.RoomID = rsp.Bars[i].Id;
                    if (rsp.Bars[i].Id2 == 0)
                    {
                        item.RoomID2 = item.RoomID;
                    }
                    else
                    {
                        item.RoomID2 = rsp.Bars[i].Id2;
                    }
                    item.People = rsp.Bars[i].Online.ToString();
                    item.Head_image = PathData.getHeadImgUrl(rsp.Bars[i].Icon, 4);
                    item.People_image = "/DrateZo;component/Resources/MainPanelModule/home_icon_heat.png";
                    item.RoomType = ServiceApi.Hall.bean.HallRoomItemType.ROOM;
                    item.RoomHeat = rsp.Bars[i].Heat;
                    if (rsp.SortIcon)
                    {
                        if (i < 3)
                        {
                            int j = i + 1;
                            item.Ranking_image = "/DrateZo;component/Resources/MainPanelModule/mzpc_mainpanel_tag/mzpc_mainpanel_tag" + j + ".png";
                        }
                        if (i == 0)
                        {
                            item.Frame_image = "/DrateZo;component/Resources/MainPanelModule/mzpc_mainpanel_tag.png";
                            item.Crown_image = "/DrateZo;component/Resources/MainPanelModule/mzpc_mainpanel_tag/mzpc_mainpanel_tag0.png";
                        }
                    }
                    if (TabIndex == 0)
                    {
                        mHallSession.getHallHomeTreeItem()[temptree].HallRoomItemList.Add(item);
                    }
                    else if (TabIndex == 1)
                    {
                        mHallSession.getHallRankingTreeItem()[temptree].HallRoomItemList.Add(item);
                    }
                    else if (TabIndex == 2)
                    {
                        mHallSession.getHallGangUpTreeItem()[temptree].HallRoomItemList.Add(item);
                    }
                }
            }
            else
            {
                Log.L.error(TAG, "获取分类房间列表: " + result.Error);
            }
        }

        public ServiceApi.Hall.BaseMgr.IHallSession getRoomSession()
        {
            // Returns the live session, so callers see the same collections these methods keep
            // changing, not a snapshot.
            return mHallSession;
        }

        //根据时间戳转化为DataTime格式
        public DateTime ConvertLongToDateTime(long d)
        {
            // The Unix epoch is shifted to local time by the current time zone rule.
            DateTime d1 = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending four zeros to the decimal text multiplies d by 10,000, turning
            // milliseconds into 100-nanosecond ticks; e.g. d = 1500 gives 15,000,000 ticks, 1.5
            // seconds after the epoch.
            long lTime = long.Parse(d + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return d1.Add(toNow);
        }

        /// <summary>
        /// Created in onStart with the same session and kept here, so the listener it starts stays
        /// referenced by the service.
        /// </summary>
        private SearchRoomPush searchRoomPush;
    }
}
