/*
 * Holds one attribute entry: a numeric key and value, or a free-text description that replaces
 * them when shown.
 */
using UnityEngine;

public class CommonAttrData
{
	public int attrKey;

	public long attrValue;

	public string specialDesc;

	public CommonAttrData(int attr_key, long attr_value)
	{
		this.attrKey = attr_key;
		this.attrValue = attr_value;
		this.specialDesc = "";
	}

	public CommonAttrData(string special_desc)
	{
		this.specialDesc = special_desc;
	}

	public void SetSpecialDesc(string special_desc)
	{
		this.specialDesc = special_desc;
	}

	public void SetAttrData(int attr_key, long attr_value)
	{
		this.attrKey = attr_key;
		this.attrValue = attr_value;
		// Clearing the description matters, because a non-empty specialDesc takes priority over
		// key and value when displayed.
		this.specialDesc = "";
	}
}
