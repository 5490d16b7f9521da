/*
 * Packs downloaded icon textures into one 2048×2048 atlas texture split into fixed slots of mSize
 * pixels, and exposes them to the UI through a UIAtlas component added to the same GameObject.
 * Init must run first: it builds the slot packer, the shared blank texture and one of two
 * textures. That texture is a Texture2D filled by Graphics.CopyTexture when the device supports it
 * and the static switch is on, or otherwise a RenderTexture filled by a blit shader. SetSprite
 * answers cached names at once; otherwise it reserves a slot and requests the file, and
 * LoadIconTexDone writes the pixels, registers sprite data and calls back. Reference counts and
 * last-use times decide what ReleaseNoUseSprite frees.
 */
using UnityEngine;

public class DynamicIconAtlas : MonoBehaviour
{
	/// <summary>
	/// Shared by all atlases and built once by the first Init: an mSize square cleared to
	/// transparent, stamped over a slot when its icon is deleted.
	/// </summary>
	public static UnityEngine.Texture2D mEmtyTexture;

	/// <summary>
	/// Copy mode is used only when this is true and the device reports support, as
	/// CheckUseCopyTexture tests on every call.
	/// </summary>
	public static bool mUseCopyTexture = false;

	/// <summary>
	/// Seconds an unreferenced sprite must stay unused before ReleaseNoUseSprite deletes it.
	/// </summary>
	public static float mCacheTime = 600.0f;

	private bool mSupportCopyTexture;

	private UnityEngine.RenderTexture mRenderTexture;

	private UnityEngine.Texture2D mTexture;

	private @DynamicIconPacker mDynamicIconPacker;

	/// <summary>
	/// Loaded icons by name; an entry stays until DeleteSprite removes it.
	/// </summary>
	private System.Collections.Generic.Dictionary<string, DynamicIconSpriteData> mDynamicIconSpriteDataDic = new System.Collections.Generic.Dictionary<string, DynamicIconSpriteData>();

	/// <summary>
	/// Names whose download is still pending, mapped to their reserved slot, so repeated SetSprite
	/// calls for one name share a single slot.
	/// </summary>
	private System.Collections.Generic.Dictionary<string, IntegerRectangle> mDowningSpriteDic = new System.Collections.Generic.Dictionary<string, IntegerRectangle>();

	/// <summary>
	/// Pending request count per name; when it reaches zero, both in-flight entries for that name
	/// are dropped.
	/// </summary>
	private System.Collections.Generic.Dictionary<string, int> mDowningSpriteCountDic = new System.Collections.Generic.Dictionary<string, int>();

	/// <summary>
	/// Edge length of every slot in pixels; icons larger than this are cropped to it.
	/// </summary>
	private int mSize = 82;

	private int mTextueSize = 2048;

	private int mAtlasId;

	private UIAtlas mAtlas;

	private UnityEngine.Material mDrawRenderTextureMat;

	public UIAtlas mUIAtlas
	{
		get { return mAtlas; }
		private set { mAtlas = value; }
	}

