/*
 * Tracks, for each conversation, the client and server times of the last message handled, and
 * keeps that list as JSON in the app storage folder. The constructor loads the file once. After
 * that the in-memory _lastMsgInfos list is the working copy. updata changes or appends an entry
 * and then rewrites the whole file. IsNewMessage compares an incoming message's client time with
 * the stored one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace ServiceImpl.IM
{
    class ConversionLastMsgManager
    {
        /// <summary>
        /// The serialized record. JavaScriptSerializer needs the public parameterless constructor
        /// and settable properties to rebuild it from JSON. Id and Cid together identify one
        /// conversation.
        /// </summary>
        class InfoItem
        {
            public string Id { get; set; }
            public string Cid{ get; set; }
            public Int64 Time { get; set; }
            public Int64 ServerTime { get; set; }

            public InfoItem()
            {

            }

            public InfoItem(string id,string cid,Int64 time,Int64 serverTime )
            {
                Id = id;
                Cid = cid;
                Time = time;
                ServerTime = serverTime;
            }
        }

        List<InfoItem> _lastMsgInfos = new List<InfoItem>();


        public ConversionLastMsgManager()
        {
            var filePathName = Path.Combine(LibCore.CoreValue.Instance.AppStoragePath, ".ConversionLastMsg.json");
            reloadFromFile(filePathName);
        }

        private void reloadFromFile(string filePathName)
        {
            // Any failure here is swallowed and leaves the list empty as set at construction, such
            // as a missing file on first run or JSON that does not parse.
            try
            {
                string value = File.ReadAllText(filePathName);
                var infos = new JavaScriptSerializer().Deserialize<List<InfoItem>>(value);
                // JSON holding only null deserializes to null, so the existing empty list is kept
                // to avoid a null field.
                if (infos != null)
                {
                    _lastMsgInfos = infos;
                }
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Serializes the whole current list and overwrites the file. Exceptions are not caught
        /// here, so they reach the caller of updata.
        /// </summary>
        private void writeToFile(string filePathName)
        {
            string value = new JavaScriptSerializer().Serialize(_lastMsgInfos);
            File.WriteAllText(filePathName, value);
        }



        public bool updata(ServiceApi.IM.bean.Conversation cvs, ServiceApi.IM.bean.ImElem.Message msgRecved)
        {
            if (cvs == null || msgRecved == null)
            {
                return false;
            }

            foreach (var item in _lastMsgInfos)
            {
                // An entry must match both Id and conv_id. It is updated only when the new client
                // time is not older: with 100 stored, an incoming 100 or 120 updates it. The file
                // is written before returning.
                if (item.Id == cvs.Id && cvs.conv_id == item.Cid && msgRecved.message_client_time >= item.Time)
                {
                    item.Time = msgRecved.message_client_time;
                    item.ServerTime = msgRecved.message_server_time;
                    writeToFile(Path.Combine(LibCore.CoreValue.Instance.AppStoragePath, ".ConversionLastMsg.json"));
                    return true;
                }
            }

            _lastMsgInfos.Add(new InfoItem(cvs.Id, cvs.conv_id, msgRecved.message_client_time, msgRecved.message_server_time));

            var filePathName = Path.Combine(LibCore.CoreValue.Instance.AppStoragePath, ".ConversionLastMsg.json");
            writeToFile(filePathName);

            return true;
        }

        public bool IsNewMessage(ServiceApi.IM.bean.Conversation cvs, ServiceApi.IM.bean.ImElem.Message msgRecved)
        {
            foreach (var item in _lastMsgInfos)
            {
                // The first entry matching both ids decides the result.
                if (item.Id ==cvs.Id && cvs.conv_id == item.Cid )
                {
                    // The test is strictly greater, so a message with the same client time as the
                    // stored one counts as already seen.
                    return msgRecved.message_client_time > item.Time;
                }
            }

            // A conversation with no stored entry treats every message as new.
            return true;
        }
    }
}
