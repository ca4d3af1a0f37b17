/*
 * Builds a new lookup from each of three AnalyticState values to a readable label on every call,
 * so each caller gets its own dictionary to change.
 */
using System;
using System.Collections.Generic;

namespace com.garrarex.AnalyticMod
{
    public class AnalyticStateTranslate
    {
        public static Dictionary<AnalyticState, String> getTransDictionary()
        {
            Dictionary<AnalyticState, String> stateMap = new Dictionary<AnalyticState, String>();
            stateMap.Add(AnalyticState.kNotInited, "Not initialized");
            stateMap.Add(AnalyticState.kIdle, "Idle");
            stateMap.Add(AnalyticState.kProcessing, "Processing");
            return stateMap;
        }
    }
}
