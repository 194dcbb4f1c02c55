/*
 * Receives server push messages for rooms and routes each one by room. AddObserver registers this
 * object with MarsPushMgr for a fixed list of command IDs. OnPush then reads the room id from the
 * push context. It compares that id with CurrentRoomId, which the owner of this object must keep
 * current. Pushes for a different room go to the global dispatcher. All others, including pushes
 * with no room id, go to the current-room dispatcher.
 */
using System;
using LibCore.Network;
using Log;
using Google.Protobuf;
using System.Collections.Generic;
using Pb;
using ServiceApi.Room.BaseMgr;
using ServiceApi.Room.Session;
using ServiceApi.Room;
using Stylet;
using LibCore;

namespace ServiceImpl.Room
{
    public partial class RoomPush : IMarsPushObserver
    {
        /// <summary>
        /// Room manager passed in by the owner and kept for the life of this push handler.
        /// </summary>
        private RoomBaseMgr RoomBaseMgr;
        public RoomPush(RoomBaseMgr roomBaseMgr) {
            this.RoomBaseMgr = roomBaseMgr;
        }

        /// <summary>
        /// Id of the room the client is in. At the default 0, every push tagged with a non-zero
        /// room id is treated as coming from another room.
        /// </summary>
        public long CurrentRoomId { get; set; } = 0L;

        /// <summary>
        /// Registration is per command ID, and only the IDs listed here are delivered to OnPush.
        /// </summary>
        public void AddObserver() {
            MarsPushMgr.AddObserver(100001, this);
            MarsPushMgr.AddObserver(100002, this);
            MarsPushMgr.AddObserver(100041, this);
            MarsPushMgr.AddObserver(100042, this);
            MarsPushMgr.AddObserver(100046, this);
            MarsPushMgr.AddObserver(100050, this);
            MarsPushMgr.AddObserver(100051, this);
            MarsPushMgr.AddObserver(100120, this);
            MarsPushMgr.AddObserver(100121, this);
            MarsPushMgr.AddObserver(100125, this);
            MarsPushMgr.AddObserver(100126, this);
            MarsPushMgr.AddObserver(100128, this);
            MarsPushMgr.AddObserver(100130, this);
            MarsPushMgr.AddObserver(100131, this);
            MarsPushMgr.AddObserver(100132, this);
            MarsPushMgr.AddObserver(100133, this);
            MarsPushMgr.AddObserver(100134, this);
            MarsPushMgr.AddObserver(100135, this);
            MarsPushMgr.AddObserver(100136, this);
            MarsPushMgr.AddObserver(100138, this);
            MarsPushMgr.AddObserver(100139, this);
            MarsPushMgr.AddObserver(100150, this);
            MarsPushMgr.AddObserver(100152, this);
            MarsPushMgr.AddObserver(100163, this);
            MarsPushMgr.AddObserver(101002, this);
            MarsPushMgr.AddObserver(101012, this);
            MarsPushMgr.AddObserver(101010, this);
        }

        /// <summary>
        /// Example: with CurrentRoomId 5, a roomid of "7" is routed to the global dispatcher. A
        /// roomid of "5", a null context or an unparsable value is routed to the current-room
        /// dispatcher.
        /// </summary>
        public void OnPush(int cmdID, IMessage message, IDictionary<string, string> context) {
            long roomId = 0;
            if (context != null) {
                try
                {
                    // A missing "roomid" key or a non-numeric value throws. The error is logged
                    // and roomId stays 0, so the push is still handled as a current-room message.
                    roomId = long.Parse(context["roomid"]);
                }
                catch (Exception e)
                {
                    L.error(this, "parse roomId error:{0}", e);
                }
            }
            if (roomId != 0L && roomId != CurrentRoomId) {
                L.info(this, "DispatchGlobalRoomMsg : {0} != {1}", roomId, CurrentRoomId);
                DispatchGlobalRoomMsg(cmdID, message, context);
            } else {
                DispatchCurrentRoomMsg(cmdID, message, context);
            } 
        }

        private void DispatchGlobalRoomMsg(int cmdID, IMessage message, IDictionary<string, string> opt) {
        }
    }
}
