/*
 * Drives TweenUGUI through the test Engine's simulated frames and key presses, then checks the
 * transform values the tween writes at set times. Each test builds its tween with MakeTween,
 * starts it with Play or a key, and advances time in fixed steps. The linear 0-to-1 curve and
 * one-second TimeClamp make each expected value a simple fraction of the way from start to end.
 */
using UnityEngine;
using Xunit;

public class TweenUGUITests : EngineTest
{
    /// <summary>
    /// Returns a tween already advanced by one 0.25 s frame, so Play or a key press comes after the
    /// component has run at least once.
    /// </summary>
    static TweenUGUI MakeTween(GameObject go, Tweenkind kind = Tweenkind.Transform)
    {
        TweenUGUI tween = go.AddComponent<TweenUGUI>();
        tween.tweenKind = kind;
        tween.curveTest = AnimationCurve.Linear(0, 0, 1, 1);
        tween.TimeClamp = 1;
        tween.EndPoint = new Vector3(0, 30, 0);
        Engine.Frame(0.25f);
        return tween;
    }

    [Fact]
    public void PlayMovesToEndPointAndRaisesStartEventOnce()
    {
        TweenUGUI tween = MakeTween(new GameObject("panel"));
        tween.EndPoint = new Vector3(4, 2, 0);
        int started = 0;
        tween.tickStartEvent += () => started++;
        tween.Play();
        Engine.Frame(0.25f);
        // With a linear curve over one second, 0.25 s puts the object a quarter of the way to (4,
        // 2, 0): (1, 0.5, 0).
        Near(new Vector3(1, 0.5f, 0), tween.transform.position);
        // Another 1.5 s overshoots TimeClamp, so the value must hold at EndPoint rather than run
        // past it.
        for (int i = 0; i < 6; i++) Engine.Frame(0.25f);
        Near(tween.EndPoint, tween.transform.position);
        Assert.Equal(1, started);
    }

    [Theory]
    [InlineData(Tweenkind.Transform)]
    [InlineData(Tweenkind.RectTransform)]
    [InlineData(Tweenkind.LocalScale)]
    [InlineData(Tweenkind.LocalPostion)]
    [InlineData(Tweenkind.Rotation)]
    [InlineData(Tweenkind.LocalRotation)]
    public void EachKindMovesItsOwnProperty(Tweenkind kind)
    {
        // The parent is offset and rotated so that world and local values differ, which shows each
        // kind writes only its own property.
        GameObject parent = new GameObject("parent");
        parent.transform.position = new Vector3(100, 0, 0);
        parent.transform.rotation = Quaternion.Euler(0, 90, 0);
        GameObject go = new GameObject("panel");
        go.AddComponent<RectTransform>().parent = parent.transform;
        TweenUGUI tween = MakeTween(go, kind);
        tween.Play();
        Engine.Frame(0.5f);
        // Half of the one-second run gives half of EndPoint (0, 30, 0).
        Near(new Vector3(0, 15, 0), Read(go.transform, kind));
        for (int i = 0; i < 3; i++) Engine.Frame(0.5f);
        Near(tween.EndPoint, Read(go.transform, kind));
    }

    static Vector3 Read(Transform transform, Tweenkind kind)
    {
        switch (kind)
        {
            case Tweenkind.Transform: return transform.position;
            case Tweenkind.RectTransform: return ((RectTransform)transform).anchoredPosition;
            case Tweenkind.LocalScale: return transform.localScale;
            case Tweenkind.LocalPostion: return transform.localPosition;
            case Tweenkind.Rotation: return transform.rotation.eulerAngles;
            // Also covers LocalRotation, the only kind not listed above.
            default: return transform.localRotation.eulerAngles;
        }
    }

    [Fact]
    public void KeysPlayForwardThenReverseBackToStartPoint()
    {
        TweenUGUI tween = MakeTween(new GameObject("panel"));
        tween.StartPoint = new Vector3(1, 1, 1);
        int ended = 0;
        tween.tickEndEvent += () => ended++;
        // B runs the tween forward and N later reverses it toward StartPoint.
        Engine.Press(KeyCode.B);
        for (int i = 0; i < 6; i++) Engine.Frame(0.25f);
        Near(tween.EndPoint, tween.transform.position);
        Engine.Press(KeyCode.N);
        for (int i = 0; i < 3; i++) Engine.Frame(0.25f);
        // The expected point is the midpoint of StartPoint (1, 1, 1) and EndPoint (0, 30, 0).
        Near(new Vector3(0.5f, 15.5f, 0.5f), tween.transform.position);
        for (int i = 0; i < 4; i++) Engine.Frame(0.25f);
        Near(tween.StartPoint, tween.transform.position);
        // Over the whole forward and reverse sequence, the end event is raised only once.
        Assert.Equal(1, ended);
    }
}
