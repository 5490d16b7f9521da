/*
 * Plain data holder describing how a character model is set up for UI display: part and ring IDs,
 * job, gender, scale, position, collider and rotation vectors, layers and a load callback. Most ID
 * fields start at -2 rather than 0, while systemUId, cloakId, job and gender start at 0.
 */
using System;
using UnityEngine;

public class PlayerSculptParam
{
    public int systemUId;
    public int instanceID = -2;
    public int clothID = -2;
    public int lWeaponID = -2;
    public int wingID = -2;
    public int mountID = -2;
    public int magicCircleID = -2;
    public int footprintID = -2;
    public int haloID = -2;
    public int cloakId;
    public int job;
    public int gender;
    public float scale = 1;

    public Vector3 pos = new Vector3(0, 0, 450);
    public Vector3 boxColliderSize = new Vector3(300, 400, 1);
    public Vector3 boxColliderPos = new Vector3(0, 200, -20);
    public Vector3 modelRotate = new Vector3(0, 180, 0);
    public UISprite centerSprite;
    public int defaultAni;
    public int createAniPre;

    public int objlayer = 1;
    public int objHunHuanLayer = -999;//魂环辉光刺客特效层

    public bool controlShowByRenderQ;

    public Action<int> modelLoadAction;
    public int sourceLoderType = 0;//资源加载类型 0：加载ld图片，1：加载hd图片

    public int hardenSuitEffectId = 0;
    public int hunHuanId = -2;
    public int lingHuanId = -2;
    public int hunGuId = -2;
    public int RaiseDragon=-2;

}
