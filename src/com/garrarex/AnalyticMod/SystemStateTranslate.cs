/*
 * Builds a new map on every call from the four listed SystemState values to English display names;
 * indexing it with any other state throws KeyNotFoundException.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace com.garrarex.AnalyticMod
{
    public class SystemStateTranslate
    {
        public static Dictionary<SystemState, string> getTransDictionary()
        {
            Dictionary<SystemState, string> dictionary = new Dictionary<SystemState, string>();
            dictionary.Add(SystemState.kIdle, "Idle");
            dictionary.Add(SystemState.kInitialing, "Initializing");
            dictionary.Add(SystemState.kReady, "Ready");
            dictionary.Add(SystemState.kNoValidLicense, "No Valid License");
            return dictionary;
        }
    }
}
