/*
 * Helpers for eight grid directions numbered clockwise from up (0) to up-left (7), with y growing
 * downward. Diff2Dir turns a coordinate difference into a direction. NextX and NextY step one cell
 * along a direction, and NextDir rotates a direction by a number of steps.
 */
using System.Linq;
using UnityEngine;
 

public class ToolsDirHelper
{
    public const int DIR_UP = 0;
    public const int DIR_UP_RIGHT = 1;
    public const int DIR_RIGHT = 2;
    public const int DIR_DOWN_RIGHT = 3;
    public const int DIR_DOWN = 4;
    public const int DIR_DOWN_LEFT = 5;
    public const int DIR_LEFT = 6;
    public const int DIR_UP_LEFT = 7;
    public const int DIR_NUMBER = 8;

    /// <summary>
    /// Per-direction step offsets indexed by direction number, e.g. DIR_DOWN_RIGHT (3) steps by
    /// (+1, +1).
    /// </summary>
    public static int[] DIR_WALK_X = { 0, 1, 1, 1, 0, -1, -1, -1 };
    public static int[] DIR_WALK_Y = { -1, -1, 0, 1, 1, 1, 0, -1 };

    /// <summary>
    /// Short labels in the same index order.
    /// </summary>
    public static string[] DIR_NAME = { "u", "ur", "r", "dr", "d", "dl", "l", "ul" };

    void Start()
    {
       
    }

    public static int Diff2Dir(int diffx, int diffy)
    {
        // Atan2 gives radians from -pi to pi; after conversion to degrees and adding 360 to
        // negatives, the angle lies in 0..360, with 0 along +x and 90 along +y, which is down
        // here.
        float angle = Mathf.Atan2(diffy, diffx);
        angle = angle * 180.0f / 3.14159265f;
        while (angle < 0) angle += 360.0f;
        // Each direction owns a 45-degree sector centred on its axis: (1, 1) gives 45 degrees and
        // DIR_DOWN_RIGHT, (0, -1) gives 270 and DIR_UP, and (0, 0) gives 0 and so DIR_RIGHT.
        if (angle >= 337.5f || angle < 22.5f)
        {
            return DIR_RIGHT;
        }
        else if (angle >= 22.5f && angle < 67.5f)
        {
            return DIR_DOWN_RIGHT;
        }
        else if (angle >= 67.5f && angle < 112.5f)
        {
            return DIR_DOWN;
        }
        else if (angle >= 112.5f && angle < 157.5f)
        {
            return DIR_DOWN_LEFT;
        }
        else if (angle >= 157.5f && angle < 202.5f)
        {
            return DIR_LEFT;
        }
        else if (angle >= 202.5f && angle < 247.5f)
        {
            return DIR_UP_LEFT;
        }
        else if (angle >= 247.5f && angle < 292.5f)
        {
            return DIR_UP;
        }
        else if (angle >= 292.5f && angle < 337.5f)
        {
            return DIR_UP_RIGHT;
        }
        if (diffy > 0)
            if (diffx > 0)
                return DIR_DOWN_RIGHT;
            else if (diffx < 0)
                return DIR_DOWN_LEFT;
            else
                return DIR_DOWN;
        else if (diffy < 0)
            if (diffx > 0)
                return DIR_UP_RIGHT;
            else if (diffx < 0)
                return DIR_UP_LEFT;
            else
                return DIR_UP;
        else if (diffx > 0)
            return DIR_RIGHT;
        else if (diffx < 0)
            return DIR_LEFT;
        return DIR_DOWN;
    }


    public static int NextX(int x, int dir)
    {
        // A direction outside 0..7 leaves the coordinate unchanged; e.g. NextX(5, DIR_DOWN_LEFT)
        // is 4.
        if (dir < 0 || dir >= DIR_WALK_X.Length)
            return x;
        return x + DIR_WALK_X[dir];
    }
    public static int NextY(int y, int dir)
    {
        if (dir < 0 || dir >= DIR_WALK_Y.Length)
            return y;
        return y + DIR_WALK_Y[dir];
    }


