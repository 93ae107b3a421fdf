// The host's part of the engine: builds the game's scene as the editor's scene file would, with one
// GameObject per component type, the objects the code finds by name or tag, and the Inspector's values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Builds the game scene with Build: initialise hooks run first, then one LoadScene callback
/// creates every object, fills its references, applies Inspector values through Commands and closes
/// saved-hidden panels. The tables below act as the scene file's settings.
/// </summary>
public static class Scene
{
    /// <summary>
    /// The game's own assembly; Fresh uses it to decide which component fields receive the scene's
    /// shared instance.
    /// </summary>
    static readonly Assembly Game = typeof(GameManager).Assembly;
    /// <summary>
    /// Both assemblies are scanned for initialise hooks and MonoBehaviours, and Commands resolves
    /// type names against them.
    /// </summary>
    public static readonly Assembly[] Assemblies = { Game, typeof(Unity.Services.Core.Environments.Internal.IEnvironments).Assembly };

    // Script Execution Order settings.
    static readonly Dictionary<string, int> Order = new Dictionary<string, int>
    {
        { "PlayerManager", -100 }, { "UIManager", -50 },
    };

    // Inspector array sizes the callers need; other arrays get DefaultLength items.
    const int DefaultLength = 10;
    /// <summary>
    /// Keys are "Type.field"; a field without an entry gets DefaultLength, so GameManager.lvExp
    /// gets 151 items and any other array gets 10.
    /// </summary>
    static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
    {
        { "GameManager.lvExp", 151 }, { "UpgradeManager.BtnText", 6 }, { "UpgradeManager.BtnImage", 6 },
        { "ItemManager.InfoText", 29 }, { "ItemManager.CombineBtnImage", 11 }, { "ItemManager.hairBuff", 28 },
        { "ItemManager.costumeBuff", 28 }, { "ItemManager.shoseBuff", 28 }, { "ItemManager.hairItemNumBuff", 28 },
        { "ItemManager.costumeItemNumBuff", 28 }, { "ItemManager.shoseItemNumBuff", 28 }, { "OptionManager.OptionText", 14 },
        { "PlayerManager.OpponentSprite", 100 }, { "InventoryManager.dumbbellBg", 18 }, { "InventoryManager.dumbbellImage", 18 },
        { "OptionManager.ExitText", 8 }, { "UpgradeManager.NameText", 5 }, { "UpgradeManager.InfoText01", 5 },
        { "UpgradeManager.InfoText02", 5 }, { "UpgradeManager.LcokImage", 5 }, { "UpgradeManager.LockText", 5 },
        { "UpgradeManager.LockFrameText", 5 }, { "ItemManager.CriticalRelic", 5 }, { "ItemManager.relicBuff", 5 },
        { "ItemManager.RelicLvText", 5 }, { "ItemManager.RelicNumText", 5 }, { "ItemManager.RelicInfoText", 5 },
        { "ItemManager.RelicRefineBtnText", 5 }, { "ItemManager.RelicImage", 5 }, { "ItemManager.RelicRefineBtnImage", 5 },
        { "ItemManager.CallIconItem", 3 }, { "ItemManager.TabBtnImage", 3 }, { "ItemManager.TabBtnText", 3 },
        { "ItemManager.ItemImage", 3 }, { "ItemManager.gradeColor", 3 }, { "ItemManager.lvColor", 2 },
        { "DailyRewardManager.RewardText", 7 }, { "DailyRewardManager.DayText", 7 }, { "DailyRewardManager.CheckImage", 7 },
        { "BJChallengeManager.bjLv", 9 }, { "MyInfoManager.ItemImage", 4 }, { "MyInfoManager.ItemBgImag", 4 },
        { "MyInfoManager.ItemGradeText", 4 }, { "MyInfoManager.RelicImage", 2 }, { "MyInfoManager.RelicBgImage", 2 },
        { "MyInfoManager.RelicLvText", 2 }, { "InventoryManager.basicItemBg", 6 }, { "InventoryManager.basicItem", 6 },
        { "InventoryManager.ouBg", 6 }, { "InventoryManager.ouImage", 6 }, { "OptionManager.LanguageCheck", 2 },
        { "AchieveManager.NameText", 5 }, { "AchieveManager.InfoText", 5 }, { "AchieveManager.BtnText", 5 },
        { "AchieveManager.BtnImage", 5 }, { "AdsBuffManager.AdsBtnImage", 3 }, { "AdsBuffManager.AdsBtnText", 3 },
        { "AdsBuffManager.AdsNameText", 3 }, { "AdsBuffManager.AdsInfoText", 3 }, { "PlayerController.HandSprite", 4 },
        { "PlayerController.HandColorSprite", 4 }, { "PlayerController.DestiPos", 3 },
        { "BJChallengeManager.BgImage", 9 }, { "BJChallengeManager.BjImage", 9 }, { "BJChallengeManager.BtnImage", 9 }, { "BJChallengeManager.BjSprite", 9 },
        { "BJChallengeManager.BjNameText", 9 }, { "BJChallengeManager.GemRewardText", 9 }, { "BJChallengeManager.BtnText", 9 }, { "BJChallengeManager.LockFrame", 9 },
    };

