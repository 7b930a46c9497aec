// Stand-in for the Google Mobile Ads plug-in: an ad loads, or closes once shown, by the next frame.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api;

public class AdRequest { public class Builder { public AdRequest Build() => new(); } }

public class Reward : EventArgs { }
public enum AdSize { SmartBanner }
public enum AdPosition { Bottom }

public class InterstitialAd(string adUnitId)
{
    bool loaded;
    public event EventHandler<EventArgs> OnAdClosed;
    public void LoadAd(AdRequest request, string adUnitId = "") => Engine.Later(() => loaded = true);
    public bool IsLoaded() => loaded;
    public void Show() { loaded = false; Engine.Later(Closed); }
    protected virtual void Closed() => OnAdClosed?.Invoke(this, EventArgs.Empty);
}

public class RewardBasedVideoAd() : InterstitialAd("")
{
    public static RewardBasedVideoAd Instance { get; } = new();
    public event EventHandler<Reward> OnAdRewarded;
    /// <summary>
    /// Only the reward event fires here, while the plug-in's rewarded video also raises its closed
    /// event.
    /// </summary>
    protected override void Closed() => OnAdRewarded?.Invoke(this, new Reward());
}

public class BannerView(string adUnitId, AdSize adSize, AdPosition position)
{
    public void LoadAd(AdRequest request) { }
    public void Show() { }
}
