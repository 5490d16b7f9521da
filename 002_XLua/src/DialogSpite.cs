/*
 * Configures an NGUI sprite from the atlas name, sprite name, depth, size and rotation passed to
 * init, then forwards clicks to a DialogEventHandler with the stored event link. The four atlases
 * are field references, and init picks one by matching its name string.
 */
using UnityEngine;

public class DialogSpite : MonoBehaviour
{
    public UISprite Spite;

    public UIAtlas GameUI;
    public UIAtlas GameUI2;
    public UIAtlas GameUI3;
    public UIAtlas GameUI4;
    public DialogEventHandler handler;
    private string alname;
    private string spname;
    private int depth;
    private int width;
    private int height;
    private int Rx;
    private int Ry;
    private int Rz;
    private string event_link;
    private int spcolider;

    /// <summary>
    /// The rotation arguments arrive as Rx, Rz, Ry but are stored by name, so the euler angles
    /// still come out as (Rx, Ry, Rz).
    /// </summary>
    [XLua.BlackList]
    public void init(string alname, string spname, int depth, int width, int height, int Rx, int Rz, int Ry,  DialogEventHandler handler, string event_link, int spcolider)
    {
        this.alname = alname;
        this.spname = spname;
        this.depth = depth;
        this.width = width;
        this.height = height;
        this.Rx = Rx;
        this.Ry = Ry;
        this.Rz = Rz;
        this.handler = handler;
        this.event_link = event_link;
        this.spcolider = spcolider;
        SpiteInit();
    }

    void SpiteInit()
    {
        // If either name is empty, nothing below runs: depth, size, rotation, collider and the
        // AFShow call are all skipped.
        if (!string.IsNullOrEmpty(alname) && !string.IsNullOrEmpty(spname))
        {
            // An atlas name other than the four listed leaves both the atlas and the sprite name
            // unchanged, while the rest of the setup still runs.
            switch (alname)
            { 
                case "GameUI":
                    Spite.atlas = GameUI;
                    Spite.spriteName = spname;
                    break;
                case "GameUI2":
                    Spite.atlas = GameUI2;
                    Spite.spriteName = spname;
                    break;
                case "GameUI3":
                    Spite.atlas = GameUI3;
                    Spite.spriteName = spname;
                    break;
                case "GameUI4":
                    Spite.atlas = GameUI4;
                    Spite.spriteName = spname;
                    break;
            }
            

            Spite.transform.localEulerAngles = new Vector3(Rx, Ry, Rz);
            Spite.depth = depth;
            // Width and height both 0 mean native size. If only one is 0, for example width 0 and
            // height 40, both values are still assigned as given.
            if (width == 0 && height == 0)
            {
                Spite.MakePixelPerfect();
            }
            else
            {
                Spite.width = width;
                Spite.height = height;
            }
            GameObjectExpand.AFShow(Spite.gameObject);
          
            // Unlike the label, this adds a new BoxCollider, then sizes it through the UISprite on
            // this same object.
            if (spcolider > 0)
            {
                UISprite sprite = this.gameObject.GetComponent<UISprite>();
             
                this.gameObject.AddComponent<BoxCollider>();
              
                sprite.ResizeCollider();
            
            }
            

        }
        
       
    }
    public void OnClick()
    {
        handler.handle(event_link, this);
    }
}
