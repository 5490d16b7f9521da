/*
 * Drives automatic travel through the list of monster positions for the current map. It uses the
 * shared HookController.fubenNavigate state: the current index, the destination and the moving
 * flag. FubenNavigateWithSpan is the throttled entry point: it clears the moving flag near the
 * destination, then either resumes the path to desPos or lets FunbenNavigate pick the waypoint at
 * navigateIndex. FubenNavigateIndexCheck moves navigateIndex past waypoints the player is already
 * near. Init must supply the player first.
 */
using System.Collections.Generic;
using UnityEngine;

public class Player3DFBNavigate 
{	
	/// <summary>
	/// Holds the time of the last navigation step, in TimerManager.getTime units.
	/// </summary>
	float navigateTime = 0;

	Player3DMain self;
	
	public void Init(Player3DMain self)
	{
		this.self = self;
	}

	public void FubenNavigateIndexCheck()
	{
		var fubenNav = HookController.fubenNavigate;
        if (fubenNav == null)
        {
            return;
        }
		LoggerHelper.Warning("修改地图时修改了该功能(FubenNavigateIndexCheck)");
        var mapName = Global.mInterClient.mMap.mName;
        var mapId = Global.mInterClient.mMap.mMap_ID;
        var dis = Global.uiMsgReceive._DisplayGround;
        if(dis.ContainsMapMonsterMap(mapId))
        {
            var posList = dis.GetMapMonsterList(mapId);
            // The last position is never tested. Later matches overwrite earlier ones: with index
            // 0 and five points where points 1 and 2 are near, navigateIndex ends at 3 and desPos
            // is point 2.
            for (int i = fubenNav.navigateIndex; i < posList.Count - 1; i++)
            {
                int j = i;
                float px = this.self.GetTransformX();
                float py = self.GetTransformZ();
                float tx = posList[j].x;
                float ty = posList[j].y;
                if (IsInRange(px, py, tx, ty, 10))
                {
                    fubenNav.navigateIndex = j + 1;
                    fubenNav.desPos.x = tx;
                    fubenNav.desPos.y = ty;
                }
            }
		}
	}
	public static bool IsInRange(float srcX, float srcY, float desX, float desY, int range)
	{
        // Works on absolute coordinates. For (3,4) and (6,8), difw 3 and difh 4 give 25, which is
        // within a range of 10 since 25 <= 100.
        var difw = Mathf.Abs(desX) - Mathf.Abs(srcX);
        var difh = Mathf.Abs(desY) - Mathf.Abs(srcY);
        return (difw * difw + difh * difh) <= (range * range);
	}
	public void FubenNavigateWithSpan()
	{
        float endTime = (float)TimerManager.getTime();
		// Runs at most once per 1000 time units; navigateTime is updated even when self is null.
		if (endTime - navigateTime > 1000)
		{
			LoggerHelper.Warning("修改地图时修改了该功能（FubenNavigateWithSpan）");
			FubenNavigate fubenNav = HookController.fubenNavigate;
			if(self != null)
			{
				var dis = DisplayMap.CalPointDistance(self.GetTransformX(), self.GetTransformZ(),fubenNav.desPos.x, fubenNav.desPos.y);
				if(dis < 3f)
				{
					fubenNav.movingToDes = false;
				}
				if (!fubenNav.movingToDes)
				{
					FunbenNavigate();
				}
				else
				{
					bool b = false;
					// When fixposition yields no point for the stored destination, a waypoint is
					// chosen again instead.
					float[] pos = GameRecastManager._instance.fixposition(new Vector3(fubenNav.desPos.x,0,fubenNav.desPos.y), ref b, true);
					if (pos == null)
					{
						FunbenNavigate();
					}
					else
					{
						Vector3 tranZDestination = new Vector3(pos[0], pos[1], pos[2]);
						DisplayMap.mTarget.AutoGoToNavPos(tranZDestination, 0.02f);
					}
				}
			}
			navigateTime = endTime;
		}
	}
	public void FunbenNavigate()
	{
		float startx = 0;
		float starty = 0;
		FubenNavigate fubenNav = HookController.fubenNavigate;
        var msMapName = Global.mInterClient.mMap.mName;
        var msMapId = Global.mInterClient.mMap.mMap_ID;
        var dis = Global.uiMsgReceive._DisplayGround;
		LoggerHelper.Warning("修改地图时修改了该功能（FunbenNavigate）");
		if(dis.ContainsMapMonsterMap(msMapId))
        {
			var fightPosList = dis.GetMapMonsterList(msMapId);
			JsonFightMonster(fubenNav, startx, starty, fightPosList);
		}
	}

    void JsonFightMonster(FubenNavigate fubenNav, float startx, float starty, List<Vector2> posList)
    {
		if(fubenNav != null && posList != null)
        {
			// The index wraps, so 7 with five points becomes 2 and the route loops. navigateIndex
			// itself is not advanced here.
			fubenNav.navigateIndex = fubenNav.navigateIndex % posList.Count;
			int m = fubenNav.navigateIndex;
			if(posList.Count > m)
            {
				startx = posList[m].x;
				starty = posList[m].y;
				bool b = false;
				float[] pos = GameRecastManager._instance.fixposition(new Vector3(startx, 0, starty), ref b, true);
				if(pos != null)
                {
					Vector3 tranZDestination = new Vector3(pos[0], pos[1], pos[2]);
					// movingToDes and desPos are set only when the point could be placed; a failed
					// fix leaves the previous state unchanged.
					fubenNav.movingToDes = true;
					fubenNav.desPos = new Vector2(startx, starty);
					DisplayMap.mTarget.AutoGoToNavPos(tranZDestination, 0.02f);
                }
			}
		}
	}
}
