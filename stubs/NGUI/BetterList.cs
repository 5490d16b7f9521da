// Stand-in for NGUI's BetterList: NGUI's growable list; only named by the program's script bridges.
public class BetterList<T>
{
}
