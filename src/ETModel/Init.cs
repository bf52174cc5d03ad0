/*
 * Forwards Unity's log messages, from Awake on, and focus changes to two delegate fields that
 * script code fills in; while a field is null, its event is dropped.
 */
using System;
using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// Hands the engine's focus changes and log messages on to script code.
    /// </summary>
    public class Init : MonoBehaviour
    {
        public Action<bool> OnApplicationFocusEvent;
        public Action<string, string, LogType> OnLogMessageReceived;

        private void Awake()
        {
            Application.logMessageReceived += OnLog;
        }

        private void OnLog(string condition, string stackTrace, LogType type)
        {
            if (OnLogMessageReceived != null) OnLogMessageReceived(condition, stackTrace, type);
        }

        private void OnApplicationFocus(bool hasFocus)
        {
            if (OnApplicationFocusEvent != null) OnApplicationFocusEvent(hasFocus);
        }
    }
}
