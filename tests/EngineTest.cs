using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine stand-in.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        // xUnit builds a new instance for each test, so every test starts from a reset engine.
        Engine.Reset();
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        // Each component may differ by up to 1e-3 to allow for float rounding.
        Assert.True(System.Math.Abs(expected.x - actual.x) < 1e-3 && System.Math.Abs(expected.y - actual.y) < 1e-3
            && System.Math.Abs(expected.z - actual.z) < 1e-3, "expected " + expected + ", got " + actual);
    }
}
