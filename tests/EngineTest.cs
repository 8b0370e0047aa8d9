using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh game, one at a time, since the engine's state is static.</summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        Host.Reset();
    }

    protected static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();
}
