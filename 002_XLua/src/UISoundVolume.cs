/*
 * Empty widget container component listed in the NGUI add-component menu.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Sound Volume")]
public class UISoundVolume : UIWidgetContainer
{
}
