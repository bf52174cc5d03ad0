using UnityEngine;
using Xunit;

public class TweenUGUITests : EngineTest
{
    [Fact]
    public void PlayMovesToEndPointAndRaisesStartEventOnce()
    {
        TweenUGUI tween = new GameObject("panel").AddComponent<TweenUGUI>();
        tween.curveTest = AnimationCurve.Linear(0, 0, 1, 1);
        tween.TimeClamp = 1;
        tween.EndPoint = new Vector3(4, 2, 0);
        int started = 0;
        tween.tickStartEvent += () => started++;
        Engine.Frame(0.25f);
        tween.Play();
        Engine.Frame(0.25f);
        Near(new Vector3(1, 0.5f, 0), tween.transform.position);
        for (int i = 0; i < 6; i++) Engine.Frame(0.25f);
        Near(tween.EndPoint, tween.transform.position);
        Assert.Equal(1, started);
    }
}
