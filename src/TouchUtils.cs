/*
 * Orbits this object's transform around target. Update turns input into the angles x and y and the
 * zoom distance, and raises the isMoving, isRota and isZooming flags. LateUpdate then applies and
 * clears each flagged step only when its Open switch is on, and reports it through rotaEvent,
 * moveEvent or zoomEvent with target. In the Windows editor the keyboard axes and mouse wheel
 * drive it. Elsewhere a single-finger drag rotates and a two-finger pinch zooms.
 */
using UnityEngine;
using System;

public class TouchUtils : MonoBehaviour
{
    //模型对象
    public GameObject target;
    //缓存中间向量
    private Vector3 offset;
    //摄像机绕Y轴左右旋转的角度
    public float x;
    //摄像机绕X轴上下旋转的角度
    public float y;
    //缩放视距
    public float distance = 1;
    //摄像机在X轴上左右移动速度
    public float xSpeed = 250;
    // 摄像机绕X轴上下旋转的速度
    public float ySpeed = 120;
    //缩放速度
    public float dis = 0.05f;
    //缩小最小距离
    public float minDistance = 1;
    //缩小最大距离
    public float maxDistance = 20;
    //上下可观察物体的最小角度
    public float yMinLimit = -20;
    //上下可观察物体的最大角度
    public float yMaxLimit = 80;
    //存储移动值
    public Action<GameObject> moveEvent;
    public Action<GameObject> rotaEvent;
    public Action<GameObject> zoomEvent;
    /// <summary>
    /// 触摸点的偏移位置
    /// </summary>
    public Vector2 touchDeltaPosition;

