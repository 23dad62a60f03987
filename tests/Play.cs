using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the stand-in's static scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Does the host's part for the tests: scenes, objects, frames and trigger messages.
static class Play
{
    // A new scene, as a level loads, with a PlayerData already awake; with keepSave it reads the
    // save folder of the scene before, else a new empty one.
    public static PlayerData Scene(bool keepSave = false)
    {
        Host.Reset();
        if (!keepSave)
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }
        Add<PlayerData>("PlayerData");
        Frames();
        return PlayerData.control;
    }

    // What the save files hold, read by a fresh PlayerData.
    public static PlayerData Saved()
    {
        PlayerData data = new GameObject("Saved").AddComponent<PlayerData>();
        UnityEngine.Object.Destroy(data.gameObject);
        data.Load();
        data.LoadItem();
        data.LoadSetting();
        return data;
    }

    public static GameObject Make(string name = "Object", float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector2(x, y);
        return go;
    }

    public static T Add<T>(string name = "Object", float x = 0, float y = 0) where T : Component, new()
    {
        return Make(name, x, y).AddComponent<T>();
    }

    public static void Frames(int count = 1, float step = 0.25f)
    {
        for (int i = 0; i < count; i++)
        {
            Host.Frame(step);
        }
    }

    // What read gives after each of count frames.
    public static float[] Track(Func<float> read, int count, float step = 0.25f)
    {
        return Enumerable.Range(0, count).Select(_ =>
        {
            Frames(1, step);
            return read();
        }).ToArray();
    }

    public static GameObject Hero(float x = 0, float y = 0, string tag = "Paperbox")
    {
        Collider2D collider = Add<Collider2D>("Mr.Paperbox", x, y);
        collider.gameObject.tag = tag;
        return collider.gameObject;
    }

    public static void Enter(Component trigger, GameObject other, string message = "OnTriggerEnter2D")
    {
        trigger.gameObject.SendMessage(message, other.GetComponent<Collider2D>());
    }

    public static float X(Component c) => c.transform.position.x;

    public static float Y(Component c) => c.transform.position.y;

    // A public field by name, for the numbered series such as Dog_11 to Dog_103.
    public static object Get(object obj, string field) => obj.GetType().GetField(field).GetValue(obj);

    public static void Set(object obj, string field, object value) => obj.GetType().GetField(field).SetValue(obj, value);

    public static readonly int[] Levels = { 11, 12, 13, 21, 22, 23, 31, 32, 33, 41, 42, 43, 51, 52, 53, 61, 62, 63, 71, 72, 73, 81, 82, 83, 91, 92, 93, 101, 102, 103 };
}
