/*
 * Lays out a frame around BgSprite once, at Start: it resets every piece's scale to one, places
 * the four edge and four corner sprites relative to BgSprite's local position using width and
 * height, then sizes the background and edges. Since Start runs only once, changing width or
 * height afterwards does not move or resize the pieces.
 */
using UnityEngine;

public class PieceBG : MonoBehaviour
{
    public int width;
    public int height;
    public UISprite BgSprite;
    public UISprite LSprite;
    public UISprite LDSprite;
    public UISprite LTSprite;
    public UISprite RSprite;
    public UISprite RDSprite;
    public UISprite RTSprite;
    public UISprite TSprite;
    public UISprite DSprite;

    void Start() {
        var sprT = BgSprite.transform;
        BgSprite.transform.localScale = Vector3.one;
        LSprite.transform.localScale = Vector3.one;
        LDSprite.transform.localScale = Vector3.one;
        LTSprite.transform.localScale = Vector3.one;
        RSprite.transform.localScale = Vector3.one;
        RDSprite.transform.localScale = Vector3.one;
        RTSprite.transform.localScale = Vector3.one;
        TSprite.transform.localScale = Vector3.one;
        DSprite.transform.localScale = Vector3.one;

        // Offsets use integer division: with width 300 and height 201, the left and right pieces
        // sit 100 below the top and the top and bottom pieces 150 across.
        LSprite.transform.localPosition = new Vector3(sprT.localPosition.x, sprT.localPosition.y - height / 2, 0);
        LDSprite.transform.localPosition = new Vector3(sprT.localPosition.x, sprT.localPosition.y - height, 0);
        LTSprite.transform.localPosition = new Vector3(sprT.localPosition.x, sprT.localPosition.y, 0);
        RSprite.transform.localPosition = new Vector3(sprT.localPosition.x + width, sprT.localPosition.y - height / 2, 1);
        RDSprite.transform.localPosition = new Vector3(sprT.localPosition.x + width, sprT.localPosition.y - height, 0);
        RTSprite.transform.localPosition = new Vector3(sprT.localPosition.x + width, sprT.localPosition.y, 0);
        TSprite.transform.localPosition = new Vector3(sprT.localPosition.x + width / 2, sprT.localPosition.y, 0);
        DSprite.transform.localPosition = new Vector3(sprT.localPosition.x + width / 2, sprT.localPosition.y - height, 0);

        BgSprite.width = width;
        BgSprite.height = height;
        // Side pieces take height minus 50 as their width, so with height 200 they are 150 wide
        // and 50 high.
        LSprite.width = RSprite.width = height - 50;
        LSprite.height = RSprite.height = 50;
        TSprite.width = DSprite.width = width - 50;
        TSprite.height = DSprite.height = 50;
        // Corner pieces keep their own sprite size rather than one derived from width or height.
        RDSprite.MakePixelPerfect();
        LDSprite.MakePixelPerfect();
        RTSprite.MakePixelPerfect();
        LTSprite.MakePixelPerfect();
    }
}
