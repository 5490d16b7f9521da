using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary> 次世代贴图UV数据</summary>
[Serializable]
public class Map3dHDTextureData
{
    public int mTextureGUID;                //GUID
    public Texture mMainTexture;            //贴图
    public List<Map3dMaterialData> mMap3dMatData;    //材质数据集合

    /// <summary>
    /// The list is created here so an instance built in code can take entries at once without a
    /// null check.
    /// </summary>
    public Map3dHDTextureData()
    {
        mMap3dMatData = new List<Map3dMaterialData>();
    }
}

/// <summary>
/// 次世代材质数据
/// </summary>
[Serializable]
public class Map3dMaterialData
{
    public int mMaterialGUID;       //材质GUID(Renderer.lightMapIndex)
    public string mMaterialName;    //材质名称 Renderer.material.name
    public string mShaderProName;    //ShaderPros名
}

/// <summary>
/// 存储需要修改材质和预制 贴花，建筑，范围效果等
/// </summary>
[Serializable]
public class Map3dHDMaterialData
{
    /// <summary>
    /// The field name carries over from Map3dMaterialData and pairs each marked material with its
    /// shader property names.
    /// </summary>
    public int			mMaterialGUID;       //材质GUID(Renderer.lightMapIndex)
    public Material		mMainMateria;        //标记材质
    public string[]		mShaderProNames;     //ShaderPros名
}
