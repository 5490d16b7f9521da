/*
 * Keeps a buff effect aligned with the character that carries it. Each frame it copies the body
 * model's local yaw onto this object. For effects that link two characters, it also stretches
 * every listed LineRenderer from the owner to the source character. SetBodyModel must be called
 * first, since it supplies the body model and both line endpoints; until then Update does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player3DBuff : MonoBehaviour
{
	public List<LineRenderer> needMoveLineRenderList;

	Transform bodyModel;
	Transform target;
	Transform selfTran;
	bool moveEnd = false;

	/// <summary>
	/// from_id is the source character's id. With zero or less, or with no line list, only the body
	/// model is recorded and no line is drawn.
	/// </summary>
	public void SetBodyModel(Player3DLoadRenderComponent player_render, int from_id = 0)
	{
		if (player_render == null)
		{
			LoggerHelper.Error("player_render is  null!" + gameObject.name);
			return;
		}

		if (player_render.playerAnimator != null)
		{
			bodyModel = player_render.playerAnimator.transform;
		}

        if (from_id > 0 && needMoveLineRenderList != null)
        {
            var from = DisplayMap.mLayerMid.find_object((uint)from_id) as Player3D;
            if (from != null)
            {
                target = from.transform;
                selfTran = transform;
                // Both endpoints prefer the first non-null renderer's transform and fall back to
                // the character's own transform; for example, renders [null, r1, r2] picks r1.
                if (player_render.playerAnimator != null)
                {
                    if (player_render.playerAnimator.renders != null && player_render.playerAnimator.renders.Length > 0)
                    {
                        for (int i = 0; i < player_render.playerAnimator.renders.Length; i++)
                        {
                            if (player_render.playerAnimator.renders[i] != null)
                            {
                                selfTran = player_render.playerAnimator.renders[i].transform;
                                break;
                            }
                        }
                    }
                }
                var temp = target.GetComponent<Player3DLoadRenderComponent>();
                if (temp != null && temp.playerAnimator != null)
                {
                    if (temp.playerAnimator.renders != null && temp.playerAnimator.renders.Length > 0)
                    {
                        for (int i = 0; i < temp.playerAnimator.renders.Length; i++)
                        {
                            if (temp.playerAnimator.renders[i] != null)
                            {
                                target = temp.playerAnimator.renders[i].transform;
                                break;
                            }
                        }
                    }
                }

                // The positions are written here at once, so the lines are already correct before
                // the first Update runs.
                for (int i = 0; i < needMoveLineRenderList.Count; i++)
                {
                    needMoveLineRenderList[i].SetPosition(0, selfTran.position);
                    needMoveLineRenderList[i].SetPosition(1, target.position);
                }
            }
        }
	}

	void Update()
	{
		if (bodyModel != null)
		{
			// This runs every frame because the model can keep rotating after SetBodyModel; only
			// its local Y angle is read.
			transform.AFSetEulerAnglesY(bodyModel.transform.localEulerAngles.y);
		}

		// target stays null when no source character was found, so in that case the lines are left
		// untouched.
		if (target != null & selfTran != null && needMoveLineRenderList != null)
		{
			for (int i = 0; i < needMoveLineRenderList.Count; i++)
			{
				needMoveLineRenderList[i].SetPosition(0, selfTran.position);
				needMoveLineRenderList[i].SetPosition(1, target.position);
			}
		}
	}
}
