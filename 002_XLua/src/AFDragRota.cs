/*
 * Drives the main orthographic camera's zoom and, when not in touch mode, spins a target transform
 * by mouse drag. Zoom comes from a stepped cycle through the preset mSize table, which Update
 * animates a few units per frame and saves to PlayerPrefs, or from free pinch and scroll-wheel
 * changes clamped by the static SetGameCameraSize. Awake, the step animation and the static
 * SetGameCameraSize each write DisplayMap.GameCameraSize and then copy it into
 * CameraManager.MainCamera.orthographicSize, which keeps the two equal. Drag rotation and pinch
 * blocking both rely on AFRay, which raycasts only against the NGUI layer from the current UI
 * camera.
 */
using System;
using XLua;
using ProtoBuf;
using UnityEngine;

public class AFDragRota : MonoBehaviour
{

	/// <summary>
	/// This is where we should apply the rotation.
	/// If it's not specified our own transform will be used.
	/// </summary>

	public Transform mTran;
	/// <summary>
	/// Upper and lower clamps for free pinch and wheel zoom; the preset steps 300, 350 and 450 all
	/// lie inside them.
	/// </summary>
	public static float MaxFactor = 549.5f;
    public static float MinFactor = 157;
    public BoxCollider respondCollider;
	public bool ScreenTouch;
	public bool useModeCamera = false;
	public string uiName;
	public int index = 1;
    private Touch oldTouch;  //上次触摸点(手指1)  
    private Touch oldTouch1;  //上次触摸点（手指1）  
    private Touch oldTouch2;  //上次触摸点（手指2）  
	/// <summary>
	/// Negative, so a positive wheel axis value shrinks the orthographic size and zooms in; an axis
	/// value of 0.1 changes the size by -15.
	/// </summary>
	private float ScrollWheelFactor = -150;
    /// <summary>
    /// Preset camera sizes cycled by SetGameCameraSize(); mCurSizeIndex is static, so the chosen
    /// step is shared by every instance and kept between them.
    /// </summary>
    public static int[] mSize = new int[3] { 300, 350, 450 };
    private static int mCurSizeIndex = 0;
    private int mCurSize = 0;
    /// <summary>
    /// State of the stepped zoom animation: mCurSize moves toward mEndSize by mSpeed per Update
    /// while mIsStartChangeSize is set, and mIsChangeSmall picks the direction.
    /// </summary>
    private int mEndSize = 0;
    private bool mIsChangeSmall = false;
    private bool mIsStartChangeSize = false;
    private int mSpeed = 5;

    void Awake()
	{
		if (mTran == null) mTran = transform;

		if (respondCollider==null)
		{
			respondCollider = GetComponent<BoxCollider>();
		}
		if (respondCollider==null)
		{
			respondCollider = GetComponentInChildren<BoxCollider>(true);
		}

        // Defaults to the first preset, then a saved size overrides it; the index is updated only
        // when the saved value, truncated to int, matches a preset, otherwise the earlier static
        // index stays.
        DisplayMap.GameCameraSize = mSize[0];

        if (PlayerPrefs.HasKey("Setting_CAMERA_SIZE") == true)
        {
            DisplayMap.GameCameraSize = PlayerPrefs.GetFloat("Setting_CAMERA_SIZE");
            for (int i = 0; i < mSize.Length;i++)
            {
                if (mSize[i] == (int)DisplayMap.GameCameraSize)
                {
                    mCurSizeIndex = i;
                }
            }
        }

        CameraManager.MainCamera.orthographicSize = DisplayMap.GameCameraSize;
    }

