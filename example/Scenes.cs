// The scenes and the two settings assets, built from the game's own components as Unity loads them
// from the scene files; art and sounds are blank placeholders with a name.
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    public static void Build(string scene)
    {
        // A scene name not listed here builds nothing, which leaves the scene empty.
        switch (scene)
        {
            case "MainMenu":
                // Each menu button calls a method of the one SceneLoader built alongside it.
                var loader = Add<SceneLoader>("SceneLoader");
                MenuButton("Start", loader.StartGame);
                MenuButton("Credits", loader.CreditsButton);
                MenuButton("Quit", loader.Quit);
                break;
            case "CreditsScene":
                MenuButton("Back", Add<SceneLoader>("SceneLoader").BackButton);
                break;
            case "BreweryLevel":
                BreweryLevel();
                break;
        }
    }

    /// <summary>
    /// Every object is made and wired in this one call, before Game.Load runs the first frame, so
    /// fields set after AddComponent are already in place when the scripts' Awake and Start run.
    /// </summary>
    private static void BreweryLevel()
    {
        var resources = ScriptableObject.CreateInstance<ResourceSettings>();
        // Each array has one entry per level, 0 to 3: yeast at level 0 gives 2 a click and 1 a
        // second, and holds at most 50.
        resources.yeastSettings = Levels(click: new[] { 2f, 3, 4, 5 }, tick: new[] { 1f, 2, 3, 4 }, cap: new[] { 50f, 100, 200, 400 });
        resources.waterSettings = Levels(click: new[] { 3f, 4, 5, 6 }, tick: new[] { 2f, 3, 4, 5 }, cap: new[] { 60f, 120, 240, 480 });
        // Ginger makes nothing and the mortar is hidden at level 0, so their first upgrade is free.
        resources.gingerSettings = Levels(click: new[] { 1f, 2, 3, 4 }, tick: new[] { 1f, 1, 2, 3 }, cap: new[] { 0f, 60, 120, 240 });
        // Beer has no idle production at any level.
        resources.beerSettings = Levels(click: new[] { 1f, 2, 3, 4 }, tick: new[] { 0f, 0, 0, 0 }, cap: new[] { 0f, 30, 100, 300 });

        var minigame = ScriptableObject.CreateInstance<MinigameSettings>();
        minigame.levelSettings = new MinigameLevels
        {
            minMultiplier = new[] { 1f, 1.5f, 2, 3 },
            maxMultiplier = new[] { 3f, 3, 3, 3 },
            minYeast = new[] { 10f, 10, 10, 10 },
            minWater = new[] { 10f, 10, 10, 10 },
            minGinger = new[] { 5f, 5, 5, 5 },
            yeastConsumedOnClick = new[] { 2f, 2, 2, 2 },
            waterConsumedOnClick = new[] { 2f, 2, 2, 2 },
            gingerConsumedOnClick = new[] { 1f, 1, 1, 1 },
            beerProducedOnClick = new[] { 1f, 1, 2, 2 },
        };
        minigame.progressBarStages = new[] { 0f, 30, 60, 90 };
        minigame.progressBarStaringPoint = 10;
        minigame.ProgressBarDecreaseOnTick = 1;
        minigame.ProgressBarIncreaseOnClick = 5;
        // At the example's frame time of 1/64 s, 0.25 s is 16 frames.
        minigame.secondsBeforeProgressBarDecreases = 0.25f;
        minigame.useResources = true;
        // Settings and state data are new instances on every load, so reloading the level starts
        // again from these values.
        minigame.stateData = ScriptableObject.CreateInstance<MinigameStateData>();

        var assets = Add<ScriptableObjectManager>("ScriptableObjectManager");
        assets.resourceSettingsAsset = resources;
        assets.minigameSettingsAsset = minigame;
        var structures = Add<StructureManager>("StructureManager");
        Add<UIManager>("UIManager");
        Add<RabbitManager>("RabbitManager");
        // 120 s of samples give the music clip a length of 120.
        Add<SoundManager>("SoundManager").gameObject.AddComponent<AudioSource>().clip = Clip("brewery music", 120);
        var tooltip = Add<TooltipManager>("TooltipPanel");
        // The tooltip writes to a text component on its own object.
        tooltip.textComponent = tooltip.gameObject.AddComponent<TextMeshProUGUI>();

        Producer<YeastStructure>("Yeast", "Yeast: click to make yeast; it grows on its own too");
        Producer<WaterStructure>("Water", "Water: click to draw water; it flows on its own too");
        Producer<GingerStructure>("Ginger", "Ginger: grows once the field is upgraded");

        var mortar = Add<Mortar>("Mortar");
        var machine = mortar.gameObject.AddComponent<MinigameStateMachine>();
        machine.minigameSettings = minigame;
        machine.currentResources = resources;
        var minigameSounds = mortar.gameObject.AddComponent<MinigameSounds>();
        minigameSounds.disabled = Clip("mortar disabled");
        minigameSounds.minigameStart = Clip("mortar start");
        Sounds(mortar.gameObject);
        // Made inactive before any frame runs, so Find and FindObjectsOfType skip it, and its
        // scripts get no Awake, Start or Update until something activates it.
        mortar.gameObject.SetActive(false);
        // StructureManager is handed the mortar directly, because Find cannot reach an inactive
        // object.
        structures.mortar = mortar;

        UpgradeButton<YeastButton>("YeastButton");
        UpgradeButton<WaterButton>("WaterButton");
        UpgradeButton<GingerButton>("GingerButton");
        UpgradeButton<MortarButton>("MortarButton");
        FillBar<YeastFillBar>("YeastFillBar", "Yeast");
        FillBar<WaterFillBar>("WaterFillBar", "Water");
        FillBar<GingerFillBar>("GingerFillBar", "Ginger");
        TextUI("BeerText", "Beer").gameObject.AddComponent<BeerText>();
        // The panel is built visible; hideOnStart is what hides it, as the tests expect.
        TextUI("SettingsPanel", "Settings").hideOnStart = true;

        Rabbit<YeastRabbit, RabbitYeastAnim>("YeastRabbit", 0);
        Rabbit<WaterRabbit, RabbitAnimator>("WaterRabbit", 1);
        Rabbit<GingerRabbit, RabbitAnimator>("GingerRabbit", 1);
        Rabbit<BeerRabbit, RabbitAnimator>("BeerRabbit", 1);
    }

    private static LimitedResourceLevels Levels(float[] click, float[] tick, float[] cap)
    {
        return new LimitedResourceLevels { ProductionOnClick = click, TickIdleProduction = tick, maxAmount = cap };
    }

    /// <summary>
    /// Each call makes a new active root object with the given name, which is the name Find and the
    /// typed commands use.
    /// </summary>
    private static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Parenting makes the child's activity follow its parent's through activeInHierarchy.
    /// </summary>
    private static T Child<T>(GameObject parent, string name) where T : Component
    {
        var child = Add<T>(name);
        child.transform.parent = parent.transform;
        return child;
    }

    private static AudioClip Clip(string name, float seconds = 0.1f)
    {
        // Mono at 44100 samples a second, so the default 0.1 s is 4410 samples, a length of 0.1.
        return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
    }

    private static TMP_Text Text(GameObject o, string text)
    {
        var t = o.AddComponent<TextMeshProUGUI>();
        t.text = text;
        return t;
    }

    private static void MenuButton(string name, UnityAction onClick)
    {
        Add<Button>(name).onClick.AddListener(onClick);
    }

    private static void Sounds(GameObject o)
    {
        // Clip names join the object's name and purpose, such as "Water click", and that name is
        // what PlayOneShot prints.
        var sounds = o.AddComponent<StructureSounds>();
        sounds.click = Clip(o.name + " click");
        sounds.upgrade = Clip(o.name + " upgrade");
    }

    private static void Producer<T>(string name, string message) where T : Structure
    {
        var o = Add<T>(name).gameObject;
        Sounds(o);
        o.AddComponent<StructureAnimations>();
        // Four sprites, one per level from 0 to 3, named like "Yeast level 1".
        var sprites = Enumerable.Range(0, 4).Select(level => new Sprite { name = $"{name} level {level}" }).ToArray();
        // sprites is a private field declared on Structure, so it is looked up on Structure
        // itself; reflection on the derived type would not return a base class's private field.
        typeof(Structure).GetField("sprites", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o.GetComponent<T>(), sprites);
        // The renderer starts on the level 0 sprite.
        o.AddComponent<SpriteRenderer>().sprite = sprites[0];
        o.AddComponent<Tooltip>().message = message;
        // The effect child gets a name like "WaterEffect".
        Child<ParticleSystem>(o, name + "Effect");
    }

    private static void UpgradeButton<T>(string name) where T : StructureUpgradeButton
    {
        var o = Add<T>(name).gameObject;
        var ui = o.AddComponent<ButtonUI>();
        ui.button = o.AddComponent<Button>();
        // The button text starts out empty.
        ui.buttonText = Text(o, "");
        // The refusal sound is named after the button, as in "WaterButton disabled".
        o.AddComponent<ButtonSounds>().disabledClick = Clip(name + " disabled");
    }

    private static void FillBar<T>(string name, string label) where T : LimitedResourceFillBar
    {
        var o = Add<T>(name).gameObject;
        var ui = o.AddComponent<FillBarUI>();
        // The Image, label and value are added in this order, so Show prints fill, label and value
        // in that order, for example fill 0.04 "Yeast" "2/50".
        ui.fillMask = o.AddComponent<Image>();
        ui.label = Text(o, label);
        ui.value = Text(o, "");
    }

    private static TextUI TextUI(string name, string label)
    {
        var ui = Add<TextUI>(name);
        // The label is added before the value, which fixes their order in Show.
        ui.label = Text(ui.gameObject, label);
        ui.value = Text(ui.gameObject, "");
        return ui;
    }

    private static void Rabbit<TRabbit, TAnimator>(string name, int upgradeLevel) where TRabbit : Rabbit where TAnimator : RabbitAnimator
    {
        var rabbit = Add<TRabbit>(name);
        rabbit.upgradeLevel = upgradeLevel;
        rabbit.gameObject.AddComponent<TAnimator>();
        rabbit.gameObject.AddComponent<Animator>();
        Child<ParticleSystem>(rabbit.gameObject, name + "Effect");
    }
}
