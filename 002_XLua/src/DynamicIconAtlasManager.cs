/*
 * Lazily created singleton that owns every DynamicIconAtlas as a child object and picks which
 * atlas receives each requested icon. SetSprite takes, in order: an atlas already holding the
 * name, the atlas with the most free slots, the best atlas after evicting idle sprites from all of
 * them, or a brand-new atlas. The chosen atlas reports back through SetSpriteCallback, which moves
 * the UISprite's single reference from its old icon to the new one and points the sprite at that
 * atlas's UIAtlas.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using ObnoRio;

public class DynamicIconAtlasManager : MonoBehaviour
{
	int mAtlasId;

	/// <summary>
	/// 存放所有的atlasId
	/// </summary>
	List<int> mDynamicIconAtlasIdList;

	/// <summary>
	/// 存放所有的atlas名字对应的图集
	/// </summary>
	Dictionary<int, DynamicIconAtlas> mDynamicIconAtlasList;

	private static DynamicIconAtlasManager instance;

	public static DynamicIconAtlasManager _instance
	{
		get
		{
			// The first access creates a GameObject named after the class and attaches the
			// singleton to it.
			if (instance == null)
			{
				LoggerHelper.Debug("DynamicIconAtlasManager Instance");
				GameObject go =new GameObject("DynamicIconAtlasManager");
				instance =go.AddComponent<DynamicIconAtlasManager>();
			}

			return instance;
		}
	}

	public DynamicIconAtlasManager()
	{
		mDynamicIconAtlasIdList = new List<int>();
		mDynamicIconAtlasList = new Dictionary<int, DynamicIconAtlas>();
	}

	/// <summary>
	/// 获取动态加载的图集列表
	/// </summary>
	/// <returns></returns>
	public Dictionary<int, DynamicIconAtlas> GetDynamicIconAtlas()
	{
		return mDynamicIconAtlasList;
	}

	/// <summary>
	/// 设置贴图
	/// </summary>
	/// <param name="name"></param>
	/// <param name="uisprite"></param>
	public void SetSprite(string name, UISprite uisprite)
	{
		//查找哪个atlas里面含有这个
		int atlasId = 0;
		// This stays 0 when no atlas has a free slot or none exist yet, so the first request ever
		// creates atlas 1.
		int maxRemainRectangles = 0;
		//全局查找现成的小图标
		for (int i = 0; i < mDynamicIconAtlasIdList.Count; i++)
		{
			int id = mDynamicIconAtlasIdList[i];
			if (mDynamicIconAtlasList[id].GetSprite(name) != null)
			{
				mDynamicIconAtlasList[id].SetSprite(name, uisprite, SetSpriteCallback);
				return;
			}

			int remainCount = mDynamicIconAtlasList[id].GetFreeCount();
			// Because the comparison is strict, ties keep the earliest atlas in the list.
			if (remainCount > maxRemainRectangles)
			{
				maxRemainRectangles = remainCount;
				atlasId = id;
			}
		}

		//全局没查找到小图标
		//先去查找剩余空间足够大的小图集放进去
		if (maxRemainRectangles > 0)
		{
			mDynamicIconAtlasList[atlasId].SetSprite(name, uisprite, SetSpriteCallback);
		}
		else
		{
			//如果全局没找到，则尝试清理无用的小图标再查找
			for (int i = 0; i < mDynamicIconAtlasIdList.Count; i++)
			{
				int id = mDynamicIconAtlasIdList[i];
				// Eviction runs on every atlas, not just until one has room.
				mDynamicIconAtlasList[id].ReleaseNoUseSprite();
				int remainCount = mDynamicIconAtlasList[id].GetFreeCount();
				if (remainCount > maxRemainRectangles)
				{
					maxRemainRectangles = remainCount;
					atlasId = id;
				}
			}

			//如果找了高度的位置放
			if (maxRemainRectangles > 0)
			{
				mDynamicIconAtlasList[atlasId].SetSprite(name, uisprite, SetSpriteCallback);
			}
			else
			{
				//如果还没找到，则放进新图集放进去
				atlasId = NewDynamicIconAtlas();
				mDynamicIconAtlasList[atlasId].SetSprite(name, uisprite, SetSpriteCallback);
			}
		}
	}

	public int NewDynamicIconAtlas()
	{
		// Ids start at 1 and only increase; each atlas is parented under this manager.
		mAtlasId++;
		GameObject go=new GameObject("DynamicIconAtlas_" + mAtlasId);
		go.transform.parent = this.transform;
		DynamicIconAtlas atlas = go.AddComponent<DynamicIconAtlas>();
		atlas.Init(mAtlasId);
		mDynamicIconAtlasIdList.Add(mAtlasId);
		mDynamicIconAtlasList.Add(mAtlasId, atlas);
		return mAtlasId;
	}

	/// <summary>
	/// 设置icon贴图完成回调
	/// </summary>
	/// <param name="uisprite"></param>
	/// <param name="data"></param>
	private void SetSpriteCallback(UISprite uisprite, DynamicIconSpriteData data)
	{
		// Callbacks can arrive late, so the sprite is retargeted only when its name differs or it
		// holds no reference (mDynamicCount 0 with the same name means its reference was already
		// released).
		if (uisprite != null)
		{
			//判断最终uisprite是否与data里面一直，如果不一致则取消上一条设置，设置这条的精灵
			//包含不同情况，uisprite.mDynamicCount == 0表示已经被替换，但是原图集数据还保留，这时候spriteName相同
			if (data.spriteName != uisprite.spriteName || uisprite.mDynamicCount <= 0)
			{
				//删除原图集的引用
				RemoveSprite(uisprite);
				//设置新图集的索引表
				if (data.areaId >= 0)
				{
					// Failed loads have areaId −1 and take no reference, leaving mDynamicCount at
					// 0.
					uisprite.mDynamicAtlasID = data.mDynamicAtlasID;
					uisprite.mDynamicCount = 1;
					data.referenceCount++;
				}

				if (mDynamicIconAtlasList.ContainsKey(data.mDynamicAtlasID))
				{
					DynamicIconAtlas atlas = mDynamicIconAtlasList[data.mDynamicAtlasID];
					if (uisprite.atlas != atlas.mUIAtlas)
					{
						uisprite.atlas = atlas.mUIAtlas;
					}
				}
				else
				{
					Debug.LogError("DynamicIconAtlas------>>" + uisprite.mDynamicAtlasID + "---->" + uisprite.spriteName + "----" + "->" + uisprite.atlas + "----" + "->" + data.areaId);
				}

				uisprite.spriteName = data.spriteName;
			}
		}
	}

	/// <summary>
	/// 移除动态icon引用
	/// </summary>
	/// <param name="uisprite"></param>
	private void RemoveSprite(UISprite uisprite)
	{
		// mDynamicCount works as a 0/1 flag; zeroing it before decrementing keeps a repeated call
		// from releasing the reference twice.
		if (uisprite != null && uisprite.mDynamicCount > 0)
		{
			uisprite.mDynamicCount = 0;
			if (mDynamicIconAtlasList.ContainsKey(uisprite.mDynamicAtlasID))
			{
				mDynamicIconAtlasList[uisprite.mDynamicAtlasID].RemoveReference(uisprite.spriteName);
			}
			else
			{
				Debug.LogWarning("error RemoveSprite--->>>" + uisprite.mDynamicAtlasID);
			}
		}
	}

	public void RemoveSpriteRef(UISprite uisprite)
	{
		if (gameObject != null)
			RemoveSprite(uisprite);
	}
}
