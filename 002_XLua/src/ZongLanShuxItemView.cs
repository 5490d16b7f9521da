using UnityEngine;

public class ZongLanShuxItemView : MonoBehaviour
{
    public UILabel label_AttName;
    public UILabel label_AttValue;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Attribute row: type name and formatted value on one label, both green-tagged. The value is
    /// narrowed to int, so values beyond int range wrap.
    /// </summary>
    public void Init(int _attname,long _value)
    {
        label_AttName.text = StringHelper.BuildString(
            "[4bdb5b]", Global.GetDBAttriTypeName(_attname),
            ": ",
            "[4bdb5b]", Global.GetAttributeNum(_attname,(int)_value));
    }
}
