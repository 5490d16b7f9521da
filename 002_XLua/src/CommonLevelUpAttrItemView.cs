/// <summary>
/// Fills one attribute row with the attribute's display name for the key, the current value and the
/// next value, each written as a plain number.
/// </summary>
public class CommonLevelUpAttrItemView : UnityEngine.MonoBehaviour
{
	public UILabel attrType_lbl;

	public UILabel attrValue_lbl;

	public UILabel nextAttr_lbl;

	private void AddUIListeners()
	{
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	public void InitData(int key, long value, long next_attr)
	{
		attrType_lbl.text = Global.GetAttributeName(key, false, 0, false, true);
		attrValue_lbl.text = value.ToString();
		nextAttr_lbl.text = next_attr.ToString();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