	public void Init(int atlasId)
	{
		UnityEngine.Debug.Log("DynamicIconAtlas =" + atlasId);
		// Stored in each DynamicIconSpriteData so callbacks can find this atlas again through the
		// manager.
		mAtlasId = atlasId;
		mDynamicIconPacker = new @DynamicIconPacker(mTextueSize, mTextueSize, mSize);
		mDynamicIconSpriteDataDic = new System.Collections.Generic.Dictionary<string, DynamicIconSpriteData>();
		mDynamicIconPacker.packRectangles();
		CheckCopyTextureSupport();
		UnityEngine.Debug.Log("DynamicIconAtlas-->copyTextureSupport=" + mSupportCopyTexture);
		// Only the first atlas to initialise builds the blank texture; later atlases reuse it.
		if (mEmtyTexture == null)
		{
			mEmtyTexture = new UnityEngine.Texture2D(mSize, mSize, UnityEngine.TextureFormat.RGBA32, mipChain: false, linear: true);
			UnityEngine.Color32[] arr = new UnityEngine.Color32[mSize * mSize];
			for (int i = 0; i < arr.Length; i++)
			{
				arr[i] = UnityEngine.Color.clear;
			}
			mEmtyTexture.SetPixels32(0, 0, mSize, mSize, arr);
			mEmtyTexture.Apply(updateMipmaps: false);
		}

		// This test decides which texture exists. mMainTexture, AddTexture and RemoveTexture
		// repeat the same test, so mUseCopyTexture must not change after Init.
		if (CheckUseCopyTexture())
		{
			mTexture = new UnityEngine.Texture2D(mTextueSize, mTextueSize, UnityEngine.TextureFormat.RGBA32, mipChain: false, linear: true);
			mTexture.filterMode = UnityEngine.FilterMode.Bilinear;
			mTexture.name = string.Format("DynamicIconAtlas_{0}", atlasId);
			UnityEngine.Debug.Log("DynamicIconAtlas-->mTexture<--->graphicsFormat=" + mTexture.graphicsFormat + "<--->format=" + mTexture.format);
			// The UIAtlas is added once, with a new material whose main texture is the atlas
			// texture.
			if (mUIAtlas == null)
			{
				mUIAtlas = gameObject.AddComponent<UIAtlas>();
				UnityEngine.Material material = new UnityEngine.Material(UnityEngine.Shader.Find("Unlit/Transparent Colored"));
				material.name = mTexture.name;
				mUIAtlas.spriteMaterial = material;
				mUIAtlas.spriteMaterial.mainTexture = mTexture;
			}
		}
		else
		{
			mRenderTexture = new UnityEngine.RenderTexture(mTextueSize, mTextueSize, 0, UnityEngine.RenderTextureFormat.ARGB32);
			mRenderTexture.filterMode = UnityEngine.FilterMode.Bilinear;
			mRenderTexture.useMipMap = false;
			mRenderTexture.name = string.Format("DynamicIconAtlas_{0}", atlasId);
			UnityEngine.Debug.Log("DynamicIconAtlas-->mRenderTexture<--->graphicsFormat=" + mRenderTexture.graphicsFormat + "<--->format=" + mRenderTexture.format);
			if (mUIAtlas == null)
			{
				mUIAtlas = gameObject.AddComponent<UIAtlas>();
				UnityEngine.Material material =
					new UnityEngine.Material(UnityEngine.Shader.Find("Unlit/Transparent Colored"));
				material.name = mRenderTexture.name;
				mUIAtlas.spriteMaterial = material;
				mUIAtlas.spriteMaterial.mainTexture = mRenderTexture;
			}
		}
	}

	public UnityEngine.Texture mMainTexture
	{
		get
		{
			// Returns whichever texture the current mode selects, matching what Init created.
			if (CheckUseCopyTexture())
			{
				return mTexture;
			}
			else
			{
				return mRenderTexture;
			}
		}
	}

	private void CheckCopyTextureSupport()
	{
		UnityEngine.Rendering.CopyTextureSupport copyTextureSupport = UnityEngine.SystemInfo.copyTextureSupport;
		// Support is taken to exist when the enum's text contains "Basic"; otherwise the field
		// keeps its default of false.
		if (copyTextureSupport.ToString().Contains("Basic"))
		{
			mSupportCopyTexture = true;
		}
	}

