/*
 * Keeps a registry of display objects: a list and a dictionary keyed by each object's mParam, plus
 * side lists for objects flagged for update or post-render. add_object and remove_object keep
 * these collections in step, and find_object looks objects up by key.
 */
using System.Collections.Generic;
using UnityEngine;

public class DisplayLayer
{
    public List<DisplayPixesObject> mObjs = new List<DisplayPixesObject>();
    public Dictionary<uint, DisplayPixesObject> mObjsDic = new Dictionary<uint, DisplayPixesObject>();

    public List<DisplayPixesObject> mUpdateObjs = new List<DisplayPixesObject>();
    public List<DisplayPixesObject> mPostRenderObjs = new List<DisplayPixesObject>();

    public Dictionary<uint, Player3D> showPlayer3D = new Dictionary<uint, Player3D>();

    /// <summary>
    /// showPlayer3D is not cleared here.
    /// </summary>
    public void TheInit()
    {
        mObjs.Clear();
        mObjsDic.Clear();
        mUpdateObjs.Clear();
        mPostRenderObjs.Clear();
    }
    public void add_object(DisplayPixesObject obj)
    {
        if (!mObjs.Contains(obj))
        {
            mObjs.Add(obj);
            // Dictionary.Add throws if a different object already uses the same mParam.
            mObjsDic.Add(obj.mParam, obj);
        }

        // Checked apart from the first add, so re-adding an object whose flag has since turned
        // true still enrolls it.
        if (obj.mNeedUpdate && !mUpdateObjs.Contains(obj))
        {
            mUpdateObjs.Add(obj);
        }
        if (obj.mNeedPostRender && !mPostRenderObjs.Contains(obj))
        {
            mPostRenderObjs.Add(obj);
        }
    }

    public void remove_object(DisplayPixesObject obj, uint param)
    {
        mObjs.Remove(obj);
        // Removes by the passed param, not obj.mParam, so callers must pass the key used when
        // adding.
        mObjsDic.Remove(param);
        var player = obj as Player3D;
        if (player != null)
        {
            if (showPlayer3D.ContainsKey(player.mParam))
            {
                showPlayer3D.Remove(player.mParam);
            }
        }
        // A null obj still has its param key removed before this return.
        if (obj == null)
        {
            return;
        }

        // If the flag was cleared after adding, the object stays in the side list.
        if (obj.mNeedUpdate)
        {
            mUpdateObjs.Remove(obj);
        }
        if (obj.mNeedPostRender)
        {
            mPostRenderObjs.Remove(obj);
        }
    }

    public DisplayPixesObject find_object(uint param)
    {
        DisplayPixesObject obj = null;
        if (mObjsDic.TryGetValue(param, out obj))
        {
            return obj;
        }
        return null;
    }
}
