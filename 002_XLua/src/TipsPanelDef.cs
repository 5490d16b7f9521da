/*
 * Wraps a tips-panel row and splits its '|'-separated button names and events into left (index 0)
 * and right (index 1). The right getters need a '|' in the string.
 */
using UnityEngine;

public class TipsPanelDef
{
	public int key;
	public Tips_PanelDB _DB;

	public TipsPanelDef(int key, Tips_PanelDB jd)
	{
		_DB = jd;
		this.key = key;
	}

	public string GetLeftButton()
	{
		return _DB._button_name.Split('|')[0];
	}
	
	public string GetRightButton()
	{
		return _DB._button_name.Split('|')[1];
	}

	public string GetLeftEvent()
	{
		return _DB._button_event.Split('|')[0];
	}

	public string GetRightEvent()
	{
		return _DB._button_event.Split('|')[1];
	}
}
