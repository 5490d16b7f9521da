/*
 * Animates the selection highlight by changing the sprite name every 0.2 seconds while an atlas is
 * set.
 */
using UnityEngine;
using XLua;

//选中item的光效控制,UIMessageReceive中的Res_SelectedEffect对应的图集，放在全局
[Hotfix]
public class SelectItemEffect : MonoBehaviour
{
    public UISprite SelectedEffect;
    float mTime =0f;
    int SelectedState=1;


    // Use this for initialization
    void Awake()
    {
        // The atlas comes from the global UI receiver; if it is null, Update does nothing.
        SelectedEffect.atlas=Global.uiMsgReceive.SelectedEffect;
    }
    // Update is called once per frame
    void Update()
    {
        if (SelectedEffect.atlas !=null)
        {
            mTime+=Time.deltaTime;
            if (mTime>=0.2f)
            {
                mTime=0;
                // The state runs 1, 2, 3, 4 and then wraps to 1, giving sprite names "0001" to
                // "0004".
                SelectedState++;
                if (SelectedState>4)
                {
                    SelectedState=1;
                }
                SelectedEffect.spriteName="000"+SelectedState.ToString();
            }
        }
    }
}
