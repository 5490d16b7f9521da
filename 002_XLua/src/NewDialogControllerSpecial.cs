/*
 * Builds an NPC dialog window at runtime from a JSON string and routes the events of its parts
 * back into the game. StartLoad clears the previous window and resets the clip panel, then
 * StartInsertData walks the "window" object. Each kind under "widgets" (labels, buttons,
 * checkboxes, sprites, content settings and item icons) can be given as one object or as an array.
 * Each kind becomes prefab clones under the dialog, and every clone is recorded in CopyList so
 * that the next load or OnDisable destroys it. Created parts get this controller as their event
 * handler. handle may run a private method named in the link, opens a 1 to 99 quantity purchase
 * panel for "showbuy" links, and otherwise passes the link to XmlDataParse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

//处理对话框控制类
public class NewDialogControllerSpecial : MonoBehaviour, DialogEventHandler
{
    public static NewDialogControllerSpecial Instance;
    private XmlDataParse _xmlDataParse;
    public UILabel mNpcName;//npc名字
    public UILabel mLabel;
    public GameObject buttonOrigin;
    public GameObject CheckboXGroup;
    public GameObject mSpite;//Spite物体
    public GameObject DiaLogSpecial;
    public GameObject LabelParent;
    public GameObject mContent;//Content物体
    public UIScrollBar ScrollBar;//滚动条UI
    public UISlider mSlider;//滑动条
    public UILabel Buyitemname;//购买物品的名字
    public UILabel Buyitemnum;//购买物品的数量
    public UILabel Buyitemprice;//购买物品的单价
    public UILabel Buyitemamount;//购买物品的总价值
    public GameObject mBuyPanel;//购物面板
    public GameObject mTexture;

    /// <summary>
    /// Unit price parsed from the last "showbuy" link; OnSliderChange multiplies it by the chosen
    /// quantity for the total label.
    /// </summary>
    private int mOneItemPrice;


    //实例化以后的物体
    private List<GameObject> CopyList = new List<GameObject>();

    private Dictionary<string, UITexture> TextureDict = new Dictionary<string, UITexture>();

    //切换btn
    private NewDialogButton ChangeButton;

    /// <summary>
    /// The showbuy link with its "_showbuy" tail cut off, kept until buybuybuy appends the quantity
    /// to it.
    /// </summary>
    private string Event_link;
    private string Buy_Event_Link;

    /// <summary>
    /// Scroll flag from the last "content" entry; iScrollfalse (-1) means none. LabelInit turns on
    /// a label's collider only when this is above zero.
    /// </summary>
    private int iScroll;
    private const int iScrollfalse = -1;

    private float checkNpcDistanceTime;

    void Update()
    {
    }

    /// <summary>
    /// Must run before StartInsertData for each new dialog. It hides the purchase panel, destroys
    /// every clone from the previous dialog, and sets the clip region back to its default before
    /// building the new one.
    /// </summary>
    public void StartLoad(string xml)
    {
        // Reset first because LabelInit reads iScroll, so a scroll setting from the previous
        // dialog would otherwise leak into this dialog's labels.
        iScroll = iScrollfalse;
        GameObjectExpand.AFHide(mBuyPanel);
        foreach (GameObject _go in CopyList)
        {
            Destroy(_go);
        }
        CopyList.Clear();
        // The parser is looked up once and cached, because handle and buybuybuy both depend on it.
        if (_xmlDataParse == null)
        {
            _xmlDataParse = Global.mGameReceive.GetComponent<XmlDataParse>();
        }
        ChangeContent(16, 810, 325);
        StartInsertData(xml);

    }

    public void StartInsertData(string xml)
    {
        // A null or empty string builds nothing and leaves the NPC name and scroll position
        // untouched.
        if (!string.IsNullOrEmpty(xml))
        {
            try
            {
                // Any exception while parsing or building is swallowed. Parts created before the
                // failure stay on screen, and the name and scroll reset below still run.
                JsonData jsonObj = JsonMapper.ToObject(xml);
                if (jsonObj != null && jsonObj.JsonDataContainsKey("window"))
                {
                    JsonData window = jsonObj["window"];
                    if (window != null)
                    {
                        if (window.JsonDataContainsKey("widgets"))
                        {
                            JsonData widgets = window["widgets"];
                            if (widgets != null)
                            {
                                buildWidget(widgets);
                            }
                        }

                        if (window.JsonDataContainsKey("helptip"))
                        {
                            AddHelpTip(window["helptip"].ToString());
                        }
                    }
                }
            }
            catch
            {
            }
            // The name comes from the parser's current NPC, not from the JSON.
            mNpcName.text = _xmlDataParse.mTalkNPCName;
            mContent.GetComponent<UIScrollView>().ResetPosition();
        }


    }

    private GameObject helpTip;

    /// <summary>
    /// The tip clone goes into CopyList so it is destroyed with the rest of the dialog. Its text is
    /// delivered through SendMessage to whatever component on the prefab has SetHelpTips.
    /// </summary>
    private void AddHelpTip(string str)
    {
        if(!string.IsNullOrEmpty(str))
        {
            helpTip = Instantiate(Resources.Load("HelpTip/HelpTip")) as GameObject;
            CopyList.Add(helpTip);
            helpTip.transform.parent = DiaLogSpecial.transform;
            helpTip.SendMessage("SetHelpTips", str);
        }
    }

    /// <summary>
    /// Nothing in this class calls this directly; an "event:function_ShowHelpTips" link reaches it
    /// by name through HandleFunction. It does nothing if the current JSON had no helptip.
    /// </summary>
    private void ShowHelpTips()
    {
        if(helpTip == null)
        {
            return;
        }
        GameObjectExpand.AFShow(helpTip.gameObject);
    }

    /// <summary>
    /// The kinds are processed in a fixed order: label, button, checkbox, sprite, content, item. A
    /// button flagged isChange is therefore set as ChangeButton before checkboxes of the same
    /// object are built. Labels, however, are built before this object's "content" entry can change
    /// iScroll.
    /// </summary>
    private void buildWidget(JsonData widget)
    {
        //label
        if (widget.JsonDataContainsKey("label"))
        {
            JsonData label = widget["label"];
            if (label != null)
            {
                //label是数组
                if (label.IsArray)
                {
                    for (int i = 0; i < label.Count; i++)
                    {
                        JsonData _label = label[i];
                        if (_label != null)
                        {
                            buildLabel(_label);
                        }
                    }
                }

                //label是单个对象
                else if (label.IsObject)
                {
                    buildLabel(label);
                }
            }
        }

        //button
        if (widget.JsonDataContainsKey("button"))
        {
            JsonData button = widget["button"];
            if (button != null)
            {
				if (button.IsArray)
				{
					for (int j = 0; j < button.Count; j++)
					{
						JsonData _button = button[j];
						if (_button != null)
						{
							buildButton(_button);
						}
					}
				}
				else if ( button.IsObject )
				{
					buildButton(button);
				}
            }
        }

        //checkbox
        if (widget.JsonDataContainsKey("checkbox"))
        {
            JsonData Checkbox = widget["checkbox"];
            if (Checkbox != null)
            {
                if (Checkbox.IsArray)
                {
                    for (int i = 0; i < Checkbox.Count; i++)
                    {
                        JsonData checkbox = Checkbox[i];
                        if (checkbox != null)
                        {
                            buildCheckbox(checkbox);
                        }
                    }
                }
                else if (Checkbox.IsObject)
                {
                    buildCheckbox(Checkbox);
                }
            }
        }

        //spite
        if (widget.JsonDataContainsKey("spite"))
        {
            JsonData Spite = widget["spite"];
            if (Spite != null)
            {
                if (Spite.IsArray)
                {
                    for (int i = 0; i < Spite.Count; i++)
                    {
                        JsonData spite = Spite[i];
                        if (spite != null)
                        {
                            buildSpite(spite);
                        }
                    }
                }
                else if (Spite.IsObject)
                {
                    buildSpite(Spite);
                }
            }
        }

        //spirte
        if (widget.JsonDataContainsKey("spirte"))
        {
            // Both the "spite" and "spirte" keys lead to buildSpite, so JSON using either spelling
            // produces sprites.
            JsonData Spite = widget["spirte"];
            if (Spite != null)
            {
                if (Spite.IsArray)
                {
                    for (int i = 0; i < Spite.Count; i++)
                    {
                        JsonData spite = Spite[i];
                        if (spite != null)
                        {
                            buildSpite(spite);
                        }
                    }
                }
                else if (Spite.IsObject)
                {
                    buildSpite(Spite);
                }
            }
        }

        //content
        if (widget.JsonDataContainsKey("content"))
        {
            // Settings only: no clone is made here. With several entries in an array, the last
            // one's clip size and scroll value win.
            JsonData Content = widget["content"];
            if (Content != null)
            {
                if (Content.IsArray)
                {
                    for (int j = 0; j < Content.Count; j++)
                    {
                        JsonData content = Content[j];
                        if (content != null)
                        {
                            changeContent(content);
                        }
                    }
                }
                else if (Content.IsObject)
                {
                    changeContent(Content);
                }
            }
        }



        //item
        if (widget.JsonDataContainsKey("item"))
        {
            JsonData jItemList = widget["item"];
            if (jItemList != null)
            {
                
                if (jItemList.IsArray)
                {
                    for (int i = 0; i < jItemList.Count; i++)
                    {
                        JsonData jItem = jItemList[i];
                        if (jItem != null)
                        {
                            changeItem(jItem);
                        }
                    }
                }
                else if (jItemList.IsObject)
                {
                    changeItem(jItemList);
                }
            }
        }
    }

    /// <summary>
    /// Absent keys keep the defaults below. A key that is present but not an integer gives 0,
    /// because int.TryParse writes 0 to its out value on failure. For example, "w":"wide" yields
    /// width 0, not 750.
    /// </summary>
    private void buildLabel(JsonData label)
    {
        int x = 0;
        int y = 0;
        int w = 750;
        int h = 320;
        string text = "";
        string mlink = "";
        int mcollider = 0;
        int depth = 1;
        int align = 10;
        if (label.JsonDataContainsKey("x"))
        {
            int.TryParse(label["x"].ToString(), out x);
        }

        if (label.JsonDataContainsKey("y"))
        {
            int.TryParse(label["y"].ToString(), out y);
        }
        if (label.JsonDataContainsKey("w"))
        {
            int.TryParse(label["w"].ToString(), out w);
        }

        if (label.JsonDataContainsKey("h"))
        {
            int.TryParse(label["h"].ToString(), out h);
        }

        if (label.JsonDataContainsKey("text"))
        {
            text = label["text"].ToString();
        }

        if (label.JsonDataContainsKey("depth"))
        {
            int.TryParse(label["depth"].ToString(), out depth);
        }

        if (label.JsonDataContainsKey("align"))
        {
            int.TryParse(label["align"].ToString(), out align);
        }
        if (label.JsonDataContainsKey("collider"))
        {
            int.TryParse(label["collider"].ToString(), out mcollider);
        }
        if (label.JsonDataContainsKey("event"))
        {
            mlink = label["event"].ToString();
        }
        LabelInit(x, y, w, h, text, depth, align, mlink ,mcollider);
    }

    /// <summary>
    /// Starts from InitializeButton's defaults and overwrites only the keys present. As with
    /// labels, an unparsable number becomes 0, and an unparsable offset becomes 0f.
    /// </summary>
    private void buildButton(JsonData button)
    {
        DialogButtonDetail _detail = InitializeButton();
        // Passed to the button as a string and defaults to "false" when the key is absent.
        string guide = "false";
        if(button.JsonDataContainsKey("event"))
        {
            _detail.buttonevent = button["event"].ToString();
        }
        if(button.JsonDataContainsKey("x"))
        {
            int.TryParse(button["x"].ToString(), out _detail.x);
        }
        if(button.JsonDataContainsKey("y"))
        {
            int.TryParse(button["y"].ToString(), out _detail.y);
        }
        if(button.JsonDataContainsKey("w"))
        {
            int.TryParse(button["w"].ToString(), out _detail.w);
        }
        if(button.JsonDataContainsKey("h"))
        {
            int.TryParse(button["h"].ToString(), out _detail.h);
        }
        if(button.JsonDataContainsKey("spname"))
        {
            _detail.spname = button["spname"].ToString();
        }
        if(button.JsonDataContainsKey("text"))
        {
            _detail.text = button["text"].ToString();
        }
        if(button.JsonDataContainsKey("alname"))
        {
            _detail.alname = button["alname"].ToString();
        }
        if (button.JsonDataContainsKey("bgatlas"))
        {
            _detail.bgAtlas = button["bgatlas"].ToString();
        }
        if (button.JsonDataContainsKey("bgname"))
        {
            _detail.bgname = button["bgname"].ToString();
        }
        if(button.JsonDataContainsKey("isChange"))
        {
            int.TryParse(button["isChange"].ToString(), out _detail.isChange);
        }
        if(button.JsonDataContainsKey("fontsize"))
        {
            int.TryParse(button["fontsize"].ToString(), out _detail.fontsize);
        }
        
        if ( button.JsonDataContainsKey("bgSpriteOffsetX") )
        {
            float.TryParse(button["bgSpriteOffsetX"].ToString(), out _detail.bgSpriteOffsetX);
        }

        if (button.JsonDataContainsKey("bgSpriteOffsetY"))
        {
            float.TryParse(button["bgSpriteOffsetY"].ToString(), out _detail.bgSpriteOffsetY);
        }

        if (button.JsonDataContainsKey("guide"))
        {
            guide = button["guide"].ToString();
        }
        ButtonInit(_detail, guide);
        

    }
    /// <summary>
    /// 返回一个DialogButtonDetail的实例 初始值为空或者0
    /// </summary>
    /// <returns>DialogButtonDetail</returns>
    private DialogButtonDetail InitializeButton()
    {
        // Not every field is empty or zero: the size defaults to 100 by 100 and the font size to
        // 26. bgAtlas is left unset.
        return new DialogButtonDetail
        {
           buttonevent = "",
           x = 0,
           y = 0,
           w = 100,
           h = 100,
           isChange = 0,
           fontsize = 26,
           spname = "",
           text = "",
           alname = "",
           bgname = "",
            bgSpriteOffsetX = 0.0f,
            bgSpriteOffsetY = 0.0f,
        };
    }

    /// <summary>
    /// The default size is 50 by 50 at the origin. Number parsing follows the same TryParse rule as
    /// the other builders.
    /// </summary>
    private void buildCheckbox(JsonData Checkbox)
    {
        string mevent_link = "";
        int x = 0;
        int y = 0;
        int w = 50;
        int h = 50;
        string text = "";
        if(Checkbox.JsonDataContainsKey("event"))
        {
            mevent_link = Checkbox["event"].ToString();
        }
        if(Checkbox.JsonDataContainsKey("x"))
        {
            int.TryParse(Checkbox["x"].ToString(), out x);
        }
        if (Checkbox.JsonDataContainsKey("y"))
        {
            int.TryParse(Checkbox["y"].ToString(), out y);
        }
        if (Checkbox.JsonDataContainsKey("w"))
        {
            int.TryParse(Checkbox["w"].ToString(), out w);
        }
        if (Checkbox.JsonDataContainsKey("h"))
        {
            int.TryParse(Checkbox["h"].ToString(), out h);
        }
        if (Checkbox.JsonDataContainsKey("text"))
        {
            text = Checkbox["text"].ToString();
        }
        CheckBoxInit(mevent_link, x, y, w, h, text);
    }

    private void changeContent(JsonData Content)
    {
        int depth = 2;
        int height = 810;
        int width = 325;
		int scroll = iScrollfalse;
        if (Content.JsonDataContainsKey("w"))
        {
            // The "w" value is read into height and "h" into width. They are then passed to
            // ChangeContent in that order, whose third and fourth clip components receive them.
            int.TryParse(Content["w"].ToString(), out height);
        }
        if (Content.JsonDataContainsKey("h"))
        {
            int.TryParse(Content["h"].ToString(), out width);
        }
        if (Content.JsonDataContainsKey("depth"))
        {
            int.TryParse(Content["depth"].ToString(), out depth);
        }
        if(Content.JsonDataContainsKey("scroll"))
        {
            int.TryParse(Content["scroll"].ToString(), out scroll);
        }
        ChangeContent(depth, height, width);
        IsScroll(scroll);
    }

    /// <summary>
    /// Every value defaults to 0 or empty, so a sprite without "w" and "h" is initialised with zero
    /// size.
    /// </summary>
    private void buildSpite(JsonData Spite)
    {
        int x = 0;
        int y = 0;
        int depth = 0;
        string alname = "";
        string spname = "";
        int width = 0;
        int height = 0;
        int Rx = 0;
        int Ry = 0;
        int Rz = 0;
        int spcolider = 0;
        string link = "";
        if (Spite.JsonDataContainsKey("x"))
        {
            int.TryParse(Spite["x"].ToString(), out x);
        }
        if (Spite.JsonDataContainsKey("y"))
        {
            int.TryParse(Spite["y"].ToString(), out y);
        }
        if (Spite.JsonDataContainsKey("depth"))
        {
            int.TryParse(Spite["depth"].ToString(), out depth);
        }
        if (Spite.JsonDataContainsKey("alname"))
        {
            alname = Spite["alname"].ToString();
        }
        if (Spite.JsonDataContainsKey("spname"))
        {
            spname = Spite["spname"].ToString();
        }
        if (Spite.JsonDataContainsKey("w"))
        {
            int.TryParse(Spite["w"].ToString(), out width);
        }
        if (Spite.JsonDataContainsKey("h"))
        {
            int.TryParse(Spite["h"].ToString(), out height);
        }
        if (Spite.JsonDataContainsKey("Rx"))
        {
            int.TryParse(Spite["Rx"].ToString(), out Rx);
        }
        if (Spite.JsonDataContainsKey("Ry"))
        {
            int.TryParse(Spite["Ry"].ToString(), out Ry);
        }
        if (Spite.JsonDataContainsKey("Rz"))
        {
            int.TryParse(Spite["Rz"].ToString(), out Rz);
        }
        if (Spite.JsonDataContainsKey("spcolider"))
        {
            int.TryParse(Spite["spcolider"].ToString(), out spcolider);
        }
        if (Spite.JsonDataContainsKey("event"))
        {
            link = Spite["event"].ToString();
        }
        SpiteInit(x, y, depth, alname, spname, width, height, Rx, Ry, Rz, spcolider,link);
    }

    /// <summary>
    /// "num" is parsed but not passed on. A missing or unparsable typeid stays -1 or becomes 0; -1
    /// makes ItemInit do nothing.
    /// </summary>
    private void changeItem(JsonData item)
    {
        int x = 0;
        int y = 0;
        int typeid = -1;//物品ID
        int num = 0;//物品数量
        int depth = 0;
        if (item.JsonDataContainsKey("x"))
        {
            int.TryParse(item["x"].ToString(), out x);
        }
        if (item.JsonDataContainsKey("y"))
        {
            int.TryParse(item["y"].ToString(), out y);
        }
        if (item.JsonDataContainsKey("depth"))
        {
            int.TryParse(item["depth"].ToString(), out depth);
        }
        if (item.JsonDataContainsKey("num"))
        {
            int.TryParse(item["num"].ToString(), out num);
        }
        if (item.JsonDataContainsKey("typeid"))
        {
            int.TryParse(item["typeid"].ToString(), out typeid);
        }
        // Run as a coroutine so that an item whose description is not cached yet can wait and
        // retry without blocking the frame.
        StartCoroutine(ItemInit(typeid, x, y,depth)); 
    }

    /// <summary>
    /// Waits wait seconds first; it is 0 on the first call and 0.5 on retries.
    /// </summary>
    IEnumerator ItemInit(int typeid,int x, int y,int depth,float wait = 0)
    {
        yield return new WaitForSeconds(wait);
        if (typeid != -1)
        {
            // The icon path is the good-icon folder plus the item's icon id. For example, with an
            // icon id of 12 it is data_GoodIconPath followed by "12".
            if (InterClient.mItemDesp2.ContainsKey(typeid))
            {
                //取图片
                InterMsg.InterItemDef itemInfo = InterClient.mItemDesp2[typeid];
                string path = AssetsManager.data_GoodIconPath + itemInfo._DB._icon_id.ToString();
                LoadParam _param = new LoadParam();
                _param.x = x;
                _param.y = y;
                _param.depth = depth;
                _param.typeid = typeid;
                UITextureParam textureParam = new UITextureParam(gameObject);
                textureParam.texturePath = path;
                // The placeholder texture clone is created and positioned now, before the image
                // loads. LoadDone later marks it filled.
                textureParam.texture = SetTexturePos(x, y, depth, typeid);
                textureParam.isMakePixelPerfect = true;
                textureParam.loadDoneAction = LoadDone;
                UITextureManager.Instance.LoadTexture(textureParam, true);
            }
            else
            {
                // Requests the description and checks again after 0.5 seconds. This repeats every
                // half second for as long as mItemDesp2 lacks the id.
                Global.mInterClient.GetItemDesp(typeid, "");
                StartCoroutine(ItemInit(typeid, x, y, depth, 0.5f));
            }
        }
    }

    /// <summary>
    /// Called by UITextureManager when the icon has loaded. It clears the isEmpty flag on the clone
    /// made by SetTexturePos.
    /// </summary>
    void LoadDone(Texture tex, UITextureParam texParam)
    {
        texParam.texture.GetComponent<DialogTexture>().isEmpty = false;
    }


    /// <summary>
    /// The clone is added to CopyList so it is destroyed with the dialog even if its icon is still
    /// loading.
    /// </summary>
    private UITexture SetTexturePos(int x, int y, int depth, int typeid)
    {
        GameObject texture = NGUITools.AddChild(DiaLogSpecial, mTexture);
        texture.GetComponent<DialogTexture>().init(typeid, depth);
        UITexture _texture = texture.GetComponent<UITexture>();
        texture.transform.localPosition = new Vector3(x, y, 0);
        CopyList.Add(texture);
        return _texture;

    }

    /// <summary>
    /// 生成checkBox
    /// </summary>
    private void CheckBoxInit(string event_link, int x, int y, int w, int h, string text)
    {
        GameObject Checkbox = NGUITools.AddChild(DiaLogSpecial, CheckboXGroup);
        Checkbox.transform.localPosition = new Vector3(x, y, 0);
        DialogCheckBox _checkbox = Checkbox.GetComponent<DialogCheckBox>();
        // Receives the button set by the last isChange == 1 entry, or null if none has been seen.
        _checkbox.GetBtton(ChangeButton);
        CopyList.Add(Checkbox);
        _checkbox.init(this, event_link, w, h, text);
    }

    /// <summary>
    /// 生成spite图
    /// </summary>
    private void SpiteInit(int x, int y, int depth, string alname, string spname, int width, int height, int Rx, int Ry, int Rz, int spcolider,string link)
    {
        // Parented to DiaLogSpecial like buttons and checkboxes, while labels go under
        // LabelParent.
        GameObject _spite = NGUITools.AddChild(DiaLogSpecial, mSpite);
        _spite.transform.localPosition = new Vector3(x, y, 0);
        _spite.GetComponent<DialogSpite>().init(alname, spname, depth, width, height, Rx, Ry, Rz, this, link, spcolider);
        CopyList.Add(_spite);       
    }

    /// <summary>
    /// The clone's collider depends on iScroll as it stands at creation time. Changing the scroll
    /// flag later does not update labels that already exist.
    /// </summary>
    private void LabelInit(int x, int y, int width, int height, string text, int depth, int align, string link, int collider)
    {
        GameObject label = NGUITools.AddChild(LabelParent, mLabel.gameObject);
        DialogLabel mdialabel = label.GetComponent<DialogLabel>();
        BoxCollider mboxCollider = label.GetComponent<BoxCollider>();
        if (iScroll > 0)
        {
            mboxCollider.enabled = true;
        }
        else
        {
            mboxCollider.enabled = false;
        }
        mdialabel.init(text, depth, width, height, align, this, link ,collider);
        label.transform.localPosition = new Vector3(x, y, 0);
        CopyList.Add(label);
    }

    /// <summary>
    /// The depth argument is not used: the panel depth is always set to 21. The clip centre stays
    /// at (400, -171) and only the size changes.
    /// </summary>
    private void ChangeContent(int depth, int height, int width)
    {
        UIPanel mUIPanel = mContent.GetComponent<UIPanel>();
        mUIPanel.depth = 21;
        mUIPanel.baseClipRegion = new Vector4(400, -171, height, width);
    }

    private void IsScroll(int scroll)
    {
        iScroll = scroll;
    }

    /// <summary>
    /// Public, so other code can add a button with an already filled detail. The button is shown
    /// and recorded in CopyList before its own init runs.
    /// </summary>
    public void ButtonInit(DialogButtonDetail detail,string guide = "")
    {
        GameObject _button = NGUITools.AddChild(DiaLogSpecial, buttonOrigin);
        _button.transform.localPosition = new Vector3(detail.x, detail.y, 0);
        NewDialogButton _SDBScript = _button.GetComponent<NewDialogButton>();
        // Only isChange == 1 marks the switch button; a later flagged button replaces an earlier
        // one.
        if (detail.isChange == 1)
        {
            ChangeButton = _SDBScript;
        }
        GameObjectExpand.AFShow(_button);
        CopyList.Add(_button);
        _SDBScript.init(this, detail, guide);
    }

    /// <summary>
    /// Closes the purchase panel and returns the slider to 0 without sending anything.
    /// </summary>
    public void CancleButton_Click()
    {
        GameObjectExpand.AFHide(mBuyPanel);
        mSlider.value = 0f;
    }

    /// <summary>
    /// Sends the SDBClose game event instead of hiding objects here; the clones are destroyed in
    /// OnDisable.
    /// </summary>
    public void CloseDialog()
    {
        iScroll = -1;
        AllaNor.MsgDispatch.SendMsg((int)NetGameEvent.SDBClose, null, false);
    }

    /// <summary>
    /// Clones are destroyed whenever the component is disabled, so a reload after re-enabling
    /// starts with an empty CopyList.
    /// </summary>
    void OnDisable()
    {
        foreach (GameObject _go in CopyList)
        {
            Destroy(_go);
        }
        CopyList.Clear();
        TextureDict.Clear();
    }
    /// <summary>
    /// The link needs at least five underscore-separated parts after its first colon: part 3 is the
    /// item name and part 4 the unit price. For example, "event:a_b_c_Potion_50_showbuy" gives name
    /// "Potion" and price 50, and Event_link becomes "event:a_b_c_Potion_50".
    /// </summary>
    private void ShowBuyPanel(string event_link)
    {
        string[] _tempEvent_Link = event_link.Substring(event_link.IndexOf(":") + 1).Split('_');

        // If the price part is not an integer, the panel stays hidden and Event_link keeps its old
        // value.
        if (int.TryParse(_tempEvent_Link[4], out mOneItemPrice))
        {
            GameObjectExpand.AFShow(mBuyPanel);
            Buyitemnum.text = "1";
            Buyitemname.text = _tempEvent_Link[3];
            Buyitemprice.text = _tempEvent_Link[4];
            Buyitemamount.text = _tempEvent_Link[4];
            Event_link = event_link.Substring(0, event_link.IndexOf("_showbuy"));
        }
            
    }



    public void dpPlus()
    {
        Plus();
    }

    /// <summary>
    /// Caps the quantity at 99 and moves the slider to quantity/99; for example, 98 becomes 99 and
    /// the slider 1.0. An unparsable label counts as 0 and becomes 1. The total label is not
    /// written here.
    /// </summary>
    private void Plus()
    {
        int itemnm;
        int.TryParse(Buyitemnum.text, out itemnm);
        int max = 99;
        if (itemnm < max)
        {
            itemnm++;
        }
        mSlider.value = (float)itemnm / max;
        Buyitemnum.text = itemnm.ToString();
    }

    public void doMinus()
    {
        Minus();
    }

    /// <summary>
    /// Keeps the quantity at 1 or more and sets the slider to quantity/99. For example, 5 becomes 4
    /// and the slider becomes about 0.0404.
    /// </summary>
    private void Minus()
    {
        int itemnm;
        int.TryParse(Buyitemnum.text, out itemnm);
        int min = 1;
        if (itemnm > min)
        {
            itemnm--;
        }
        mSlider.value = (float)itemnm / 99f;
        Buyitemnum.text = itemnm.ToString();
    }

    /// <summary>
    /// Maps the slider back to a whole quantity from 1 to 99, snaps the slider to it and recomputes
    /// the total. For example, with slider 0.0505 and unit price 50, 0.0505 * 99 = 4.9995. This
    /// truncates to 4, the fraction is above 0.9 so it becomes 5, and the total is 250.
    /// </summary>
    public void OnSliderChange()
    {
        int price = mOneItemPrice;
        int max = 99;
        int min = 1;
        float t_sliderValue = mSlider.value * 99;
        int sliderValue = (int)(mSlider.value * 99);
        // Rounds up only when within 0.1 of the next whole number, so float error from a value set
        // as n/99 reads back as n and not n-1.
        if (( t_sliderValue - sliderValue) > 0.9f)
        {
            sliderValue++;
        }
        // A slider at 0 gives 0 and is raised to 1, so the panel never shows a zero quantity.
        if (sliderValue < min)
        {
            sliderValue = min;
        }
        else if (sliderValue > max)
        {
            sliderValue = max;
        }
        mSlider.value = (float)sliderValue / 99;
        Buyitemnum.text = sliderValue.ToString();
        price = mOneItemPrice * sliderValue;
        Buyitemamount.text = price.ToString();
    }

    public void dobuylabelchange()
    {
        buylabelchange();
    }

    /// <summary>
    /// Only acts while the purchase panel is open. It syncs the slider to the typed quantity, and
    /// an unparsable entry parses as 0 and moves the slider to 0.
    /// </summary>
    private void buylabelchange()
    {
        if (mBuyPanel.activeSelf)
        {
            int itemnm;
            int.TryParse(Buyitemnum.text, out itemnm);
            mSlider.value = (float)itemnm / 99f;
        }
    }

    /// <summary>
    /// Sends the trimmed link with "||" and the quantity label text. For example,
    /// "event:a_b_c_Potion_50||3" for three items. It then closes the panel and resets the slider.
    /// </summary>
    public void buybuybuy()
    {
        Buy_Event_Link = Event_link + "||" + Buyitemnum.text;
        _xmlDataParse.ParseLinkText(Buy_Event_Link, "", false, 0, false);
        GameObjectExpand.AFHide(mBuyPanel);
        mSlider.value = 0f;
    }

    public void OtherClick()
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #region 实现接口

    /// <summary>
    /// Entry point for the clicks of every created part, since each receives this controller at
    /// init.
    /// </summary>
    public void handle(string event_link, object sender)
    {
        // Runs for every link, so a function link is also checked for "showbuy" and, if it has
        // none, still goes on to the parser.
        HandleFunction(event_link);
        if (event_link.Contains("showbuy"))
        {
            ShowBuyPanel(event_link);
            return;
        }
        // Reached only for links without "showbuy"; purchase links go to the parser later from
        // buybuybuy, with a quantity.
        _xmlDataParse.ParseLinkText(event_link, "", false, 0, false);
    }

    /// <summary>
    /// Only a link that splits into exactly two parts is used. For example,
    /// "event:function_ShowHelpTips" gives ["event:function", "ShowHelpTips"]. A method name
    /// containing an underscore therefore can never be reached.
    /// </summary>
    private void HandleFunction(string link_text)
    {
        string[] temp = link_text.Split('_');
        if (temp.Length == 2 && temp[0] == "event:function")
        {
            try
            {
                // Looks up only non-public instance methods, called with no arguments. A public
                // name, a missing method or one that needs arguments throws and is logged instead.
                GetType().GetMethod(temp[1], System.Reflection.BindingFlags.NonPublic | 
                    System.Reflection.BindingFlags.Instance).Invoke(this, null);
            }
            catch
            {
                LoggerHelper.Debug("NewDialogControllerSpecial中找不到名为 " + temp[1] + " 的方法", null, false);
            }
        }
    }

    private void CheckNpcDistance()
    {
    }

    #endregion

    /// <summary>
    /// Holds an icon's position, depth and type id; ItemInit fills one before requesting the
    /// texture.
    /// </summary>
    private class LoadParam
    {
        public int x;
        public int y;
        public int depth;
        public int typeid;

    }

}
