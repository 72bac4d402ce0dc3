// Stand-in for SRDebugger: the debug panel and the bug-report sheet are logged; a report counts as
// sent, and its callback answers true on a later frame.
using UnityEngine;

public delegate void ActionCompleteCallback(bool success);

public interface IDebugService
{
    void ShowDebugPanel(bool requireEntryCode = true);
    void ShowBugReportSheet(ActionCompleteCallback onComplete = null, bool takeScreenshot = true, string descriptionContent = null);
}

public static class SRDebug
{
    public static IDebugService Instance { get; } = new DebugService();

    private class DebugService : IDebugService
    {
        public void ShowDebugPanel(bool requireEntryCode = true)
        {
            Debug.Log("SRDebugger: debug panel shown");
        }

        public void ShowBugReportSheet(ActionCompleteCallback onComplete = null, bool takeScreenshot = true, string descriptionContent = null)
        {
            Debug.Log("SRDebugger: bug report sent" + (descriptionContent == null ? "" : ": " + descriptionContent));
            if (onComplete != null)
                Headless.Later(() => onComplete(true));
        }
    }
}
