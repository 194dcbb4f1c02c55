/*
 * Groups small event payload classes. Two of them wrap a protobuf message, passed to the
 * constructor, in a public Data field. OnOffSucceedAction carries no data, so only its type
 * signals the event.
 */
using Pb;

namespace ServiceApi.App.Event
{
    public class EventApp
    {
        public class SysConfUpdateEvent
        {
            public Pb.SysConfUpdate Data;
            public SysConfUpdateEvent(Pb.SysConfUpdate data)
            {
                Data = data;
            }
        }

        public class CertificationEvent
        {
            public Pb.certifyNotice Data;
            public CertificationEvent(Pb.certifyNotice data)
            {
                Data = data;
            }
        }
        public class OnOffSucceedAction
        {
            public OnOffSucceedAction() { }
        }
    }
}
