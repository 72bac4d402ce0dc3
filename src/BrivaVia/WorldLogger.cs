/*
 * Keeps a shared, capped list of player log entries in PlayFab title data under the "WorldLog"
 * key, refreshed on an interval and whenever the login flow delivers title data. Entries are
 * stored as "playerID,message" items, each ended by ';'. LogEvent queues entries and, unless a
 * fetch is already pending, reads the current title data, prepends everything queued, trims to
 * MaxLogSize, raises WorldLogChanged and writes the whole log back through a cloud script action.
 * The currentlyRefreshingLog flag stops fetches from overlapping and makes the periodic refresh
 * skip while one is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

namespace BrivaVia {
public class WorldLogger : MonoBehaviour, IPlayFabLoginParticipantTitle {
    public int MaxLogSize = 20;
    public int autoRefreshIntervalSec = 20;

    private List<WorldLogItem> worldLog;
    /// <summary>
    /// Created on first read, so callers never see null even before any data arrives.
    /// </summary>
    public List<WorldLogItem> WorldLog {
        get {
            if (worldLog == null) {
                worldLog = new List<WorldLogItem>();
            }
            return worldLog;
        }
        private set {
            worldLog = value;
        }
    }
    private string worldLogKey = "WorldLog";

    public class WorldLogItem {
        public string PlayerID { get; private set; }
        public string LogMessage { get; private set; }

        private WorldLogItem() { }

        public static WorldLogItem Create(string playerID, string logMessage) {
            return new WorldLogItem() {
                PlayerID = playerID,
                LogMessage = logMessage
            };
        }
        /// <summary>
        /// Split with a count of 2 breaks only at the first comma, so "p1,hi, all" gives player
        /// "p1" and message "hi, all"; input with no comma throws IndexOutOfRangeException.
        /// </summary>
        public static WorldLogItem Deserialize(string rawData) {
            char[] separator = {','};
            string[] dataArray = rawData.Split(separator, 2);
            return Create(dataArray[0], dataArray[1]);
        }

        public string Serialize() {
            return PlayerID + "," + LogMessage;
        }
    }

    private void Start() {
        StartCoroutine(AutoRefreshCoroutine(autoRefreshIntervalSec));
    }

    private IEnumerator AutoRefreshCoroutine(float interval) {
        while (true) {
            yield return new WaitForSeconds(interval);
            if (!currentlyRefreshingLog) {
                RefreshWorldLog();
            }
        }
    }
    public List<string> GetTitleDataKeys() {
        return new List<string> { worldLogKey };
    }
    /// <summary>
    /// If the key is missing the current log is kept and no change event is raised.
    /// </summary>
    public void TitleDataReceived(GetTitleDataResult result) { 
        if (result.Data.ContainsKey(worldLogKey)) {
            WorldLog = DeserializeWorldLog(result.Data[worldLogKey]);
            if (WorldLogChanged != null) WorldLogChanged();
        }
    }

    public void RefreshWorldLog() { 
        PlayFabClientAPI.GetTitleData(new GetTitleDataRequest() { Keys = GetTitleDataKeys() }, TitleDataReceived, RefreshWorldLogFailure);
    }
    
    /// <summary>
    /// Failures are ignored; the next interval tries again.
    /// </summary>
    private void RefreshWorldLogFailure(PlayFabError error) { 
    }


    private List<WorldLogItem> DeserializeWorldLog(string rawLog) { 
        List<WorldLogItem> log = new List<WorldLogItem>();
        char[] separator = {';'};
        // RemoveEmptyEntries drops the empty piece after the trailing ';' that SerializeWorldLog
        // writes.
        string[] rawItems = rawLog.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        foreach (string rawItem in rawItems) {
            log.Add(WorldLogItem.Deserialize(rawItem));
        }
        return log;
    }

    /// <summary>
    /// Two items produce "a,x;b,y;", each item followed by a separator.
    /// </summary>
    private string SerializeWorldLog(List<WorldLogItem> log) { 
        string rawLog = string.Empty;
        foreach (WorldLogItem item in log) {
            rawLog += item.Serialize() + ";";
        }
        return rawLog;
    }

    public event System.Action WorldLogChanged;

    public void LogEvent(string playerID, string logMessage) { 
        LogEvent(WorldLogItem.Create(playerID, logMessage));
    }
    /// <summary>
    /// Entries queued while a fetch is pending are not lost; the pending fetch's success handler
    /// drains the whole queue.
    /// </summary>
    public void LogEvent(WorldLogItem item) { 
        logQueue.Enqueue(item);
        if (!currentlyRefreshingLog) {
            currentlyRefreshingLog = true;
            PlayFabClientAPI.GetTitleData(new GetTitleDataRequest() { Keys = GetTitleDataKeys() }, LogEventSuccess, LogEventFailure);
        }
    }

    private Queue<WorldLogItem> logQueue = new Queue<WorldLogItem>();
    private bool currentlyRefreshingLog;
    private void LogEventSuccess(GetTitleDataResult result) { 
        if (result.Data.ContainsKey(worldLogKey)) {
            WorldLog = DeserializeWorldLog(result.Data[worldLogKey]);
        }
        AppendEvent(logQueue);
        currentlyRefreshingLog = false;
    }
    
    /// <summary>
    /// Queued entries stay in the queue and go out with the next LogEvent that gets a fetch
    /// through.
    /// </summary>
    private void LogEventFailure(PlayFabError error) {
        currentlyRefreshingLog = false;
    }


    /// <summary>
    /// Each dequeued item is inserted at the front, so queueing A then B leaves B first: newest
    /// first. With MaxLogSize 20 and 23 entries, RemoveRange(20, 3) drops the three oldest at the
    /// end.
    /// </summary>
    private void AppendEvent(Queue<WorldLogItem> logs) {
        int count = logs.Count;
        for (int i = 0; i < count; i++) {
            WorldLog.Insert(0, logs.Dequeue());
        }
        logs.Clear();

        if (WorldLog.Count > MaxLogSize) {
            WorldLog.RemoveRange(MaxLogSize, WorldLog.Count - MaxLogSize);
        }

        if (WorldLogChanged != null) WorldLogChanged();

        RunCloudScriptRequest request = new RunCloudScriptRequest();
        request.ActionId = "SetTitleData";
        string rawLog = SerializeWorldLog(WorldLog);
        request.Params = new { Key = worldLogKey, Value = rawLog };
        PlayFabClientAPI.RunCloudScript(request, WorldLogUpdateSuccess, WorldLogUpdateFail);
    }

    private void WorldLogUpdateSuccess(RunCloudScriptResult result) { 
        Debug.Log("WorldLog updated successfully");
    }
    private void WorldLogUpdateFail(PlayFabError error) {
        Debug.Log("WorldLog update failed");
    }
}
}
