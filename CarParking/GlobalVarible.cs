/*
 * What the forms share: the settings, the unit names, the stock whose column mask applies, and
 * the dispatcher that routes each device SDK event to the handler registered for its code.
 */
using System;
using System.Collections.Generic;
using DataEntity;

namespace CarParking
{
    public static class GlobalVarible
    {
        public static SdkEventDispatcher callBack;
        public static CSystemConfig sysConfig;
        /// <summary>Unit names; a goods item's unit byte is an index into this list.</summary>
        public static List<string> unitList;
        /// <summary>Selects MaterialShow0..3 of sysConfig.</summary>
        public static int stockIndex;
    }

    public class SdkEventDispatcher
    {
        private readonly Dictionary<int, Bt31ClientSDK.Bt31ClientSDK_Event_CallBack> functions = new Dictionary<int, Bt31ClientSDK.Bt31ClientSDK_Event_CallBack>();

        /// <summary>Routes eventCode to f, in place of any handler registered for it before.</summary>
        public void RegCallFunction(int eventCode, Bt31ClientSDK.Bt31ClientSDK_Event_CallBack f)
        {
            lock (functions) functions[eventCode] = f;
        }

        public void UnRegCallFunction(int eventCode)
        {
            lock (functions) functions.Remove(eventCode);
        }

        /// <summary>The callback handed to the SDK; an event nobody registered is dropped.</summary>
        public int OnEvent(int eventCode, int result, IntPtr pResult)
        {
            Bt31ClientSDK.Bt31ClientSDK_Event_CallBack f;
            lock (functions)
            {
                if (!functions.TryGetValue(eventCode, out f)) return 0;
            }
            return f(eventCode, result, pResult);
        }
    }
}