    // The Inspector's values the callers need.
    static readonly string[] Values =
    {
        "BJChallengeManager.gradeCount 9", "PlayerManager.playerMaxLv 150", "UpgradeManager.BtnText[5].text 강화하기 (30 Gem)",
        "PlayerController.dumbbellLiftUpInitSpeed 1", "PlayerController.dumbbellLiftUpSpeed 0.5", "PlayerController.dumbbellLiftUpMaxSpeedLimit 3",
        "AdsBuffManager.adsCoolTimeMax 360",
        "ItemManager.relicBuff[0] 1.1", "ItemManager.relicBuff[1] 1.2", "ItemManager.relicBuff[2] 1.04", "ItemManager.relicBuff[3] 1.05", "ItemManager.relicBuff[4] 1.06",
        "PlayerController.winPosY 4", "PlayerController.losePosY -4", "PlayerController.DestiPos[0].localPosition -2,4,0",
        "PlayerController.DestiPos[1].localPosition 0,4,0", "PlayerController.DestiPos[2].localPosition 2,4,0", "PlayerController.DestiPos[0].localScale 0.5,0.5,1",
    };

    /// <summary>
    /// Order matters: execution order and package registration come before LoadScene, so components
    /// that read the registry or depend on order find them in place.
    /// </summary>
    public static void Build()
    {
        EngineLoop.Reset();
        // PlayerManager (-100) runs before UIManager (-50), which runs before every other type
        // (0).
        EngineLoop.ExecutionOrder = t => Order.TryGetValue(t.Name, out int o) ? o : 0;
        // Each static method marked RuntimeInitializeOnLoadMethod is invoked with no arguments
        // whatever its load type, e.g. the environments package registers itself here.
        foreach (var m in Assemblies.SelectMany(a => a.GetTypes()).SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                     .Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))))
            m.Invoke(null, null);
        EngineLoop.LoadScene(() =>
        {
            // Each concrete, non-generic MonoBehaviour type gets exactly one GameObject named
            // after the type.
            var types = Assemblies.SelectMany(a => a.GetTypes())
                .Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericType).ToList();
            var made = types.Select(t => new GameObject(t.Name).AddComponent(t)).ToList();
            var canvas = new GameObject("Canvas");
            var panel = new GameObject("Panel");
            panel.transform.SetParent(canvas.transform);
            // The Panel under Canvas gets a second DailyRewardPanel and joins made so its fields
            // get filled; the profile name below is set on this one.
            made.Add(panel.AddComponent<DailyRewardPanel>());
            // These text objects exist only to be found by name.
            foreach (var name in new[] { "Text - errorLog", "Text - goldText", "Text - goldText (1)", "Text - key" })
                new GameObject(name).AddComponent<TMPro.TextMeshProUGUI>();
            // The MainCamera tag lets code that asks for the main camera find this one.
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            // Filling starts only after every component exists, so a reference to a game component
            // can receive the scene's own instance.
            foreach (var c in made) Fill(c);
            var inspector = new Commands(Console.Out);
            // Inspector values go through the same "set" parsing as typed commands; a bad entry is
            // printed, not thrown.
            foreach (var value in Values) inspector.Execute("set " + value);
            panel.GetComponent<DailyRewardPanel>().serviceProfileName = "production";
            // Children and components that the scene file gives some of these objects.
            var window = Find<StateWindowController>().stateWindow.transform;
            // The state window gets 2 children, its child 1 gets 8, and that child's children 6
            // and 7 get 4 and 6; each GetChild relies on the children just made.
            Children(window, 2);
            Children(window.GetChild(1), 8);
            Children(window.GetChild(1).GetChild(6), 4);
            Children(window.GetChild(1).GetChild(7), 6);
            var language = Find<LanguageManager>().transform;
            // Each label becomes a Text child of LanguageManager, with its name equal to its text.
            foreach (var key in new[] { "옵션", "언어", "확인" })
            {
                var text = new GameObject(key).AddComponent<UnityEngine.UI.Text>();
                text.text = key;
                text.transform.SetParent(language);
            }
            Find<PlayerAnimController>().gameObject.AddComponent<Animator>();
            Find<MessageManager>().Message.transitions["Re"] = "MissionClear";   // the message controller: Re plays the message
            Find<AudioManager>().clickSFXSource.clip = new AudioClip { name = "ClickSFX" };
            Find<UIManager>().FeverEffectObj.AddComponent<SpriteRenderer>();
            // Every lock image starts hidden; Start then shows the ones above the player's level.
            foreach (var locked in Find<UpgradeManager>().LcokImage) locked.SetActive(false);   // saved hidden: Start shows those above the level
            // Each opponent transform gets a SpriteRenderer whose sprite carries the transform's
            // name.
            foreach (var opponent in Find<PlayerManager>().OpponentSprite) opponent.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = opponent.name };
            var input = Find<OptionManager>().inputField;
            // The placeholder is a new Text made as a child of the input field.
            input.placeholder = (UnityEngine.UI.Text)Fresh(typeof(UnityEngine.UI.Text), input, "Placeholder");
            // Panels and buttons the scene file saves closed.
            var options = Find<OptionManager>();
            // The last entry is looked up by its object name, so it is the DailyRewardPanel on the
            // object named after the type, not the one under Canvas.
            foreach (var closed in new[] { Find<GameManager>().TestText, options.OptionPanel, options.ExitPanel, options.CouponAdsBtn, GameObject.Find("DailyRewardPanel").GetComponent<DailyRewardPanel>().panel })
                closed.SetActive(false);
            // Append adds the reward panel to the check images so all of them close together.
            foreach (var closed in Find<DailyRewardManager>().CheckImage.Append(Find<DailyRewardManager>().DailyRewardPanel)) closed.SetActive(false);
        });
    }

    /// <summary>
    /// Returns the first object of type T, or null if there is none.
    /// </summary>
    static T Find<T>() where T : Object => (T)Object.FindObjectOfType(typeof(T));

    /// <summary>
    /// Children are named "parent/i", e.g. "Panel/0".
    /// </summary>
    static void Children(Transform parent, int count)
    {
        for (int i = 0; i < count; i++) new GameObject(parent.name + "/" + i).transform.SetParent(parent);
    }

    // What the Inspector would hold: fresh objects for references, the scene's component for a game type.
    static void Fill(Component c)
    {
        // Fields already set by an initializer are kept, and only public or SerializeField
        // instance fields are filled, as the Inspector would.
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField))) || f.GetValue(c) != null) continue;
            var type = f.FieldType;
            if (type.IsArray)
            {
                // Each array is made at its final length and every element is filled; elements are
                // named field plus index, e.g. "BtnText0".
                int n = Lengths.TryGetValue(c.GetType().Name + "." + f.Name, out int l) ? l : DefaultLength;
                var array = Array.CreateInstance(type.GetElementType(), n);
                for (int i = 0; i < n; i++) array.SetValue(Fresh(type.GetElementType(), c, f.Name + i), i);
                f.SetValue(c, array);
            }
            else f.SetValue(c, Fresh(type, c, f.Name));
        }
    }

    /// <summary>
    /// Cases are tried in order: strings become empty, a game component reuses the scene's
    /// instance, other components and GameObjects get a new child of owner, a Unity object with a
    /// parameterless constructor is created and named, and structs and Serializable classes get
    /// default instances; anything else stays null.
    /// </summary>
    static object Fresh(Type type, Component owner, string name)
    {
        if (type == typeof(string)) return "";
        // Only game-assembly types are shared, so an engine component such as Text always gets its
        // own new object.
        if (type.Assembly == Game && typeof(Component).IsAssignableFrom(type) && Object.FindObjectOfType(type) is Object found) return found;
        if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
        {
            var go = new GameObject(name);
            go.transform.SetParent(owner.transform);
            if (type == typeof(GameObject)) return go;
            // Every GameObject already has a Transform, so that one is returned instead of being
            // added.
            return type == typeof(Transform) ? go.transform : go.AddComponent(type);
        }
        if (typeof(Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
        {
            var o = (Object)Activator.CreateInstance(type);
            o.name = name;
            return o;
        }
        if (type.IsValueType) return Activator.CreateInstance(type);
        if (type.IsDefined(typeof(SerializableAttribute)) && type.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(type);
        return null;
    }
}
