using XLua;

namespace GarteRel
{
	public class StaticData
	{
		/// <summary>
		/// Its integer value is passed as the loader type in NetLoaderMaster.Load, so reordering
		/// members changes the values sent.
		/// </summary>
		public enum SourceLoderType
		{
			NEW,
			LOCALSTREAM,
			STREAM,
			ASSET,   //StreamAssets目录文件名ab包
			AFLOCALASSET,	
			AFASSET,
			MAP,
			TEXT,
            BIGTEXTURE,
            SAMLLTEXTURE,//大小纹理，用于非服务器资源的加载
			NETSOURCE,
			POOL,
            ATLAS,
            EFECT,
			MP3,
			// The load queues callers name besides; nothing gives their numbers, so they follow
			// in the order they are first met in.
			DEPENDENCY,
			ASSETEXTERNAL,
			MapAsset,
			NETWORKDATA,
			MP3DATA,
			OTHERS,

		}

		public delegate void loaderOK();
	}

	/// <summary>
	/// Bundles a load callback with its data for one load request.
	/// </summary>
	public class NetloadParam
	{
		public AllaNor.LoadCallback loadcb;
		public UnpackAssetsData unpackAssetsData;
		public System.Object param;
		public bool isSave;
		public string manageTag;
	}
}
