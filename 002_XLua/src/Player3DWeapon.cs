/*
 * Moves a weapon's renderers onto the body-shadow layer and back, remembering the layer they had
 * before.
 */
using UnityEngine;
using XLua;

/// <summary>
/// Player3d武器手点
/// </summary>
[Hotfix]
public class Player3DWeapon : Player3DHandPointBase
{
    //缓存层级
    [HideInInspector] public int mCacheLayer = -1;

    //是否使用了伴身体影子
    public bool mIsUseShadow = false;

    //恢复实体
    public void ToSolid()
    {
    }


    //变为透明
    public void ToAlpha()
    {
    }


    /// <summary>
    /// Turning on caches the first renderer's layer only when nothing is cached, so repeated calls
    /// keep the earliest layer. Turning off restores that layer to every non-Effect renderer and
    /// resets the cache to -1. Renderers on the Effect layer are never moved.
    /// </summary>
    public void SetBodyShadow(bool isUseShadow)
    {
        mIsUseShadow = isUseShadow;
        if (isUseShadow)
        {
            if (renders != null)
            {
                if (mCacheLayer == -1)
                {
                    mCacheLayer = renders[0].gameObject.layer;
                }

                for (int i = 0; i < renders.Length; i++)
                {
                    if (renders[i] != null && renders[i].gameObject.layer !=
                        Model3DLoader.layerMask[ModelLayer.Effect])
                    {
                        renders[i].gameObject.layer = Model3DLoader.layerMask[ModelLayer.BodyShadow];
                    }
                }
            }
        }
        else
        {
            if (renders != null)
            {
                for (int i = 0; i < renders.Length; i++)
                {
                    if (renders[i] != null && renders[i].gameObject.layer !=
                        Model3DLoader.layerMask[ModelLayer.Effect])
                    {
                        renders[i].gameObject.layer = mCacheLayer;
                    }
                }
            }

            mCacheLayer = -1;
        }
    }
}