    /// <summary>
    /// Starts an animated step to the next preset, wrapping from the last back to the first, and
    /// saves the target at once; calls made while a step is running are ignored.
    /// </summary>
    public void SetGameCameraSize()
    {
        if (mIsStartChangeSize == true)
        {
            return;
        }

        // Starts from the preset at the current index rather than the live camera size, so a
        // pinch-adjusted size jumps to that preset on the first animated frame.
        mCurSize = mSize[mCurSizeIndex];

        ++mCurSizeIndex;
        if (mCurSizeIndex >= mSize.Length)
        {
            mCurSizeIndex = 0;
        }

        mEndSize = mSize[mCurSizeIndex];

        PlayerPrefs.SetFloat("Setting_CAMERA_SIZE", mEndSize);

        if (mCurSize > mEndSize)
        {
            mIsChangeSmall = true;
        }
        else
        {
            mIsChangeSmall = false;
        }

        // Integer division by 20: 300 to 350 gives 2, 350 to 450 gives 5, 450 to 300 gives 7.
        mSpeed = Mathf.Abs(mCurSize - mEndSize)/20;
        mIsStartChangeSize = true;
    }

    /// <summary>
    /// Sets the animation start value and the static preset index directly, with no range check;
    /// GetCurSize falls back to the first preset when the index is too large.
    /// </summary>
    public void SetCurSize(int param,int param1)
    {
        this.mCurSize = param;
        mCurSizeIndex = param1;
    }

    public static int GetCurSize()
    {
        if (mSize.Length <= mCurSizeIndex)
        {
            return mSize[0];
        }
        return mSize[mCurSizeIndex];
    }

