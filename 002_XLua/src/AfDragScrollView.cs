using UnityEngine;
using XLua;

#if USE_HOTFIX
[Hotfix]
#endif
[RequireComponent(typeof(BoxCollider))]
[AddComponentMenu("NGUI/Interaction/Drag-Activated Scroll View")]
public class AfDragScrollView : MonoBehaviour
{
	public AfScrollView scrollView;

	void OnPress (bool press) 
	{
		scrollView.Press(press);
	}

	void OnDrag () 
	{ 
        scrollView.Drag();
	}
}
