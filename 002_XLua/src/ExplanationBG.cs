/*
 * Lays out an NGUI tooltip frame and its item icon. ScaleHander puts a texture on the icon through
 * a new material when one is given, then calls Init. Init sizes the background and mask clip from
 * width and height, and places the corner, top, close-button and icon pieces relative to BgSprite.
 * Update shows a spinning loading sprite over the icon until the icon has both a material and a
 * texture. posHander shifts the panels back inside the limits set by RightAnchor and DownAnchor.
 */
using UnityEngine;

/// <summary>
/// 注释背景图
/// </summary>
public class ExplanationBG : MonoBehaviour
{
    public UILabel Label;

    //注释框——宽
    public int width ;
    //注释框——高
    public int height ;

    //背景 注释框
    public UISprite BgSprite;

    //注释框上方图
    public UISprite LTSprite;
    public UISprite RTSprite;
    public UISprite TSprite;
    public UISprite mBG;

    //UIRoot下方位置
    public Transform DownAnchor;
    //UIRoot右方位置
    public Transform RightAnchor;

    //注释框父物体
    public GameObject DatePanel;

    //Date Panel的父物体
    public GameObject Panel;
    public GameObject mPanelObj;

    //是否Position优化
    public bool isPosHander =true;

    public UIPanel MaskPanel;

	public GameObject littlePanel;

	public GameObject OutButton;
	//物品图标
	public UITexture ItemIcon;
	//加载动画
	public GameObject ItemLoading;

	//局部刷新着色器
	public Shader Shader_ItemIcon;

	//加载动画时长计时
	private float LoadingTime=0;

	//type 为1则是技能
	public int mTypeID;

	//技能图片 string 路径（文件夹/icon名字）
	public string IconUrl = "";

	void Start () {
	}

    Vector3 v3;
	void Update () {

        if (ItemIcon != null && ItemLoading != null)
        {
			// A missing material or a missing texture counts as still loading, and unscaled time
			// keeps the spinner turning while the game is paused.
			if (ItemIcon.material == null || ItemIcon.mainTexture == null) {
				LoadingTime += Time.unscaledDeltaTime;
				if (LoadingTime >= 0.01f) {
					GameObjectExpand.AFShow (ItemLoading);
					LoadingTime = 0;
					// Each step turns the spinner 8 degrees clockwise about z and snaps it onto
					// the icon's position, so it follows the icon wherever Init placed it.
					ItemLoading.transform.Rotate (new Vector3 (0, 0, -8f));
					ItemLoading.transform.localPosition = ItemIcon.transform.localPosition;
				}
			} else {
				GameObjectExpand.AFHide (ItemLoading);//有图片的话关闭加载动画
			} 
		}
    }
	//初始化横加载图片
	public void ScaleHander(Texture2D des){
		if (ItemIcon != null && des != null) {
			// Each call builds a fresh Material from Shader_ItemIcon with des as its texture, then
			// shows the icon at 90x90.
			Material mMaterial = new Material (Shader_ItemIcon);
			//局部刷新所使用的材质球资源
			mMaterial.mainTexture = des;
			ItemIcon.material=mMaterial;
			GameObjectExpand.AFShow (ItemIcon.gameObject);
			ItemIcon.width = ItemIcon.height = 90;
		}

		// Init runs even when des or ItemIcon is null, so the frame layout is refreshed either
		// way.
		Init ();
	}

	public void Init(){
		

		Transform FirstPos=BgSprite.transform;//最上方框
		BgSprite.width = width;
		BgSprite.height = height;
		// mBG takes 90% of the height, truncated to int; height 400 gives 360.
		mBG.width = width;
		mBG.height = (int)(height*0.9f);
		// The corner and top pieces sit on BgSprite's row: LT at its x, RT at x + width, and T at
		// x + width/2 with integer division, so width 301 puts T 150 across.
		LTSprite.transform.localPosition    = new Vector3(FirstPos.localPosition.x,FirstPos.localPosition.y,0);
		RTSprite.transform.localPosition    = new Vector3(FirstPos.localPosition.x+width,FirstPos.localPosition.y,0);
		TSprite.transform.localPosition     = new Vector3(FirstPos.localPosition.x+width/2,FirstPos.localPosition.y,0);
		if(OutButton != null)
		{
			// The close button is offset 38 left of RT and 38 below T; the icon below is offset 76
			// right of LT and 131 below T.
			OutButton.transform.localPosition  = new Vector3(RTSprite.transform.localPosition.x - 38,TSprite.transform.localPosition.y-38,-4);
		}
		if (ItemIcon != null) {
			ItemIcon.transform.localPosition  = new Vector3(LTSprite.transform.localPosition.x+76,TSprite.transform.localPosition.y-131,-5);		
			ItemIcon.width = ItemIcon.height = 90;
		}

		if (MaskPanel != null)
		{
			// Only the clip height changes, to 85% of height minus 45; height 400 gives 295, and
			// the clip's centre and width are kept.
			MaskPanel.baseClipRegion  = new Vector4(MaskPanel.baseClipRegion.x, MaskPanel.baseClipRegion.y, MaskPanel.baseClipRegion.z, height*0.85f-45);
		}

	}

