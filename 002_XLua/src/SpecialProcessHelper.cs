using UnityEngine;

/// <summary>
/// Flags for special cases of the UI flow. UIManager.HasLimitFramePanel reads them: while
/// needSpecialGoChatLimitFull is set, the chat panel opened for that case (specialGoChatPanel)
/// counts as one full-frame panel, and any other active panel is counted on top of it.
/// </summary>
public static class SpecialProcessHelper
{
    public static bool needSpecialGoChatLimitFull = false;
    public static GameObject specialGoChatPanel = null;
}
