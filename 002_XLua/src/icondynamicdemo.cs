/*
 * DynamicIconPacker cuts a fixed-size atlas into a grid of equal cells, each the icon side plus
 * padding, and hands cells out in FIFO order from a free queue, with recycled cells going to the
 * back. packRectangles must run once before getFreeRectangles can return anything, and a second
 * call throws on duplicate dictionary keys. icondynamicdemo is a key-driven test behaviour: it
 * points the Loader at a server, creates a DynamicIconAtlas and requests sprites by numeric names,
 * showing the atlas texture on a UITexture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
/// 图标动态合图封装类
/// </summary>
public class DynamicIconPacker
{
	private int mWidth = 0;
	private int mHeight = 0;
	private int mIconWidth = 0;
	private int mIconHeight = 0;
	private int mPadding = 0;
	
	// 最大列数
	private int mMaxWidthCount = 0;
	
	// 最大行数
	private int mMaxHeightCount = 0;
	
	// 最大图标个数
	private int mMaxIconCount = 0;

	/// <summary>
	/// 合图空余可插入区域
	/// </summary>
	Queue<IntegerRectangle> mFreeAreas = new Queue<IntegerRectangle>();
	
	/// <summary>
	/// 合图中已插入图标矩形数据
	/// </summary>
	Dictionary<int, IntegerRectangle> mInsertedRectanglesDic = new Dictionary<int, IntegerRectangle>();

	public int mFreeCount
	{
		get { return mFreeAreas.Count; }
	}

	/// <summary>
	/// 构造分配器
	/// </summary>
	/// <param name="width">合图宽度</param>
	/// <param name="height">合图高度</param>
	/// <param name="iconSize">图标边长</param>
	/// <param name="padding">图标间隔边距</param>
	public DynamicIconPacker(int width = 1024, int height = 1024, int iconSize = 80, int padding = 0)
	{
		mWidth = width;
		mHeight = height;
		// With the defaults (1024, 1024, 80, 0), the cell is 80, which gives 12 columns, 12 rows
		// and 144 cells, and the last 64 pixels on each axis stay unused.
		mIconWidth = iconSize + padding;
		mIconHeight = iconSize + padding;
		mPadding = padding;

		mMaxWidthCount = mWidth / mIconWidth;
		mMaxHeightCount = mHeight / mIconHeight;
		mMaxIconCount = mMaxWidthCount * mMaxHeightCount;
	}

	/// <summary>
	/// 初始化合图平铺区域
	/// </summary>
	public void packRectangles()
	{
		for (int width = 0; width < mMaxWidthCount; width++)
		{
			for (int height = 0; height < mMaxHeightCount; height++)
			{
				IntegerRectangle item = new IntegerRectangle(width * mIconWidth, height * mIconHeight, mIconWidth, mIconHeight);
				// Ids are column-major, so with 12 rows the cell in column 1, row 0 gets id 12 and
				// x = 80.
				var id = height + width * mMaxHeightCount;
				item.id = id;
				mFreeAreas.Enqueue(item);
				// The dictionary holds every cell, free or in use, so getRectangles finds any
				// created id and returns null for others.
				mInsertedRectanglesDic.Add(id, item);
			}
		}
		Debug.Log("packRectangles-->" + mFreeAreas.Count);
	}

	/// <summary>
	/// 获取合图矩形区域
	/// </summary>
	/// <param name="id"></param>
	/// <returns></returns>
	public IntegerRectangle getRectangles(int id)
	{
		if (mInsertedRectanglesDic.ContainsKey(id))
		{
			return mInsertedRectanglesDic[id];
		}
		return null;
	}

	/// <summary>
	/// 获取当前合图空余可插入区域
	/// </summary>
	/// <returns></returns>
	public IntegerRectangle getFreeRectangles()
	{
		if (mFreeAreas.Count > 0)
			return mFreeAreas.Dequeue();
		return null;
	}

	/// <summary>
	/// 回收区域
	/// </summary>
	/// <param name="item"></param>
	public void recycleRectangles(IntegerRectangle item)
	{
		// There is no check that the cell is already free, so recycling it twice lets
		// getFreeRectangles return it twice.
		mFreeAreas.Enqueue(item);
	}
}

public class icondynamicdemo : MonoBehaviour
{
	public UITexture uidddd;
	public int maxcount = 10000;
	public int indexc;
	private DynamicIconAtlas mDynamicIconAtlas;
	public UISprite uISprite;
	private int dddddd = 1440;
	private List<string> ldddna = new List<string>();

	void Start()
	{
		config.assetsURL2 = config.assetsURL = "http://203.0.113.10:8094/clientdownload/v1/win/";
		// The server path is built the same way as in GameConfigManager.SetServerPath, with the
		// PLATFORM_SERVER_PATH suffix added to both URLs.
		Loader.Instance.SetServerPath(config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH, config.assetsURL2 + GameConfigManager.PLATFORM_SERVER_PATH);
		var gameObject = new GameObject("DynamicIconAtlas");
		mDynamicIconAtlas = gameObject.AddComponent<DynamicIconAtlas>();
		mDynamicIconAtlas.Init(222222);
		GarteRel.NetLoadData.dynamicTest = true;
	}

	void Update()
	{
		if (Input.GetKeyUp(KeyCode.A))
		{
			mDynamicIconAtlas.SetSprite("1440", uISprite, callddd);
			uidddd.mainTexture = mDynamicIconAtlas.mMainTexture;
		}
		if (Input.GetKeyUp(KeyCode.S))
		{
			// This removes the oldest name that callddd recorded, and throws if the list is empty.
			mDynamicIconAtlas.DeleteSprite(ldddna[0]);
			ldddna.Remove(ldddna[0]);
		}
		if (Input.GetKeyUp(KeyCode.Q))
		{
			uidddd.mainTexture = mDynamicIconAtlas.mMainTexture;
			for (int i = 0; i < 10; i++)
			{
				mDynamicIconAtlas.SetSprite("kapai4", uISprite, calldddeeee);
				mDynamicIconAtlas.SetSprite("1440", uISprite, calldddeeee);
			}
		}
		if (Input.GetKeyUp(KeyCode.W))
		{
			StartCoroutine(dddd());
		}
		if (Input.GetKeyUp(KeyCode.E))
		{
			dddddd++;
			DynamicIconAtlasManager._instance.SetSprite(dddddd.ToString(), uISprite);
		}
	}

	IEnumerator dddd()
	{
		// Requests 2000 successive names, one every 0.2 s, and the first time the display has no
		// texture it takes the texture of atlas index 1 from the manager.
		for (int i = 0; i < 2000; i++)
		{
			dddddd++;
			DynamicIconAtlasManager._instance.SetSprite(dddddd.ToString(), uISprite);
			if (uidddd.mainTexture == null)
			{
				uidddd.mainTexture = DynamicIconAtlasManager._instance.GetDynamicIconAtlas()[1].mMainTexture;
			}
			yield return new WaitForSeconds(0.2f);
		}
	}

	void calldddeeee(UISprite uisprite, DynamicIconSpriteData da)
	{
		Debug.Log(da.spriteName);
	}

	void callddd(UISprite uisprite, DynamicIconSpriteData da)
	{
		// Only placements with a non-negative area id are counted and recorded, and after maxcount
		// of them the chain stops.
		if (da.areaId >= 0)
		{
			ldddna.Add(da.spriteName);
			indexc++;
			if (indexc >= maxcount)
			{
				return;
			}
		}
		Debug.Log(da.spriteName);
		// Names must be integers: "1440" leads to a request for "1441", and a non-numeric name
		// throws here.
		int next = int.Parse(da.spriteName);
		next++;
		mDynamicIconAtlas.SetSprite(next.ToString(), uisprite, callddd);
	}
}