    public static int NextDir(int dir, int shift)
    {
        // Row d starts at the direction opposite d and runs clockwise, so column 4 is d itself and
        // column 4 + k is d turned k steps clockwise.
        int[/* from */, /* shift */] arr =
		{
			{ ToolsDirHelper.DIR_DOWN , ToolsDirHelper.DIR_DOWN_LEFT , ToolsDirHelper.DIR_LEFT , ToolsDirHelper.DIR_UP_LEFT , ToolsDirHelper.DIR_UP , ToolsDirHelper.DIR_UP_RIGHT , ToolsDirHelper.DIR_RIGHT , ToolsDirHelper.DIR_DOWN_RIGHT , ToolsDirHelper.DIR_DOWN },
			{ ToolsDirHelper.DIR_DOWN_LEFT , ToolsDirHelper.DIR_LEFT , ToolsDirHelper.DIR_UP_LEFT , ToolsDirHelper.DIR_UP , ToolsDirHelper.DIR_UP_RIGHT , ToolsDirHelper.DIR_RIGHT , ToolsDirHelper.DIR_DOWN_RIGHT , ToolsDirHelper.DIR_DOWN , ToolsDirHelper.DIR_DOWN_LEFT },
			{ ToolsDirHelper.DIR_LEFT , ToolsDirHelper.DIR_UP_LEFT , ToolsDirHelper.DIR_UP , ToolsDirHelper.DIR_UP_RIGHT , ToolsDirHelper.DIR_RIGHT , ToolsDirHelper.DIR_DOWN_RIGHT , ToolsDirHelper.DIR_DOWN , ToolsDirHelper.DIR_DOWN_LEFT , ToolsDirHelper.DIR_LEFT },
			{ ToolsDirHelper.DIR_UP_LEFT , ToolsDirHelper.DIR_UP , ToolsDirHelper.DIR_UP_RIGHT , ToolsDirHelper.DIR_RIGHT , ToolsDirHelper.DIR_DOWN_RIGHT , ToolsDirHelper.DIR_DOWN , ToolsDirHelper.DIR_DOWN_LEFT , ToolsDirHelper.DIR_LEFT , ToolsDirHelper.DIR_UP_LEFT },
			{ ToolsDirHelper.DIR_UP , ToolsDirHelper.DIR_UP_RIGHT , ToolsDirHelper.DIR_RIGHT , ToolsDirHelper.DIR_DOWN_RIGHT , ToolsDirHelper.DIR_DOWN , ToolsDirHelper.DIR_DOWN_LEFT , ToolsDirHelper.DIR_LEFT , ToolsDirHelper.DIR_UP_LEFT , ToolsDirHelper.DIR_UP },
			{ ToolsDirHelper.DIR_UP_RIGHT , ToolsDirHelper.DIR_RIGHT , ToolsDirHelper.DIR_DOWN_RIGHT , ToolsDirHelper.DIR_DOWN , ToolsDirHelper.DIR_DOWN_LEFT , ToolsDirHelper.DIR_LEFT , ToolsDirHelper.DIR_UP_LEFT , ToolsDirHelper.DIR_UP , ToolsDirHelper.DIR_UP_RIGHT },
			{ ToolsDirHelper.DIR_RIGHT , ToolsDirHelper.DIR_DOWN_RIGHT , ToolsDirHelper.DIR_DOWN , ToolsDirHelper.DIR_DOWN_LEFT , ToolsDirHelper.DIR_LEFT , ToolsDirHelper.DIR_UP_LEFT , ToolsDirHelper.DIR_UP , ToolsDirHelper.DIR_UP_RIGHT , ToolsDirHelper.DIR_RIGHT },
			{ ToolsDirHelper.DIR_DOWN_RIGHT , ToolsDirHelper.DIR_DOWN , ToolsDirHelper.DIR_DOWN_LEFT , ToolsDirHelper.DIR_LEFT , ToolsDirHelper.DIR_UP_LEFT , ToolsDirHelper.DIR_UP , ToolsDirHelper.DIR_UP_RIGHT , ToolsDirHelper.DIR_RIGHT , ToolsDirHelper.DIR_DOWN_RIGHT }
		};

        if (dir>= 0 && dir <= ToolsDirHelper.DIR_UP_LEFT)
        {
            // C# remainder keeps the sign of shift, so newshift is 1..7 and the turn is shift % 4
            // steps: shift 1 turns UP to UP_RIGHT, -1 turns it to UP_LEFT, and 5 acts like 1.
            int newshift = shift % 4 + 4;
            if (newshift >= 0 && newshift <= ToolsDirHelper.DIR_NUMBER)
                return arr[dir, newshift];
        }
        // An invalid dir returns 0, which is DIR_UP.
        return 0;
    }
}