    /// <summary>
    /// 坐标处理
    /// </summary>
    void posHander() {
        if (mPanelObj == null)
        {
            // The right edge is the sum of the local x offsets of BgSprite, Panel and DatePanel,
            // plus width and a fixed 183. DatePanel moves left by exactly the overshoot past
            // RightAnchor, so a sum of 620 against 600 moves it 20 left.
            if (BgSprite.transform.localPosition.x + width + Panel.transform.localPosition.x + DatePanel.transform.localPosition.x + 183 > RightAnchor.localPosition.x)
            {
                var date = BgSprite.transform.localPosition.x + width + Panel.transform.localPosition.x + DatePanel.transform.localPosition.x + 183 - RightAnchor.localPosition.x;

                DatePanel.transform.localPosition = new Vector3(DatePanel.transform.localPosition.x - date, DatePanel.transform.localPosition.y, DatePanel.transform.localPosition.z);
                
            }
        }
        else
        {
            // Same test, with mPanelObj's x offset added to the sum.
            if (mPanelObj.transform.localPosition.x + BgSprite.transform.localPosition.x + width + Panel.transform.localPosition.x + DatePanel.transform.localPosition.x + 183 > RightAnchor.localPosition.x)
            {
                var date = mPanelObj.transform.localPosition.x+ BgSprite.transform.localPosition.x + width + Panel.transform.localPosition.x + DatePanel.transform.localPosition.x + 183 - RightAnchor.localPosition.x;

                DatePanel.transform.localPosition = new Vector3(DatePanel.transform.localPosition.x - date, DatePanel.transform.localPosition.y, DatePanel.transform.localPosition.z);

            }
        }



        // The bottom edge is BgSprite's y minus height, plus the parents' y offsets. littlePanel
        // is the one moved when it is set; otherwise DatePanel is moved.
        if (littlePanel != null)
        {
            if (BgSprite.transform.localPosition.y - height +littlePanel.transform.localPosition.y+ Panel.transform.localPosition.y + DatePanel.transform.localPosition.y + mPanelObj.transform.localPosition.y < DownAnchor.localPosition.y)
            {
                // The shift is measured against DownAnchor.y * 1.1 rather than the anchor itself.
                // A bottom of -700 against an anchor of -600 gives date = -700 - (-660) = -40, so
                // y rises by 40.
                var date = (BgSprite.transform.localPosition.y - height + Panel.transform.localPosition.y + littlePanel.transform.localPosition.y + DatePanel.transform.localPosition.y + mPanelObj.transform.localPosition.y) - DownAnchor.localPosition.y*1.1f;

                littlePanel.transform.localPosition = new Vector3(littlePanel.transform.localPosition.x, littlePanel.transform.localPosition.y -date, littlePanel.transform.localPosition.z);

            }
        }
        else if (mPanelObj != null) {
			
            if (BgSprite.transform.localPosition.y - height + Panel.transform.localPosition.y + DatePanel.transform.localPosition.y + mPanelObj.transform.localPosition.y < DownAnchor.localPosition.y)
            {
                var date = (BgSprite.transform.localPosition.y - height + Panel.transform.localPosition.y + DatePanel.transform.localPosition.y + mPanelObj.transform.localPosition.y) - DownAnchor.localPosition.y*1.1f;

                DatePanel.transform.localPosition = new Vector3(DatePanel.transform.localPosition.x, DatePanel.transform.localPosition.y - date, DatePanel.transform.localPosition.z);
				
            }
		} else
		{
            if (BgSprite.transform.localPosition.y - height + Panel.transform.localPosition.y + DatePanel.transform.localPosition.y < DownAnchor.localPosition.y)
            {
                var date = (BgSprite.transform.localPosition.y - height+ Panel.transform.localPosition.y + DatePanel.transform.localPosition.y) - DownAnchor.localPosition.y*1.1f;

                DatePanel.transform.localPosition = new Vector3(DatePanel.transform.localPosition.x, DatePanel.transform.localPosition.y - date, DatePanel.transform.localPosition.z);

            }

        }


    }

}