    /// <summary>
    /// 第一个手指第上一个点的位置
    /// </summary>
    Vector2 oldPosition1 = new Vector2();
    /// <summary>
    /// 第二个手指第上一个点的位置
    /// </summary>
    Vector2 oldPosition2 = new Vector2();
    /// <summary>
    /// 暂存第一个手指的位置
    /// </summary>
    Vector3 tempPosition1 = new Vector3();
    /// <summary>
    /// 暂存第二个手指的位置
    /// </summary>
    Vector3 tempPosition2 = new Vector3();
    //是否可投
    public bool OpenRota;
    //是否可以缩放
    public bool OpenZoom;
    //是否可以移动
    public bool OpenMove;
    //----移动逻辑----
    private bool isMoving;
    //----缩放逻辑----
    private bool isZooming;
    //---旋转逻辑-----
    private bool isRota;
    // Use this for initialization
    void Start()
    {
        // Starting from the current rotation keeps the first orbit from snapping: x takes the yaw
        // (euler y), y takes the pitch (euler x), and roll is dropped.
        Vector3 firstAngles = transform.eulerAngles;
        x = firstAngles.y;
        y = firstAngles.x;
    }

    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            //wadx控制物体移动
            float moveX = Input.GetAxis("Horizontal");
            float moveY = Input.GetAxis("Vertical");
            // Any nonzero axis counts, and the same input raises both isMoving and isRota, so the
            // move and rotate events fire together.
            if (Mathf.Abs(moveX) > 0 || Mathf.Abs(moveY) > 0)
            {
                // Each frame adds its step to the angles, e.g. axis 1 × 250 × 0.02 s = 5.
                x += moveX * xSpeed * Time.deltaTime;
                y += moveY * ySpeed * Time.deltaTime;
                isMoving = true;
                isRota = true;
            }
            // Each wheel frame changes distance by dis until it passes a limit; the result is
            // clamped to minDistance..maxDistance only in LateUpdate when OpenZoom is on.
            if (Input.GetAxis("Mouse ScrollWheel") > 0)
            {
                if (distance <= maxDistance)
                {
                    distance += dis;
                }
                isZooming = true;
            }
            if (Input.GetAxis("Mouse ScrollWheel") < 0)
            {
                if (distance >= minDistance)
                {
                    distance -= dis;
                }
                isZooming = true;
            }
        }
        else
        {
            if (Input.touchCount > 1)
            {
                Debug.LogError(Input.touchCount + "******" + (Input.GetTouch(0).phase == TouchPhase.Moved) + "********" + (Input.GetTouch(1).phase == TouchPhase.Moved));
            }
            //触摸开始
            if (Input.touchCount == 1)
            {
                // The count must be exactly one, so rotation stops once a second finger lands. The
                // angles come from the Mouse X and Mouse Y axes, and the touch delta is only left
                // in the public touchDeltaPosition.
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    //此处DeltaPosition用法
                    touchDeltaPosition = Input.GetTouch(0).deltaPosition;
                    x += Input.GetAxis("Mouse X") * xSpeed * Time.deltaTime;
                    y += Input.GetAxis("Mouse Y") * ySpeed * Time.deltaTime;
                    isMoving = true;
                    isRota = true;
                }
            }
            if (Input.touchCount > 1)
            {
                // A new pinch measures from where its fingers land, not from an earlier pinch.
                if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began)
                {
                    oldPosition1 = Input.GetTouch(0).position;
                    oldPosition2 = Input.GetTouch(1).position;
                }
                if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    // With zoom off this returns from Update altogether, and oldPosition1 and
                    // oldPosition2 keep the points from where the fingers landed.
                    if (!OpenZoom) return;
                    //第一个手指的位置
                    tempPosition1 = Input.GetTouch(0).position;
                    //第二个手指的位置
                    tempPosition2 = Input.GetTouch(1).position;
                    //标记缩放动作
                    isZooming = true;
                    //2.计算两点的距离，是否变长，判断是放大缩小
                    if (isEnlarge(oldPosition1, oldPosition2, tempPosition1, tempPosition2))
                    {
                        if (distance <= maxDistance)
                        {
                            distance += dis;
                        }
                    }
                    else
                    {
                        if (distance >= minDistance)
                        {
                            distance -= dis;
                        }
                    }
                    // Saving this frame's points makes the next test frame-to-frame, so each frame
                    // of spreading fingers adds one dis step however far they moved.
                    oldPosition1 = tempPosition1;
                    oldPosition2 = tempPosition2;
                }
            }
        }
    }
    /// <summary>
    /// oP1是：上一次第一个手指的位置
    /// oP2是：上一次第二个手指的位置
    /// nP1是：这一次第一个手指的位置
    /// nP2是：这一次第二个手指的位置
    /// </summary>
    /// <param name="oP1"></param>
    /// <param name="oP2"></param>
    /// <param name="nP1"></param>
    /// <param name="nP2"></param>
    /// <returns></returns>
    bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        //函数传入上一次触摸两点的位置，与本次触摸两点的位置计算出用户的手势
        float oldLength = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
        float newLength = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
        // Example: old points (0,0) and (100,0) with new points (0,0) and (120,0) give 100 < 120,
        // so the result is true and distance grows. Equal lengths return false and count as a
        // pinch inward.
        if (oldLength < newLength)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public void LateUpdate()
    {
        //------旋转逻辑------
        if (OpenRota && isRota)
        {
            y = ClampAngle(y, yMinLimit, yMaxLimit);
            Quaternion rotation = Quaternion.Euler(y, x, 0);
            // The camera sits distance units along -Z, rotated, from the target position;
            // distance 5 gives (0,0,-5) before rotation.
            offset.Set(0, 0, -1 * distance);
            // A zoom on its own does not set isRota, so a new distance reaches the position only
            // the next time this branch runs.
            Vector3 position = rotation * offset + target.transform.position;
            transform.rotation = rotation;
            transform.position = position;
            // Clearing the flag leaves the transform untouched until Update raises it again.
            isRota = false;
            if (rotaEvent != null)
            {
                rotaEvent(target);
            }
        }
        //------移动逻辑------
        if (OpenMove && isMoving)
        {
            // Nothing is applied for a move here; the branch only clears the flag and notifies
            // moveEvent listeners.
            isMoving = false;
            if (moveEvent != null)
            {
                moveEvent(target);
            }
        }
        //------缩放逻辑------
        if (OpenZoom && isZooming)
        {
            // With the default limits of 1 and 20, a wheel step that reached 20.05 is pulled back
            // to 20, and 0.95 becomes 1.
            if (distance <= minDistance)
            {
                distance = minDistance;
            }
            if (distance >= maxDistance)
            {
                distance = maxDistance;
            }
            if (zoomEvent != null)
            {
                zoomEvent(target);
            }
            isZooming = false;
        }
    }
    static float ClampAngle(float angle, float min, float max)
    {
        // The angle is wrapped once by 360 before clamping: 400 becomes 40, and -370 becomes -10,
        // which lies inside the default -20..80. A value still beyond that range after one wrap is
        // clamped, so 800 becomes 440 and then 80.
        if (angle < -360) angle += 360;
        if (angle > 360) angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }
}
