// The start: a scene built in code, frames run, the hits physics would report, the ad buttons.
using System.Linq;
using UnityEngine;

public class Scene
{
    public GameObject Panel = new("LevelFail"), Tower = new("Tower");
    /// <summary>
    /// Field initializers run before the constructor body, so these three parts exist before the
    /// Game object, and Main and the tests aim at them directly.
    /// </summary>
    public Collider Obstacle = Part("Obstacle"), Diamond = Part("Diamond"), Treasure = Part("Treasure");
    public GameManager Game;
    public AdManager Ads;

    public Scene()
    {
        var game = new GameObject("Game");
        game.AddComponent<AudioSource>();
        // play finds a clip by its name, so these three names are the sounds it can find.
        game.AddComponent<SoundManagerGame>().Clips = [new() { name = "Hit" }, new() { name = "Win" }, new() { name = "Fail" }];
        Game = game.AddComponent<GameManager>();
        (Game.RedYelloBox, Game.GameStarted) = (new("RedYelloBox"), true);
        game.AddComponent<InGameUI>().LevelFailPanel = Panel;
        Panel.SetActive(false);
        Ads = game.AddComponent<AdManager>();
        var paint = Tower.AddComponent<ApplyMaterial>();
        (paint.Mats, paint.Isrot, paint.r, paint.scale) = ([new() { name = "Red" }, new() { name = "Yellow" }], true, new(0, 10, 0), true);
        // Parenting in this order makes Base, Obstacle, Diamond and Treasure the tower's children
        // 0 to 3.
        foreach (var part in new[] { Part("Base"), Obstacle, Diamond, Treasure })
            part.transform.parent = Tower.transform;
        Treasure.gameObject.AddComponent<Treasure>().TreasureHealth = 3;
    }

    public static Collider Part(string name) => new GameObject(name).AddComponent<MeshRenderer>().gameObject.AddComponent<Collider>();

    public static GameObject Fire(Collider target, bool solid = false)
    {
        var bullet = new GameObject("Bullet").AddComponent<BulletScript>().gameObject;
        // This short frame runs the new bullet's Start, and that of any other behaviour not yet
        // started, before the hit.
        Engine.Frame(0.1f);
        // SendMessage reaches every component on the bullet: a trigger gets the collider itself,
        // and a solid hit gets a Collision wrapping it.
        bullet.SendMessage(solid ? "OnCollisionEnter" : "OnTriggerEnter", solid ? new Collision { collider = target } : target);
        return bullet;
    }

    static void Main()
    {
        var s = new Scene();
        // Frame first runs the actions queued with Engine.Later, such as ad loads, then starts and
        // updates behaviours.
        Engine.Frame(1);
        s.Ads.ShowInterstitial();
        s.Ads.ShowRewardVideo();
        Fire(s.Obstacle);
        Fire(s.Diamond);
        Fire(s.Treasure);
        // The tests expect this solid hit on an unknown part to end the game and show the fail
        // panel.
        Fire(Part("Stop"), true);
        Engine.Frame(3);
        foreach (var t in Engine.All.OfType<Transform>())
            Debug.Log($"{t.name}: {t.GetComponent<MeshRenderer>()?.material?.name} {t.position} {t.localEulerAngles} {t.localScale}");
        Debug.Log($"Shots {PlayerPrefs.GetInt("Shots")}, Gem {PlayerPrefs.GetInt("Gem")}, treasure health {s.Treasure.GetComponent<Treasure>().TreasureHealth}, fail panel {s.Panel.activeSelf}");
    }
}
