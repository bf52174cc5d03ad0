/*
 * Drives TouchUtils, an orbiting camera, with fake axes and touches. The constructor puts the
 * target at (1, 2, 3) and the camera distance at 5, counts the move and zoom callbacks, selects
 * the WindowsEditor platform and runs one frame before any test turns a feature on. The tests
 * check angles, distance limits, callback counts and that the target itself stays where it was.
 */
using UnityEngine;
using Xunit;

public class TouchUtilsTests : EngineTest
{
    readonly GameObject target;
    readonly TouchUtils camera;
    int moved, zoomed;

    public TouchUtilsTests()
    {
        target = new GameObject("target");
        camera = new GameObject("camera").AddComponent<TouchUtils>();
        target.transform.position = new Vector3(1, 2, 3);
        camera.target = target;
        camera.distance = 5;
        camera.moveEvent = go => moved++;
        camera.zoomEvent = go => zoomed++;
        Engine.SetPlatform(RuntimePlatform.WindowsEditor);
        // This frame runs before any Open flag is set by the tests.
        Engine.Frame(0.1f);
    }

    [Fact]
    public void AxesOrbitTheCameraAroundTheTargetWithinTheLimits()
    {
        camera.OpenRota = camera.OpenMove = true;
        Engine.SetAxis("Horizontal", 1);
        Engine.SetAxis("Vertical", 1);
        for (int i = 0; i < 10; i++) Engine.Frame(0.1f);
        // After ten frames at full axis input, x reads 250 and y holds at the limit 80.
        Assert.Equal(250, camera.x, 3);
        Assert.Equal(80, camera.y, 3);
        Near(new Vector3(80, 250, 0), camera.transform.rotation.eulerAngles);
        Vector3 offset = camera.transform.position - target.transform.position;
        Assert.Equal(5, Mathf.Sqrt(offset.x * offset.x + offset.y * offset.y + offset.z * offset.z), 3);
        // The camera sits 5 units from the target along the rotated back axis (0, 0, -5).
        Near(Quaternion.Euler(80, 250, 0) * new Vector3(0, 0, -5), offset);
        Near(new Vector3(1, 2, 3), target.transform.position);
        Near(new Vector3(0, 0, 0), target.transform.rotation.eulerAngles);
        // moveEvent fires once per frame, ten times.
        Assert.Equal(10, moved);
    }

    [Fact]
    public void ScrollWheelChangesTheDistanceWithinItsRange()
    {
        camera.OpenZoom = true;
        camera.distance = 19.98f;
        Engine.SetAxis("Mouse ScrollWheel", 1);
        Engine.Frame(0.1f);
        // Starting at 19.98, scrolling up stops at 20, the top of the range.
        Assert.Equal(20, camera.distance, 3);
        Engine.SetAxis("Mouse ScrollWheel", -1);
        Engine.Frame(0.1f);
        // Scrolling down then takes off 0.05, giving 19.95. Both frames count as zooms.
        Assert.Equal(19.95, camera.distance, 3);
        Assert.Equal(2, zoomed);
    }

    [Fact]
    public void TwoTouchesMovingApartGrowTheDistance()
    {
        camera.OpenZoom = true;
        Engine.SetPlatform(RuntimePlatform.Android);
        // The two touches start 5 apart (a 3-4-5 triangle) and then move to 10 apart (6, 8); the
        // distance grows from 5 to 5.1.
        Engine.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(0, 0) }, new Touch { phase = TouchPhase.Moved, position = new Vector2(3, 4) });
        Engine.Frame(0.1f);
        Engine.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(0, 0) }, new Touch { phase = TouchPhase.Moved, position = new Vector2(6, 8) });
        Engine.Frame(0.1f);
        Assert.Equal(5.1, camera.distance, 3);
        Assert.Equal(2, zoomed);
    }
}
