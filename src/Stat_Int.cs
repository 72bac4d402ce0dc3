/*
 * Tracks one integer counter with a daily and an overall value, plus an optional newest-first
 * history of past daily values, and saves itself to PlayFab user data after every change.
 * StatsManager fills the values at login through the underscore setters and triggers resets by
 * message name. Add, the resets and ClearStat each send a save, either as one compressed string or
 * as separate keys, which are named after the GameObject. A save can also push the overall value
 * as a PlayFab statistic.
 */
using UnityEngine;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using BrivaVia;

public class Stat_Int : MonoBehaviour {

    /// <summary>
    /// Save writes one compressed key when this is true, and separate daily, overall and history
    /// keys otherwise.
    /// </summary>
    public bool saveCompressed;
    /// <summary>
    /// When true, changes to the overall value also go to PlayFab user statistics under their own
    /// key.
    /// </summary>
    public bool saveOverallAsStatisticsPF;
    public bool logHistoryDaily;

    bool initialized = false;

    CodeStage.AntiCheat.ObscuredTypes.ObscuredInt value_daily = 0;
    CodeStage.AntiCheat.ObscuredTypes.ObscuredInt value_overall = 0;
    /// <summary>
    /// The history keeps at most this many past daily values, and older ones are trimmed on each
    /// daily reset.
    /// </summary>
    public int historyDailyLength = 30;
    List<int> historyDaily = new List<int>();

    public int Daily {
        get {
            Initialize();
            return value_daily;
        }
    }

    public int Overall {
        get {
            Initialize();
            return value_overall;
        }
    }

    /// <summary>
    /// Only sets the flag and loads nothing.
    /// </summary>
    void Initialize() {
        if (!initialized) {
            initialized = true;
        }
    }

    public void Add(int amount) {
        Initialize();

        // Both values grow by the same amount. Save(true) also pushes the statistic when that is
        // enabled, and every call sends its own request.
        value_daily += amount;
        value_overall += amount;
        Save(true);
    }

    void SM_ResetDaily() {
        Initialize();

        if (logHistoryDaily) {
            // Newest goes at index 0; with a length of 30 and 30 entries held, inserting gives 31
            // and ClampHistory keeps the first 30, dropping the oldest.
            historyDaily.Insert(0, value_daily);
            historyDaily = ClampHistory(historyDaily, historyDailyLength);
        }

        value_daily = 0;
        // overallChanged stays false, so a daily reset never updates the PlayFab statistic.
        Save();
    }

    void SM_ResetOverAll() {
        Initialize();

        value_overall = 0;
        Save(true);
    }

    public void ClearStat() {
        // History is cleared even when logHistoryDaily is off.
        historyDaily = new List<int>();
        value_daily = 0;
        value_overall = 0;
        Save(true);
    }






    // UTILITIES

    List<int> ClampHistory(List<int> history, int maxLength) {
        if (history.Count > maxLength) {
            List<int> newHistory = new List<int>();
            for (int i = 0; i < maxLength; i++) {
                newHistory.Add(history[i]);
            }
            return newHistory;
        }
        else {
            return history;
        }
    }

    string SerializeHistory(List<int> history) {
        string s = string.Empty;
        for (int i = 0; i < history.Count; i++) {
            s += history[i] + ";";
        }
        return s;
    }

