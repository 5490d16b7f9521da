/*
 * Drives a companion object that follows a Player3D at a sideways offset, with its position
 * corrected through GameRecastManager. SetPlayer binds the player and animator and reads a model
 * height, and AutoFly places the object and starts following. Each Update then calls
 * AdjustPosition (choose target and speed), MoveImpl (step toward the target, play run or stop,
 * refresh targetY) and UpDown (bring y to targetY), in that order. The three share the target
 * fields and the frame time cutTime.
 */
using UnityEngine;

public class PlayerTuTeng : MonoBehaviour
{
    public Player3D player;
    private float time;
    private float cutTime;
    protected bool autoFly = false;
    private float targetY;
    private bool isUp = true;//是否向上飘
    public float updownSpeed = 0.1f;//上下浮动速度
    public float offsetWidth = 2;//横向距离玩家p偏移量
    public float offsetWidthy = 0; //y偏移
    public float offsetHeight = 0;//纵向距离玩家p偏移量
    public float threshod = 5;//阈值
    public float resetHeightValue = 1; //用于直接重置高度的阈值
    private Player3DAnimator tutengAni;
    public bool isRun = false;

    private float moveTargetPixelX = 0;
    private float moveTargetPixelZ = 0;

    private bool checkIdSwim = false;

    public float moveSpeed = 3;

    public void SetPlayer(Player3D pl, int model_id = 0)
    {
        isRun = false;
        player = pl;
        tutengAni = GetComponent<Player3DAnimator>();
        if (model_id > 0)
        {
            pet_scene_heightDB dDB = JsonDB.Get_pet_scene_heightDB(model_id);
            if (dDB != null)
            {
                // The table height is in hundredths, so 150 gives an offsetHeight of 1.5.
                this.offsetHeight = dDB._height / 100f;
            }
        }
    }

    public void AutoFly()
    {
        if (player == null)
        {
            // With no player there is nothing to follow, so the object destroys itself.
            Destroy(gameObject);
            return;
        }

        InitPosition();
        autoFly = true;
    }

    //初始化位置
    void InitPosition()
    {
        // Taking the player's parent puts both objects in the same local space, so their local
        // coordinates can be compared directly.
        this.transform.parent = player.transform.parent;
        Vector3 localPos = player.transform.localPosition;
        localPos.x += offsetWidth;
        localPos.y += offsetWidthy;
        // The query is made with y set to 0. The returned y plus offsetHeight becomes both the
        // placed height and targetY, and a null result leaves the transform where it was.
        float[] v3 = GameRecastManager._instance.fixposition(new Vector3(localPos.x, 0, localPos.z), ref checkIdSwim);
        if (v3 != null)
        {
            this.transform.localPosition = new UnityEngine.Vector3(v3[0], v3[1] + offsetHeight, v3[2]);
            this.targetY = v3[1] + offsetHeight;
        }
        
        if(GameConfigManager.IS_AF_DEMO())
            LoggerHelper.Debug("位置==" + this.transform.localPosition.y);
    }
    private void Update()
    {
        if (player != null)
        {
            if (autoFly)
            {
                AdjustPosition();
                this.MoveImpl();
                UpDown();
            }
        }
    }

    protected void UpDown()
    {
        float y = this.transform.localPosition.y;

        float difValue = Mathf.Abs(y - targetY);
        if (difValue < threshod)
        {
            return;
        }

        // With the defaults (threshod 5, resetHeightValue 1), any gap that gets past the first
        // check is already larger than 1, so y jumps straight to targetY.
        if (difValue > resetHeightValue)
        {
            y = targetY;
        }
        else
        {
            isUp = y < targetY;
            if (isUp)
            {
                y += this.updownSpeed * cutTime;
            }
            else
            {
                y -= this.updownSpeed * cutTime;
            }
        }

        TransformExpand.AFSetY(this.transform, y);
    }


    public float GetRealX()
    {
        return this.transform.localPosition.x;
    }
    public float GetRealZ()
    {
        return this.transform.localPosition.z;
    }



    //与玩家角色的位置保持一致
    protected void AdjustPosition()
    {
        float x = player.GetTransformX();
        float topZ = player.GetTransformZ();

        Vector3 realPos = new Vector3(GetRealX(), 0, GetRealZ());
        Vector3 targetPos = realPos;
        targetPos.x = x + offsetWidth;
        targetPos.z = topZ;

        float difDistance = Vector3.Distance(realPos, targetPos);
        // A gap of more than 10 units re-runs the initial placement instead of walking there. Gaps
        // of 0.8 or less keep the previous target and speed.
        if (difDistance > 10)
        {
            InitPosition();
        }
        else if (difDistance > 0.8f)
        {

            moveTargetPixelX = x;
            moveTargetPixelZ = topZ;

            float speed = 1;
            string sSpeedRat = Global.GetGlobalConfig("PetMoveSpeedRat");
            if (!string.IsNullOrEmpty(sSpeedRat))
            {
                // The config value is a percentage: "150" gives 1.5, so a 2-unit gap yields a
                // moveSpeed of 3.
                speed = sSpeedRat.AFToInt(0) * 0.01f;
            }

            moveSpeed = difDistance * speed;
        }
    }

    public void MoveImpl()
    {
        // cutTime is the real time since the previous call, and both the step here and UpDown use
        // it.
        this.cutTime = Time.realtimeSinceStartup - time;
        time = Time.realtimeSinceStartup;

        // A zero in either target coordinate is read as no target yet.
        if (moveTargetPixelX == 0 || moveTargetPixelZ == 0)
        {
            return;
        }

        Vector3 realPos = new Vector3(GetRealX(), 0, GetRealZ());

        if (moveTargetPixelX == realPos.x && moveTargetPixelZ == realPos.z)
        {
            return;
        }

        Vector3 targetPos = realPos;
        targetPos.x = moveTargetPixelX + this.offsetWidth;
        targetPos.z = moveTargetPixelZ;

        if (Vector3.Distance(realPos, targetPos) > 1)
        {
            if (!isRun)
            {
                isRun = true;
                if (tutengAni != null)
                {
                    tutengAni.Run();
                }
            }

            Vector3 current = new Vector3(GetRealX(), 0, GetRealZ());
            Vector3 compareVec = targetPos - realPos;
            // Moves along the unit direction by cutTime times moveSpeed. For example, 0.02 s at
            // speed 3 moves 0.06 units.
            current = current + compareVec.normalized * this.cutTime * this.moveSpeed;

            Vector3 finalPosition = current;

            float[] v3 = GameRecastManager._instance.fixposition(new Vector3(finalPosition.x, 0, finalPosition.z), ref checkIdSwim);
            if (v3 != null)
            {
                this.transform.localPosition = new UnityEngine.Vector3(v3[0], v3[1] + offsetHeight, v3[2]);
                this.targetY = v3[1] + offsetHeight;
            }

            float angle = Player3DMoveUtil.GetAngle(targetPos, realPos);
            // The angle from GetAngle is turned by 180 degrees before it is applied as the Y
            // rotation.
            TransformExpand.AFSetEulerAnglesY(this.transform, angle - 180f);
        }
        else
        {
            if (isRun)
            {
                isRun = false;
                if (tutengAni != null)
                {
                    tutengAni.Stop();
                }
            }
        }
    }
}
