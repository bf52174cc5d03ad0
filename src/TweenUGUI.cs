/*
 * Moves, scales or rotates this object between StartPoint and EndPoint over TimeClamp seconds,
 * shaped by curveTest, with tweenKind choosing which property is written. Play runs StartToEnd
 * from progress 0, and PlayReverse runs EndToStart from the current progress. Each stops any
 * running tween first. The shared progress field, 0 at the start and 1 at the end, lets the
 * reverse take over where the forward run stopped. The forward run ends by raising tickStartEvent
 * and the reverse run by raising tickEndEvent. The B and N keys call Play and PlayReverse.
 */
using UnityEngine;
using System.Collections;

public class TweenUGUI : MonoBehaviour
{
    public delegate void StartEventHandle();
    public delegate void EndEventHandle();

    public event StartEventHandle tickStartEvent;
    public event EndEventHandle tickEndEvent;
    public Tweenkind tweenKind;
    RectTransform rectTransform;
    public AnimationCurve curveTest;
    public bool PlayAwake;
    public Vector3 StartPoint;
    public Vector3 EndPoint;
    Vector3 moveLength;//宽高
    float progress;
    public float TimeClamp;
    Quaternion targetQuaternion = Quaternion.identity;//目标四元数
    // Use this for initialization
    void Start()
    {
        moveLength = EndPoint - StartPoint;
        // rectTransform is fetched only for the RectTransform kind, because the other kinds write
        // transform directly.
        if (tweenKind == Tweenkind.RectTransform)
        {
            rectTransform = GetComponent<RectTransform>();
        }
        if (PlayAwake)
        {
            Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.B))
        {

            Play();
        }
        if (Input.GetKeyDown(KeyCode.N))
        {

            PlayReverse();
        }
    }
    /// <summary>
    /// 起点到终点
    /// </summary>
    public void Play()
    {
        // StopAllCoroutines stops every coroutine on this component, so a forward run and a
        // reverse run never write the transform at the same time.
        StopAllCoroutines();
        // moveLength is recomputed only here and in Start, so PlayReverse uses EndPoint and
        // StartPoint as they were at the last of those.
        moveLength = EndPoint - StartPoint;
        progress = 0;
        StartCoroutine(StartToEnd());
    }

    /// <summary>
    /// 终点到起点
    /// </summary>
    public void PlayReverse()
    {
        // progress is kept, so a reverse started mid-way continues from the current point.
        StopAllCoroutines();
        StartCoroutine(EndToStart());
    }
    /// <summary>
    /// 起点到终点
    /// </summary>
    /// <returns></returns>
    IEnumerator StartToEnd()
    {
        float startTime = Time.time;
        float weight = 0;
        if (progress != 0)
        {
            startTime = Time.time - progress * TimeClamp;
        }
        while (progress < 1)//只要不等于某值，就一直执行，实质是持续循环
        {
            // On the last frame progress can pass 1, for example 1.015 at 2.03 s into a 2 s tween.
            // That value is evaluated and applied before the loop exits and progress is pinned to
            // 1.
            progress = (Time.time - startTime) / TimeClamp;
            // The weight is the curve's value at progress. A linear 0..1 curve at progress 0.25
            // moves from (0,0,0) toward (8,0,0) and lands at (2,0,0). A curve value above 1
            // overshoots EndPoint.
            weight = curveTest.Evaluate(progress);
            if (tweenKind == Tweenkind.Transform)
            {
                transform.position = StartPoint + moveLength * weight;
            }
            else if (tweenKind == Tweenkind.RectTransform)
            {
                rectTransform.anchoredPosition = StartPoint + moveLength * weight;
            }
            else if (tweenKind == Tweenkind.LocalScale)
            {
                transform.localScale = StartPoint + moveLength * weight;
            }
            else if (tweenKind == Tweenkind.LocalPostion)
            {
                transform.localPosition = StartPoint + moveLength * weight;
            }
            else if (tweenKind == Tweenkind.Rotation)
            {
                // Each Euler angle is interpolated on its own, so going from 0 to 270 on y turns
                // 270 degrees rather than the shorter 90.
                float x = StartPoint.x + moveLength.x * weight;
                float y = StartPoint.y + moveLength.y * weight;
                float z = StartPoint.z + moveLength.z * weight;
                targetQuaternion.eulerAngles = new Vector3(x, y, z);
                transform.rotation = targetQuaternion;
            }
            else if (tweenKind == Tweenkind.LocalRotation)
            {
                float x = StartPoint.x + moveLength.x * weight;
                float y = StartPoint.y + moveLength.y * weight;
                float z = StartPoint.z + moveLength.z * weight;
                targetQuaternion.eulerAngles = new Vector3(x, y, z);
                transform.localRotation = targetQuaternion;
            }
            // yield return 0 waits one frame, so the position is updated once per frame.
            yield return 0;
        }
        progress = 1;
        if (tickStartEvent != null)
        {
            tickStartEvent();
        }
    }
    /// <summary>
    /// 终点到起点
    /// </summary>
    /// <returns></returns>
    IEnumerator EndToStart()
    {
        float startTime = Time.time;
        float weight = 0;
        if (progress != 1)
        {
            // Back-dates the start so the reverse resumes at progress: 0.75 with TimeClamp 2 gives
            // 0.5 s elapsed, and 1 - 0.5/2 = 0.75.
            startTime = Time.time - (1 - progress) * TimeClamp;
        }
        // If nothing has played yet, progress is 0 on entry, so the loop is skipped and
        // tickEndEvent is raised without moving the object.
        while (progress > 0)//只要不等于某值，就一直执行，实质是持续循环
        {
            // Progress falls from 1 toward 0 and can dip just below 0 on the last frame before it
            // is pinned to 0.
            progress = 1 - (Time.time - startTime) / TimeClamp;
            weight = curveTest.Evaluate(progress);
            if (tweenKind == Tweenkind.Transform)
            {
                transform.position = StartPoint + moveLength * weight;
            }
            else if (tweenKind == Tweenkind.RectTransform)
            {
                rectTransform.anchoredPosition = StartPoint + moveLength * weight;
            }
            else if (tweenKind == Tweenkind.LocalScale)
            {
                transform.localScale = StartPoint + moveLength * weight;
            }
            else if (tweenKind == Tweenkind.LocalPostion)
            {
                transform.localPosition = StartPoint + moveLength * weight;
            }
            else if (tweenKind == Tweenkind.Rotation)
            {
                float x = StartPoint.x + moveLength.x * weight;
                float y = StartPoint.y + moveLength.y * weight;
                float z = StartPoint.z + moveLength.z * weight;
                targetQuaternion.eulerAngles = new Vector3(x, y, z);
                transform.rotation = targetQuaternion;
            }
            else if (tweenKind == Tweenkind.LocalRotation)
            {
                float x = StartPoint.x + moveLength.x * weight;
                float y = StartPoint.y + moveLength.y * weight;
                float z = StartPoint.z + moveLength.z * weight;
                targetQuaternion.eulerAngles = new Vector3(x, y, z);
                transform.localRotation = targetQuaternion;
            }
            yield return 0;
        }
        progress = 0;
        if (tickEndEvent != null)
        {
            tickEndEvent();
        }
    }
}
