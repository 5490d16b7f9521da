/*
 * Tracks dungeon navigation flags; NeedNavigate marks entry and resets movement, NoNavigate clears
 * the in-dungeon flag.
 */
using UnityEngine;
public class FubenNavigate
{
    public int navigateIndex;
    public bool isInFuben;
    public bool movingToDes;
    public Vector2 desPos = Vector2.zero;
    public void NeedNavigate()
    {
        var self = this;
        self.isInFuben = true;
        self.movingToDes = false;
        // Range(0, 100) gives 0–99, so the index falls in 0–4; it is set on
        // HookController.fubenNavigate.
        HookController.fubenNavigate.navigateIndex = UnityEngine.Random.Range(0, 100) % 5;
    }

    public void NoNavigate()
    {
        var self = this;
        self.isInFuben = false;
    }
}
