using System.Collections.Generic;

/// <summary>
/// Client-side lists UI code looks panels up in. UIManager.HasLimitFramePanel asks
/// CheckLimitFrame whether an open panel (by its UIManager name) is one that covers the frame, so
/// that tips such as FriendlyTipsPanelData hold back while it is open. Nothing in the client fills
/// the list, so no panel counts as limit-frame.
/// </summary>
public class ConfigParser
{
    public static ConfigParser instance = new ConfigParser();

    private HashSet<string> limitFramePanels = new HashSet<string>();

    public bool CheckLimitFrame(string panelName)
    {
        return panelName != null && limitFramePanels.Contains(panelName);
    }
}
