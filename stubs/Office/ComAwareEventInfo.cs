// Stand-in for System.Core's ComAwareEventInfo, whose Mono copy throws
// NotImplementedException: the stand-in buttons are plain .NET objects, so it adds the
// handler through the event itself.
using System;

namespace System.Runtime.InteropServices
{
    public class ComAwareEventInfo
    {
        private readonly Reflection.EventInfo eventInfo;

        public ComAwareEventInfo(Type type, string eventName)
        {
            this.eventInfo = type.GetEvent(eventName);
        }

        public void AddEventHandler(object target, Delegate handler)
        {
            this.eventInfo.AddEventHandler(target, handler);
        }
    }
}