	private bool CheckUseCopyTexture()
	{
		if (mSupportCopyTexture && mUseCopyTexture)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// 获取空闲空间个数
	/// </summary>
	/// <returns></returns>
	public int GetFreeCount()
	{
		return mDynamicIconPacker.mFreeCount;
	}

	/// <summary>
	/// 获取小图标数据
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public DynamicIconSpriteData GetSprite(string name)
	{
		if (mDynamicIconSpriteDataDic.ContainsKey(name))
		{
			return mDynamicIconSpriteDataDic[name];
		}

		return null;
	}

	public void AddReference(string name)
	{
		// Unknown names are ignored; these counts keep a sprite from being evicted.
		if (mDynamicIconSpriteDataDic.ContainsKey(name))
		{
			mDynamicIconSpriteDataDic[name].referenceCount++;
		}
	}

	public void RemoveReference(string name)
	{
		// No lower bound is kept; ReleaseNoUseSprite treats any count of zero or below as
		// unreferenced.
		if (mDynamicIconSpriteDataDic.ContainsKey(name))
		{
			mDynamicIconSpriteDataDic[name].referenceCount--;
		}
	}

	/// <summary>
	/// 设置icon贴图
	/// </summary>
	/// <param name="name">设置icon名字</param>
	/// <param name="uisprite">设置到哪个uisprite</param>
	/// <param name="callback">完成回调</param>
	public void SetSprite(string name, UISprite uisprite, System.Action<UISprite, DynamicIconSpriteData> callback)
	{
		// Cache hit: the last-use time is refreshed and the callback runs synchronously.
		if (mDynamicIconSpriteDataDic.ContainsKey(name))
		{
			mDynamicIconSpriteDataDic[name].mtime = Time.time;
			callback(uisprite, mDynamicIconSpriteDataDic[name]);
			return;
		}

		IntegerRectangle integerRectangle = null;
		// A download is already pending, so its slot is reused and one more request is issued.
		if (mDowningSpriteDic.ContainsKey(name))
		{
			integerRectangle = mDowningSpriteDic[name];
		}
		else
		{
			// With no free slot, idle sprites are evicted first. If there is still no room,
			// integerRectangle stays null, nothing loads and the callback is not invoked.
			if (mDynamicIconPacker.mFreeCount <= 0)
			{
				Debug.LogError("尝试先回收没有引用的资源");
				ReleaseNoUseSprite();
				if (mDynamicIconPacker.mFreeCount > 0)
				{
					integerRectangle = mDynamicIconPacker.getFreeRectangles();
					// The count starts at 0 here and is raised to 1 below.
					mDowningSpriteCountDic[name] = 0;
				}
			}
			else
			{
				integerRectangle = mDynamicIconPacker.getFreeRectangles();
				mDowningSpriteCountDic[name] = 0;
			}
		}

		if (integerRectangle != null)
		{
			mDowningSpriteDic[name] = integerRectangle;
			mDowningSpriteCountDic[name]++;
			DownDynamicIconSprite data = new DownDynamicIconSprite();
			data.spriteName = name;
			data.callback = callback;
			data.mIntegerRectangle = integerRectangle;
			data.uiSprite = uisprite;
			// The request carries the slot, sprite and callback so that LoadIconTexDone can finish
			// the work.
			Global.netload.LoadIconTexture(
				AssetsManager.data_GoodIconPath + name, LoadIconTexDone, data);
		}
		else
		{
			Debug.LogError("需要新建一个atlas");
		}
	}

	private void LoadIconTexDone(object retValue, object param)
	{
		// Runs once per request, so a name requested twice while pending is handled twice.
		DownDynamicIconSprite loadData = param as DownDynamicIconSprite;
		int downStateCount = 0;
		if (mDowningSpriteCountDic.ContainsKey(loadData.spriteName))
		{
			mDowningSpriteCountDic[loadData.spriteName]--;
			downStateCount = mDowningSpriteCountDic[loadData.spriteName];
		}
		// Example: two SetSprite calls for "a" raise its count to 2. The first completion lowers
		// it to 1 and keeps the slot entry; the second lowers it to 0 and removes both entries.
		if (downStateCount <= 0)
		{
			if (mDowningSpriteDic.ContainsKey(loadData.spriteName))
			{
				mDowningSpriteDic.Remove(loadData.spriteName);
			}
			if (mDowningSpriteCountDic.ContainsKey(loadData.spriteName))
			{
				mDowningSpriteCountDic.Remove(loadData.spriteName);
			}
		}
		// Load failure. If the name is not loaded, only the last pending request returns the slot
		// to the packer. The callback gets data with areaId -1, which SetSpriteCallback treats as
		// taking no reference.
		if (retValue == null)
		{
			DynamicIconSpriteData data1 = null;
			if (!mDynamicIconSpriteDataDic.ContainsKey(loadData.spriteName))
			{
				if (downStateCount <= 0)
				{
					mDynamicIconPacker.recycleRectangles(loadData.mIntegerRectangle);
				}
				data1 = new DynamicIconSpriteData();
				data1.areaId = -1;
				data1.mDynamicAtlasID = mAtlasId;
				data1.spriteName = loadData.spriteName;
			}
			else
			{
				mDynamicIconSpriteDataDic[loadData.spriteName].mtime = UnityEngine.Time.time;
				data1 = mDynamicIconSpriteDataDic[loadData.spriteName];
			}

			if (loadData.callback != null)
			{
				loadData.callback(loadData.uiSprite, data1);
			}
			return;
		}

		DynamicIconSpriteData data = null;
		// Only the first successful completion writes pixels; later ones for the same name just
		// refresh its time.
		if (!mDynamicIconSpriteDataDic.ContainsKey(loadData.spriteName))
		{
			Texture2D tex = (Texture2D)retValue;
			data = new DynamicIconSpriteData();
			data.mDynamicAtlasID = mAtlasId;
			data.areaId = loadData.mIntegerRectangle.id;
			data.spriteName = loadData.spriteName;
			data.mTexX = loadData.mIntegerRectangle.x;
			data.mTexY = loadData.mIntegerRectangle.y;
			int texWidth = tex.width;
			int texHeight = tex.height;
			bool isFull = false;
			// Cropping keeps the bottom-left part of the source: a 100×60 icon becomes 82×60.
			if (mSize < tex.width)
			{
				texWidth = mSize;
				isFull = true;
			}
			if (mSize < tex.height)
			{
				texHeight = mSize;
				isFull = true;
			}
			data.mTexWidth = texWidth;
			data.mTexHeight = texHeight;
			RectInt rect = new RectInt(loadData.mIntegerRectangle.x, loadData.mIntegerRectangle.y,
				texWidth, texHeight);
			AddTexture(rect, tex);
			data.mtime = Time.time;
			mDynamicIconSpriteDataDic[loadData.spriteName] = data;
			UISpriteData uISpriteData = new UISpriteData();
			uISpriteData.name = loadData.spriteName;
			uISpriteData.x = loadData.mIntegerRectangle.x;
			// The UI sprite rectangle is flipped vertically from the texture write position: slot
			// y 0 with height 82 gives 2048 − 0 − 82 = 1966.
			uISpriteData.y = mTextueSize - loadData.mIntegerRectangle.y - texHeight;
			uISpriteData.width = texWidth;
			uISpriteData.height = texHeight;
			mUIAtlas.spriteList.Add(uISpriteData);
			mUIAtlas.MarkSpriteListAsChanged();
		}
		else
		{
			mDynamicIconSpriteDataDic[loadData.spriteName].mtime = Time.time;
			data = mDynamicIconSpriteDataDic[loadData.spriteName];
		}

		if (loadData.callback != null)
		{
			loadData.callback(loadData.uiSprite, data);
		}
	}

	/// <summary>
	/// 获取已经存在的图标数据
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public DynamicIconSpriteData getDynamicIconSpriteData(string name)
	{
		if (mDynamicIconSpriteDataDic.ContainsKey(name))
		{
			return mDynamicIconSpriteDataDic[name];
		}

		return null;
	}

	public void ReleaseNoUseSprite()
	{
		// Keys are collected first because removing from the dictionary inside the foreach would
		// throw.
		System.Collections.Generic.List<string> lst = new System.Collections.Generic.List<string>();
		foreach(System.Collections.Generic.KeyValuePair<string, DynamicIconSpriteData> item in mDynamicIconSpriteDataDic)
		{
			float d = Time.time - item.Value.mtime;
			// Example with mCacheTime 600: an unreferenced sprite last used at 100 s is evicted at
			// 750 s, since 650 > 600.
			if (item.Value.referenceCount <= 0 && d > mCacheTime)
			{
				lst.Add(item.Key);
			}
		}
		for (int i = 0; i < lst.Count; i++)
		{
			DeleteSprite(lst[i]);
		}
	}

	public void DeleteSprite(string name)
	{
		if (mDynamicIconSpriteDataDic.ContainsKey(name))
		{
			Debug.LogError("DeleteSprite-->" + name);
			// The slot is looked up by its stored areaId. The slot is cleared, the sprite is
			// removed from the UI list, and the slot goes back to the packer last.
			IntegerRectangle rect=mDynamicIconPacker.getRectangles(mDynamicIconSpriteDataDic[name].areaId);
			RectInt rectInt = new RectInt(rect.x, rect.y, rect.width, rect.height);
			RemoveTexture(rectInt);
			mDynamicIconSpriteDataDic.Remove(name);
			mUIAtlas.spriteList.RemoveAll(s => s.name == name);
			mUIAtlas.MarkSpriteListAsChanged();
			mDynamicIconPacker.recycleRectangles(rect);
		}
	}

	private void AddTexture(RectInt rect, Texture2D srcTex)
	{
		if (CheckUseCopyTexture())
		{
			// Copies rect.width × rect.height pixels from the source's bottom-left corner into the
			// slot.
			Graphics.CopyTexture(srcTex, 0, 0, 0, 0, rect.width, rect.height, mTexture, 0, 0, rect.x, rect.y);
		}
		else
		{
			DrawRenderTexture(srcTex, mRenderTexture, rect);
		}
	}

	private void RemoveTexture(RectInt rect)
	{
		if (CheckUseCopyTexture())
		{
			// The blank covers a full mSize square, which clears the whole slot even when the icon
			// was cropped or smaller.
			Graphics.CopyTexture(mEmtyTexture, 0, 0, 0, 0, mEmtyTexture.width, mEmtyTexture.height,
				mTexture, 0, 0, rect.x, rect.y);
		}
		else
		{
			DrawRenderTexture(mEmtyTexture, mRenderTexture, rect);
		}
	}

	public void DrawRenderTexture(Texture source, RenderTexture target, RectInt position)
	{
		// Returns silently on null textures or a missing shader, which leaves the target
		// unchanged.
		if (source == null || target == null)
		{
			return;
		}

		if (mDrawRenderTextureMat == null)
		{
			Shader shader = Shader.Find("Hidden/RuntimeTextureAtlas/DrawTexture");
			if (shader == null)
			{
				return;
			}

			mDrawRenderTextureMat = new Material(shader);
		}

		// Pixel rectangle to clip space −1..1. With target width 2048, x 82 and width 82: left =
		// 82·2/2048 − 1 ≈ −0.92 and right ≈ −0.84.
		float left = position.x * 2f / target.width - 1f;
		float right = (position.x + position.width) * 2f / target.width - 1f;
		float bottom = position.y * 2f / target.height - 1f;
		float top = (position.y + position.height) * 2f / target.height - 1f;

		// A vertex x or y in 0..1 maps to left..right or bottom..top. m23 sets the depth, and
		// GetGPUProjectionMatrix with true adjusts the result for drawing into a render texture on
		// the current platform.
		Matrix4x4 mvp = new Matrix4x4();
		mvp.m00 = right - left;
		mvp.m03 = left;
		mvp.m11 = top - bottom;
		mvp.m13 = bottom;
		mvp.m23 = -1f;
		mvp.m33 = 1f;

		mDrawRenderTextureMat.SetMatrix(Shader.PropertyToID("_ImageMVP"), GL.GetGPUProjectionMatrix(mvp, true));

		// The blit runs the material's shader with _ImageMVP set, so where the source lands
		// depends on that shader's use of the matrix.
		Graphics.Blit(source, target, mDrawRenderTextureMat);
	}

	private void OnApplicationQuit()
	{
	}
}