    List<int> DeserializeHistory(string historyString) {
        List<int> history = new List<int>();
        if (historyString != null) {
            string[] ints = historyString.Split(new char[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < ints.Length; i++) {
                history.Add(int.Parse(ints[i]));
            }
        }
        return history;
    }


    string SerializeStat() {
        string s = string.Empty;
        if (logHistoryDaily) {
            // The format is overall-daily-history, for example overall 120, daily 5 and history
            // [3, 7] give "120-5-3;7;".
            s = value_overall + "-" + value_daily + "-" + SerializeHistory(historyDaily);
        }
        else {
            s = value_overall + "-" + value_daily;
        }
        return s;
    }

    void DeserializeStat(string rawData) {
        // Any part missing from the string leaves its field as it is.
        string[] valuesRaw = rawData.Split(new char[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);

        if (valuesRaw.Length >= 1) {
            value_overall = int.Parse(valuesRaw[0]);
        }

        if (valuesRaw.Length >= 2) {
            value_daily = int.Parse(valuesRaw[1]);
        }

        if (valuesRaw.Length >= 3) {
            historyDaily = DeserializeHistory(valuesRaw[2]);
        }
    }



    // PLAYFAB

    public string Key_Daily {
        get {
            return "Stats_" + gameObject.name + "_daily";
        }
    }

    public string Key_Overall {
        get {
            return "Stats_" + gameObject.name + "_overall";
        }
    }


    public string Key_DailyHistory {
        get {
            return "Stats_" + gameObject.name + "_historyDaily";
        }
    }

    public string Key_Compressed {
        get {
            return "Stats_" + gameObject.name + "_compressed";
        }
    }

    string Key_Overall_Stat
    {
        get
        {
            return "Stats_" + gameObject.name + "_overall_Stat";
        }
    }


    void Save(bool overallChanged = false)
    {
        // With saveCompressed off, history is written only when logHistoryDaily is on.
        UpdateUserDataRequest r = new UpdateUserDataRequest();
        r.Data = new Dictionary<string, string>();
        if (saveCompressed) {
            r.Data.Add(Key_Compressed, SerializeStat());
        }
        else {
            r.Data.Add(Key_Daily, "" + value_daily);
            r.Data.Add(Key_Overall, "" + value_overall);
            if (logHistoryDaily) {
                r.Data.Add(Key_DailyHistory, SerializeHistory(historyDaily));
            }
        }

        r.Permission = UserDataPermission.Public;
        // Every request raises the busy flag, and both callbacks lower it.
        Lantelin.TriggerIsBusy(true);
        PlayFabClientAPI.UpdateUserData(r, UserDataUpdated, UserDataUpdateFailed);
        // The statistics update is a separate request and is sent only when the caller says the
        // overall value changed.
        if (overallChanged && saveOverallAsStatisticsPF) {
            UpdateStatisticsPF();
        }
    }

    void UserDataUpdated(UpdateUserDataResult result) {
        Lantelin.TriggerIsBusy(false);
    }

    void UserDataUpdateFailed(PlayFabError error) {
        Lantelin.TriggerIsBusy(false);
        Lantelin.TriggerPlayFabError();
    }

    void UpdateStatisticsPF()
    {
        UpdateUserStatisticsRequest r = new UpdateUserStatisticsRequest();
        r.UserStatistics = new Dictionary<string, int>();
        r.UserStatistics.Add(Key_Overall_Stat, value_overall);
        Lantelin.TriggerIsBusy(true);
        PlayFabClientAPI.UpdateUserStatistics(r, UpdateUserStatisticsSuccess, UpdateUserStatisticsFail);
    }

    void UpdateUserStatisticsSuccess(UpdateUserStatisticsResult result)
    {
        Lantelin.TriggerIsBusy(false);
    }

    void UpdateUserStatisticsFail(PlayFabError error)
    {
        Lantelin.TriggerIsBusy(false);
        Debug.Log("Stat_Int - UpdateUserStatisticsFail. Error: " + error.Error.ToString() + " ErrorMessage: " + error.ErrorMessage + " HttpCode: " + error.HttpCode);
        Lantelin.TriggerPlayFabError();
    }






    // SETTERS fro StatsManager

    public void _SetValue_Daily(int value) {
        value_daily = value;
    }

    public void _SetValue_Overall(int value) {
        value_overall = value;
    }

    public void _SetValue_HistoryDaily(string historyString) {
        historyDaily = DeserializeHistory(historyString);
    }

    public void _DeserializeCompressedStat(string compressedRawData) {
        DeserializeStat(compressedRawData);
    }

}
