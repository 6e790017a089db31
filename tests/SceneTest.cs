using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and builds the few objects its script finds.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        Random.InitState(7);
    }

    protected static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static void Run(int frames, float deltaTime)
    {
        for (var i = 0; i < frames; i++)
            Engine.Frame(deltaTime);
    }

    protected static int Count(string name) => Engine.Scene.Count(o => o.name == name);

    protected static void Near(float expected, float actual) => Assert.Equal(expected, actual, 0.01f);

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Near(expected.x, actual.x);
        Near(expected.y, actual.y);
        Near(expected.z, actual.z);
    }

    /// <summary>"Text_Scoree" with SCOREDRAW, its five Texts and the "explosion" prefab.</summary>
    protected static SCOREDRAW Hud()
    {
        var hud = Add<SCOREDRAW>("Text_Scoree");
        hud.textdraw_1 = hud.gameObject.AddComponent<Text>();
        hud.textdraw_2 = new GameObject("Credits").AddComponent<Text>();
        hud.textdraw_3 = hud.textdraw_4 = hud.textdraw_5 = new GameObject("Other").AddComponent<Text>();
        hud.explosion_1 = Engine.Prefab("explosion").transform;
        return hud;
    }
}
