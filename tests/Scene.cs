using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Shared helper: a new scene with the console captured, and the inspector's part.
static class Scene
{
    public static StringWriter Log;

    public static void New()
    {
        Engine.NewScene();
        Time.timeScale = 1f;
        Log = new StringWriter();
        Console.SetOut(Log);
    }

    public static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        return new GameObject(name) { tag = tag }.AddComponent<T>();
    }

    public static void SetPrivate(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
