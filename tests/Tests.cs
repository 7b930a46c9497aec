/*
 * xUnit checks of the game running on the stub engine: each test builds a fresh Scene, advances
 * frames by hand and compares state and console output as one tuple. Engine.All and
 * AdManager.Instance are static, so the constructor clears them first, and Console output is
 * captured so that Said holds all the text printed so far. The tests expect LOAD and BANNER to be
 * printed first, and Said[12..] skips those 12 characters (5 plus 7).
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
    readonly System.IO.StringWriter output = new();
    readonly Scene s;

    public Tests()
    {
        Engine.All.Clear();
        AdManager.Instance = null;
        System.Console.SetOut(output);
        s = new Scene();
    }

    string Said => output.ToString();

    [Fact]
    public void AdsAtStart()
    {
        var second = new GameObject("Second").AddComponent<AdManager>();
        // Expects the second AdManager to be destroyed, the first to stay Instance, and the reward
        // video to be loaded after one frame.
        Engine.Frame(1);
        Assert.Equal((false, s.Ads, true, "LOAD\nBANNER\n"), ((bool)second, AdManager.Instance, s.Ads.isloadreward(), Said));
    }

    [Fact]
    public void Interstitial()
    {
        s.Ads.ShowInterstitial();
        Engine.Frame(1);
        s.Ads.ShowInterstitial();
        // Show queues the closed event for the next frame, so the flag must still be set here.
        Assert.True(s.Ads.InterstitialLoaded);
        Engine.Frame(1);
        Assert.Equal((false, true, "not Loaded yet\nInterstitial Loaded and Showed\ninterstitial is closed\n"), (s.Ads.InterstitialLoaded, s.Ads.IntersititialClosed, Said[12..]));
    }

    [Fact]
    public void RewardedVideo()
    {
        Engine.Frame(1);
        s.Ads.ShowRewardVideo();
        Engine.Frame(1);
        Engine.Frame(1);
        s.Ads.ShowRewardVideo();
        Engine.Frame(1);
        Assert.EndsWith("reward\nplayer is rewarded\nreward\n", Said);
    }

    [Fact]
    public void TowerPaint()
    {
        Engine.Frame(1);
        var t = s.Diamond.transform;
        // Diamond is the tower's third child, and its x and z scales are only checked against a
        // range.
        Assert.Equal(("Red", 40f, 1f), (t.GetComponent<MeshRenderer>().material.name, t.localEulerAngles.y, t.localScale.y));
        Assert.InRange(t.localScale.x, 0.5f, 1.3f);
        Assert.InRange(t.localScale.z, 0.5f, 1.3f);
    }

    [Fact]
    public void BulletLifetime()
    {
        var bullet = Scene.Fire(Scene.Part("Wall"));
        // The bullet started in Fire's 0.1-second frame, so it must still exist 2.9 seconds later
        // and be gone by 3.1 seconds.
        Engine.Frame(2.9f);
        Assert.Equal((true, "LOAD\nBANNER\n"), ((bool)bullet, Said));
        Engine.Frame(0.2f);
        Assert.False(bullet);
    }

    [Fact]
    public void ObstacleHit()
    {
        var bullet = Scene.Fire(s.Obstacle);
        var o = s.Obstacle.transform;
        Assert.Equal((-1f, 1f, true, 1, -1, 1, false), (s.Tower.transform.position.y, o.position.y, o.parent == null, s.Game.ObstaclesDestroyed, s.Game.CurrentObstaclestoDestroy, PlayerPrefs.GetInt("Shots"), (bool)bullet));
        // Two frames are needed because a 1-second coroutine uses one frame to start its wait and
        // a later frame to get past it.
        Engine.Frame(1);
        Engine.Frame(1);
        Assert.Equal(("Hit\n", false), (Said[12..], (bool)s.Obstacle));
    }

    [Fact]
    public void DiamondHit()
    {
        var bullet = Scene.Fire(s.Diamond);
        Assert.Equal(("Win\n", 1, false), (Said[12..], PlayerPrefs.GetInt("Gem"), s.Diamond || bullet));
    }

    [Fact]
    public void TreasureHit()
    {
        s.Treasure.transform.position = new(1, 2, 3);
        var bullet = Scene.Fire(s.Treasure);
        // The newest GameObject in All should be the box clone, placed at the treasure's y of 2.
        var box = Engine.All.OfType<GameObject>().Last().transform;
        Assert.Equal(("Hit\n", "RedYelloBox(Clone)", 2f, 2, -1, false), (Said[12..], box.name, box.position.y, s.Treasure.GetComponent<Treasure>().TreasureHealth, s.Game.CurrentObstaclestoDestroy, (bool)bullet));
    }

    [Fact]
    public void LevelFail()
    {
        Scene.Fire(Scene.Part("Stop"), true);
        Assert.Equal((false, true, "Fail\n"), (s.Game.GameStarted, s.Panel.activeSelf, Said[12..]));
    }
}