    void Update()
	{

        // While the camera shake manager reports scaling on MainGame, the step animation pauses.
        if (mIsStartChangeSize == true)
        {
            if (CameraShakeEffectManager.Instance.CheckIsScaling("MainGame") == false)
            {
                if (mIsChangeSmall == true)
                {
                    // The step can pass the target: from 450 toward 300 at speed 7 the size goes
                    // 303, then 296, stops there, and that last value is applied.
                    if (mCurSize > mEndSize)
                    {
                        mCurSize -=mSpeed;
                    }

                    if (mCurSize <= mEndSize)
                    {
                        mIsStartChangeSize = false;
                    }
                }
                else
                {
                    if (mCurSize < mEndSize)
                    {
                        mCurSize += mSpeed;
                    }

                    if (mCurSize >= mEndSize)
                    {
                        mIsStartChangeSize = false;
                    }
                }

                DisplayMap.GameCameraSize = mCurSize;
                CameraManager.MainCamera.orthographicSize = DisplayMap.GameCameraSize;
            }
        }

        // Touch mode zooms by wheel or pinch, only while DisplayMap.mTarget is set; a nonzero
        // wheel value takes precedence over touches in the same frame.
        if (ScreenTouch)
		{
			if (DisplayMap.mTarget != null)
			{
                float wheel = Input.GetAxis("Mouse ScrollWheel");
				if ( wheel == 0 )
				{
					if ( Input.touchCount > 0 )
					{
                        Touch newTouch1 = Input.GetTouch(0);
                        if (Input.touchCount == 1 )
					    {
                            // A single finger only records its start; one-finger moves do nothing
                            // here.
                            if (newTouch1.phase == TouchPhase.Began)
                            {
                                oldTouch = newTouch1;
                                return;
                            }
                        }
                        else
                        {
                            Touch newTouch2 = Input.GetTouch(1);

                            // When the second finger lands, both positions become the baseline and
                            // no zoom is applied this frame.
                            if (newTouch2.phase == TouchPhase.Began)
                            {
                                oldTouch2 = newTouch2;
                                oldTouch1 = newTouch1;
                                return;
                            }

                            //计算老的两点距离和新的两点间距离，变大要放大模型，变小要缩放模型  
                            float oldDistance = Vector2.Distance(oldTouch1.position, oldTouch2.position);
                            float newDistance = Vector2.Distance(newTouch1.position, newTouch2.position);

                            //两个距离之差，为正表示放大手势， 为负表示缩小手势  
                            float offset = (newDistance - oldDistance) / 1;

                            // No zoom while either finger is over an NGUI collider, but the
                            // baseline below is still updated so the next frame measures from
                            // here.
                            if (!HitNGUI(newTouch1.position) && !HitNGUI(newTouch2.position))
                            {
                                SetGameCameraSize(-offset);
                            }

                            //备份上一次触摸点的位置，用于对比  
                            oldTouch1 = newTouch1;
                            oldTouch2 = newTouch2;
                        }
					}
				}
				else
				{
					SetGameCameraSize( wheel * ScrollWheelFactor );
				}
			}
		}
		else
		{
			// Rotation mode needs both a target transform and a collider to test the pointer
			// against.
			if (mTran == null
            || respondCollider == null)
                return;

            if (Input.GetMouseButton(0))
			{
				if( isRightHit(Input.mousePosition) == true)
				{
					float delta_x = Input.GetAxis("Mouse X");

                    // Horizontal mouse movement becomes a turn about the local Y axis of 25
                    // degrees per axis unit, negated; useModeCamera suppresses it.
                    Vector3 worldRota = Vector3.down * delta_x;
                    if (!useModeCamera)
					{
						if(mTran)
						{
							mTran.Rotate(worldRota * 25, Space.Self);
                        }
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds the change and clamps to MinFactor..MaxFactor: 540 plus 20 becomes 549.5, 160 minus 10
	/// becomes 157. mCurSizeIndex is left untouched.
	/// </summary>
	public static void SetGameCameraSize(float factor)
    {
        DisplayMap.GameCameraSize += factor;

        DisplayMap.GameCameraSize = DisplayMap.GameCameraSize > MaxFactor ? MaxFactor : DisplayMap.GameCameraSize;
        DisplayMap.GameCameraSize = DisplayMap.GameCameraSize < MinFactor ? MinFactor : DisplayMap.GameCameraSize;

        CameraManager.MainCamera.orthographicSize = DisplayMap.GameCameraSize;
    }

    /// <summary>
    /// Check if the input position hits the respond collider.
    /// </summary>

    bool isRightHit(Vector3 inputpos)
	{
		if (ScreenTouch)
		{
			return true;
		}
		
		if( respondCollider != null )
		{
			RaycastHit hit= AFRay(inputpos);

            // AFRay yields a default hit with no collider when nothing on the NGUI layer is under
            // the point.
            if (hit.collider == null)
			{
				return false;
			}

			// Only the nearest NGUI collider is tested, so another one in front hides the respond
			// collider.
			if (respondCollider.gameObject == hit.collider.gameObject)
			{
				return true;
			}
		}
        return false;
	}

	bool HitNGUI(Vector3 inputpos)
    {
        try
        {
            // When the ray hits nothing the collider is null, the member access throws, and the
            // catch turns that into false.
            RaycastHit hit = AFRay(inputpos);

            GameObject hitObject = hit.collider.gameObject;

            BuildPath(hitObject.transform);

            int ngui = LayerMask.NameToLayer("NGUI");

            if (hitObject.layer == ngui)
            {
                return true;
            }
        }
        catch(Exception)
        {
            return false;
        }

        return false;
    }

    public static RaycastHit AFRay(Vector3 pos)
    {
        RaycastHit hit;
        // Casts from UICamera.currentCamera through the screen point up to 1e8 units against the
        // NGUI layer mask only.
        Physics.Raycast(UICamera.currentCamera.ScreenPointToRay(pos), out hit, 1e8f, 1 << (LayerMask.NameToLayer("NGUI")));
        return hit;
    }

    /// <summary>
    /// Joins transform names from the root down with slashes, e.g. Btn under Panel under UIRoot
    /// gives UIRoot/Panel/Btn; any exception yields an empty string.
    /// </summary>
    public static string BuildPath(Transform tran)
    {
        try
        {
            string path = tran.name;

            for (Transform parent = tran.parent; parent != null; parent = parent.parent)
            {
                path = parent.name + "/" + path;
            }
			return path;
		}
		catch(Exception error)
		{
			
		}
		
        return "";
    }
}
