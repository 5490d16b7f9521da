/// <summary>
/// Frame-rate state the scene code reads: while lowFPS is set, Player3DLoadRenderComponent.ShowModel
/// leaves hidden models hidden. Nothing in the client sets it, so it stays false.
/// </summary>
public static class FPSDisplayer
{
    public static bool lowFPS = false;
}
