/*
 * Shows up to four gem sockets for one equipment position, each with an icon texture and a quality
 * glow sprite. Start gives the glows their atlas and hides them; for the local player it then
 * fills the sockets at once. For another player nothing loads until SetTargetID supplies the
 * target and reruns Init. Init fetches the gem list and asks EquipUtil.GetDesp for each gem's
 * definition, passing that socket's texture and sprite in a GetDespParam. OnGetDesp then loads the
 * icon and picks the glow from the item's quality.
 */
using UnityEngine;
using InterMsg;

/// <summary> 装备宝石栏 </summary>
public class EquipGemBar : MonoBehaviour {

    /// <summary>
    /// Carries the two widgets of one socket through the GetDesp callback, so the callback knows
    /// which socket to fill.
    /// </summary>
    private class GetDespParam
    {
        public UITexture texture;
        public UISprite spriteEffect;
        public GetDespParam(UITexture texture, UISprite spriteEffect)
        {
            this.texture = texture;
            this.spriteEffect = spriteEffect;
        }
    }

    public int position = 0; // 宝石位置

    public bool isOtherPlayer = false;

    public UITexture texture1;
    public UITexture texture2;
    public UITexture texture3;
    public UITexture texture4;
    public UISprite spriteEffect1;
    public UISprite spriteEffect2;
    public UISprite spriteEffect3;
    public UISprite spriteEffect4;

    /// <summary>
    /// -10 marks the local player: while it holds, Init uses the single-argument lookup, and any
    /// other value is passed on as the target.
    /// </summary>
    private int targetID = -10;
    public void SetTargetID(int targetID)
    {
        this.targetID = targetID;
        // Init reuses the stored position field, so changing the target refreshes the same
        // equipment slot.
        Init(position);
    }

    void Start()
    {
        // The atlas has to be in place before SetItemEffect assigns sprite names from it.
        spriteEffect1.atlas = Global.uiMsgReceive.Res_ItemEffect;
        spriteEffect2.atlas = Global.uiMsgReceive.Res_ItemEffect;
        spriteEffect3.atlas = Global.uiMsgReceive.Res_ItemEffect;
        spriteEffect4.atlas = Global.uiMsgReceive.Res_ItemEffect;

        ClearData();

        if (!isOtherPlayer)
        {
            Init(position);
        }
    }

    private void ClearData()
    {
        GameObjectExpand.AFHide(spriteEffect1.gameObject);
        GameObjectExpand.AFHide(spriteEffect2.gameObject);
        GameObjectExpand.AFHide(spriteEffect3.gameObject);
        GameObjectExpand.AFHide(spriteEffect4.gameObject);
    }

    public void Init(int position)
    {
        EquipGemInfo gemInfo;
        if (targetID == -10)
        {
            gemInfo = EquipUtil.GetEquipGemInfo(position);
        }
        else
        {
            gemInfo = EquipUtil.GetEquipGemInfo(position, targetID);
        }
        // Both arrays index sockets 0 to 3, and the loop stops at whichever is shorter, the gem
        // list or four slots. With six gems only the first four are shown; with two gems, sockets
        // 3 and 4 are left as they were.
        UITexture[] textures = { texture1, texture2, texture3, texture4 };
        UISprite[] spriteEffects = { spriteEffect1, spriteEffect2, spriteEffect3, spriteEffect4 };
        // An empty socket (gem id 0) gets no callback, so its icon and glow stay as they are.
        for (int i = 0; i < gemInfo.mGemItemIdList.Count && i < textures.Length; i++)
        {
            EquipUtil.GetDesp(gemInfo.mGemItemIdList[i], OnGetDesp, new GetDespParam(textures[i], spriteEffects[i]));
        }
    }

    private void OnGetDesp(InterItemDef itemDef, object param)
    {
        if (param != null)
        {
            GetDespParam despParam = (GetDespParam)param;
            if (despParam != null)
            {
                // Looks up the item in the shared description table by its id to get the icon. If
                // the client is missing or the id is absent, the socket is left untouched.
                if (Global.mInterClient != null
                    && InterClient.mItemDesp2.ContainsKey(itemDef._DB._item_id))
                {
                    int iconId = InterClient.mItemDesp2[itemDef._DB._item_id]._DB._icon_id;
                    // The path is the goods icon folder followed by the icon number; for example,
                    // icon 1203 gives data_GoodIconPath + "1203".
                    string texturePath = AssetsManager.data_GoodIconPath + iconId;
                    if (despParam.texture != null)
                    {
                        UITextureParam textureParam = new UITextureParam(despParam.texture.gameObject);
                        textureParam.texturePath = texturePath;
                        textureParam.texture = despParam.texture;
                        textureParam.isMakePixelPerfect = true;
                        UITextureManager.Instance.LoadTexture(textureParam);
                    }
                    if (despParam.spriteEffect != null)
                    {
                        UISprite spriteEffect = despParam.spriteEffect;
                        if (itemDef != null)
                        {
                            SetItemEffect(spriteEffect, itemDef._DB._quality);
                        }
                    }
                }
            }
        }
    }

    private void SetItemEffect(UISprite sprite, int quality)
    {
        string spriteName = GetEffect(quality);
        sprite.spriteName = spriteName;
        // The glow shows only when a name was chosen. Quality 3 gives Yellow3 and an active
        // sprite, while quality 0 or 6 falls to the default case, gives no name and hides the
        // sprite.
        sprite.gameObject.SetActive(!string.IsNullOrEmpty(spriteName));
    }

    private string GetEffect(int quality)
    {
        string effect = string.Empty;
        switch (quality)
        {
            case 1:
                effect = "Blue3";
                break;
            case 2:
                effect = "Purple3";
                break;
            case 3:
                effect = "Yellow3";
                break;
            case 4:
                effect = "Orange3";
                break;
            case 5:
                effect = "Red3";
                break;
            default:
                break;
        }
        return effect;
    }
}
