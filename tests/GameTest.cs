using System;
using System.Linq;
using Ads;
using com.coilads.unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and the game keep statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset engine (objects, time, input, PlayerPrefs) and fails if a script
/// threw on the way.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        Engine.Reset();
        UnityAdBanner.banners.Clear();
    }

    public void Dispose() => Assert.Empty(Engine.Errors);

    /// <summary>An object as a scene holds it: its fields are set before it wakes.</summary>
    protected static T Add<T>(Action<T> set = null, string name = null) where T : Component
    {
        GameObject o = new GameObject(name ?? typeof(T).Name);
        o.SetActive(false);
        T c = o.AddComponent<T>();
        set?.Invoke(c);
        o.SetActive(true);
        return c;
    }

    protected static GameObject Obj(string name = "Object") => new GameObject(name);

    protected static Text Text() => Add<Text>();

    protected static T With<T>(GameObject o) where T : Component => o.AddComponent<T>();

    /// <summary>The ball: tagged "Ball", with a collider and a rigidbody.</summary>
    protected static GameObject Ball(string name = "Ball")
    {
        GameObject ball = new GameObject(name) { tag = "Ball" };
        ball.AddComponent<Collider>();
        ball.AddComponent<Rigidbody>();
        return ball;
    }

    protected static void Enter(Component trigger, GameObject other)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
    }

    protected static void Collide(Component body, GameObject other)
    {
        body.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
    }

    /// <summary>An AdManager whose banner is a CoilAdsBanner, as every scene holds.</summary>
    protected static CoilAdsBanner Ads(string adUnit = null)
    {
        CoilAdsBanner banner = null;
        Add<AdManager>(a => a.banner = banner = With<CoilAdsBanner>(a.gameObject));
        banner.adUnit = adUnit;
        return banner;
    }

    /// <summary>The Android side's newest banner.</summary>
    protected static UnityAdBanner Banner => UnityAdBanner.banners.Last();

    protected static GUISkin Skin(int styles = 40)
    {
        return new GUISkin { customStyles = Enumerable.Range(0, styles).Select(n => new GUIStyle()).ToArray() };
    }

    /// <summary>Clicks the middle of the last thing drawn with this style.</summary>
    protected static void Click(GUIStyle style)
    {
        Rect r = Engine.Drawn.Last(d => d.style == style).rect;
        Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
    }

    protected static bool Drawn(GUIStyle style) => Engine.Drawn.Any(d => d.style == style);
}
