using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComponentTests : EngineTest
{
    /// <summary>
    /// Nested subclasses give the generic singleton bases concrete types; Audio uses the
    /// MonoBehaviour-based one.
    /// </summary>
    public class Audio : SingerMonoObject<Audio>
    {
    }

    public class Settings : SingerObject<Settings>
    {
    }

    [Fact]
    public void LayoutGroupUtilsSetsPaddingAndCentresExpandedChildren()
    {
        HorizontalLayoutGroup group = new GameObject("row").AddComponent<HorizontalLayoutGroup>();
        LayoutGroupUtils.SetHorizontalLayoutGroup(group, 3, 4, true);
        // Expected values in order: left 3, right 4, MiddleCenter, width controlled, height not,
        // both expanded.
        Assert.Equal(new object[] { 3, 4, TextAnchor.MiddleCenter, true, false, true, true },
            new object[] { group.padding.left, group.padding.right, group.childAlignment, group.childControlWidth, group.childControlHeight, group.childForceExpandWidth, group.childForceExpandHeight });
    }

    [Fact]
    public void MeshRendererUtilsOffsetsTheBaseOrder()
    {
        GameObject go = new GameObject("mesh");
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        MeshRendererUtils utils = go.AddComponent<MeshRendererUtils>();
        utils.sortingOrder = 5;
        utils.SetSortingOrder(2);
        // The base order 5 plus the argument 2 gives 7 on the renderer.
        Assert.Equal(7, renderer.sortingOrder);
    }

    [Fact]
    public void SingletonsAreMadeOnceAndTheMonoOneLandsOnGameManager()
    {
        // GameManager must not exist until the first Instance call creates it.
        Assert.Null(GameObject.Find("GameManager"));
        Audio audio = Audio.Instance;
        Assert.Same(GameObject.Find("GameManager"), audio.gameObject);
        Assert.Same(audio, Audio.Instance);
        Assert.Same(Settings.Instance, Settings.Instance);
    }

    [Fact]
    public void ThreadComponentStartRunsCalOnAThread()
    {
        ThreadComponent component = new GameObject("worker").AddComponent<ThreadComponent>();
        // One frame lets the component start its thread.
        Engine.Frame(0.1f);
        // Polls for up to 100 × 50 ms = 5 seconds before giving up.
        for (int i = 0; i < 100 && !component.IsOver; i++) Thread.Sleep(50);
        Assert.True(component.IsOver);
        Assert.Same(component, component.Instance);
    }

    [Fact]
    public void UIDepthSetsEveryRendererUnderTheRoot()
    {
        GameObject root = new GameObject("root"), child = new GameObject("child"), leaf = new GameObject("leaf");
        child.transform.parent = root.transform;
        leaf.transform.parent = child.transform;
        Renderer[] renderers = { root.AddComponent<SpriteRenderer>(), child.AddComponent<MeshRenderer>(), leaf.AddComponent<SpriteRenderer>() };
        UIDepth depth = root.AddComponent<UIDepth>();
        depth.InitOrderInLayer(3);
        Assert.All(renderers, r => Assert.Equal(3, r.sortingOrder));
        // Disabling and then enabling must reapply the new order 9 to all three renderers, down to
        // the grandchild.
        depth.enabled = false;
        depth.orderInLayer = 9;
        depth.enabled = true;
        Assert.All(renderers, r => Assert.Equal(9, r.sortingOrder));
    }
}
