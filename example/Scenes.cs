// The game's four scenes as the Unity editor would have laid them out: one GameObject for each of
// the scene's scripts, and every inspector field filled the way the scene fills it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityPlayer;

/// <summary>
/// Scenes are built by reflection over the scripts' public fields, so adding a public field to a
/// game script changes what Build makes. An array field needs an entry in Lengths or a suffix that
/// ArrayLength knows, or building throws.
/// </summary>
public static class Scenes
{
    // Array fields get the length that the scripts index.
    static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
    {
        { "LevelUpMenuButton", 18 }, { "SkillLevelUpMenuButton", 11 },
        { "ItemMenuButton", 108 }, { "SoldOut", 108 }, { "Item_Set_Coin_Text", 108 },
        { "TrophyGet_Text", 40 }, { "TrophyGet_Obj", 40 }, { "TrophyDiamondGetButton", 40 },
        { "PrivilegeMenuButton", 6 }, { "PrivilegeIcon", 2 },
        { "SkillCoolDown_Obj", 6 }, { "SkillCoolDown_Text", 6 }, { "SkillIconButton", 6 },
        { "DateValue_Text", 10 },
        { "Menu", 6 }, { "Menu_00", 3 }, { "Menu_01", 2 }, { "Menu_02", 18 },
        { "Menu_03", 1 }, { "Menu_04", 1 }, { "Menu_05", 1 }, { "Menu_05_ItemStoreWindow", 2 },
        { "Menu_Movie_Obj", 3 }, { "Menu_Movie_Text", 2 },
        { "BackGround_Sprite", 5 }, { "Menu_BackGround_Image", 5 },
        { "Menu_AudioSelect_Image", 5 }, { "Menu_AudioSelect_AudioClip", 5 },
        { "Menu_Setting_Image", 2 }, { "Menu_Setting_Sprite", 2 }, { "Menu_Setting_Slider", 2 },
        { "Treasure_Chest_Sprite", 2 }, { "SkillEffect_1_sprite", 3 },
        { "FullAttackGage_Master", 3 }, { "FullAttackGageBar", 2 }, { "Enemy_Boss_Button_Obj", 2 },
    };

    // GameObjects start hidden, except these, which a player sees at once.
    static readonly HashSet<string> Shown = new HashSet<string>
    {
        "EnemySettingMaster.Enemy_Obj", "FullAttackModeSystem.FullAttackGage_Master[0]",
        "CoinGetMaster.MasterCoin_UI_Obj", "DiamondGetMaster.Diamond_Obj", "AttackDamagePreview.Canvas_Obj", "FullAttackModeSystem.Combo_Obj",
    };

    // GameObjects that the scripts call GetComponent on carry that component.
    static readonly Dictionary<string, Type> Carries = new Dictionary<string, Type>
    {
        { "EnemySettingMaster.Enemy_Obj", typeof(SpriteRenderer) },
        { "FairyMasterSystem.Treasure_Chest_Obj", typeof(SpriteRenderer) },
        { "MainAttackMaster.TapEffectInstantiate_Obj", typeof(SpriteRenderer) },
        { "EnemySettingMaster.EnemyBossTime_Obj", typeof(Text) },
        { "FullAttackModeSystem.Combo_Obj", typeof(Text) },
        { "MenuButtonSystemMaster.PageText_Obj", typeof(Text) },
        { "AttackDamagePreview.Instantiate_Obj", typeof(Text) },
        { "SkillCoolDownSystem.SkillCoolDown_Obj", typeof(Image) },
    };

    /// <summary>
    /// Only registers builders; nothing is built until LoadScene runs one, and every load builds
    /// fresh objects.
    /// </summary>
    public static void Register()
    {
        // Start links only StartGameLoadSelect and ScreenScale to each other. A field of any other
        // script type gets a new object of its own instead.
        Player.RegisterScene("Start", () => Build(typeof(StartGameLoadSelect), typeof(ScreenScale)));
        Player.RegisterScene("NewGameStory", () => Build(typeof(NewGameStoryEndLoad)));
        Player.RegisterScene("Main", BuildMain);
        Player.RegisterScene("End", () =>
        {
            Dictionary<Type, Component> scene = Build(typeof(EndGame), typeof(ScreenFadeManager));
            // Until a fade runs, ScreenFadeManager's Image keeps the color set here. End starts it
            // opaque white, while Main starts it clear.
            scene[typeof(ScreenFadeManager)].gameObject.AddComponent<Image>().color = Color.white;
        });
    }

    static void BuildMain()
    {
        // Main alone gets a camera, made outside Build because it is no script's field.
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0f, 0f, -10f);

        // Each type listed is one instance in the scene. A field of one of these types on another
        // script is linked to that instance rather than given a new object.
        Dictionary<Type, Component> scene = Build(typeof(MainStatusMaster), typeof(MainAttackMaster),
            typeof(MenuButtonSystemMaster), typeof(EnemySettingMaster), typeof(CoinGetMaster), typeof(DiamondGetMaster),
            typeof(AttackDamagePreview), typeof(SkillCoolDownSystem), typeof(FullAttackModeSystem),
            typeof(FairyMasterSystem), typeof(SaveSystemMaster), typeof(MasterAudioSet), typeof(ScreenFadeManager),
            typeof(ItemStoreCloudSystem), typeof(AdfurikunMovieRewardUtility));
        // ScreenFadeManager reads the Image on its own GameObject, and Build does not add one, so
        // it is added here.
        Image fade = scene[typeof(ScreenFadeManager)].gameObject.AddComponent<Image>();
        fade.color = Color.clear;

        EnemySettingMaster enemy = (EnemySettingMaster)scene[typeof(EnemySettingMaster)];
        enemy.Enemy_Obj.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
        ((AttackDamagePreview)scene[typeof(AttackDamagePreview)]).Instantiate_Obj.transform.localScale = new Vector3(2f, 2f, 2f);
        // Locked skills' icons cannot be pressed until the skill is learned.
        foreach (Button icon in ((MainStatusMaster)scene[typeof(MainStatusMaster)]).SkillIconButton)
            icon.interactable = false;

        MenuButtonSystemMaster menu = (MenuButtonSystemMaster)scene[typeof(MenuButtonSystemMaster)];
        // The slider's new value is not passed on; the listeners only call the parameterless
        // setting methods.
        menu.Menu_Setting_Slider[0].onValueChanged.AddListener(value => menu.Setting_BGM_Slider());
        menu.Menu_Setting_Slider[1].onValueChanged.AddListener(value => menu.Setting_SE_Slider());
    }

    /// <summary>
    /// One GameObject for each script, then every public field not hidden from the inspector is
    /// filled: another script of the scene gets its one instance, a scene object gets a new one
    /// named after the field, and a Sprite or AudioClip a blank placeholder.
    /// </summary>
    static Dictionary<Type, Component> Build(params Type[] scripts)
    {
        // ToDictionary throws if a type is listed twice. Each script's GameObject is named after
        // its type.
        Dictionary<Type, Component> scene = scripts.ToDictionary(t => t, t => new GameObject(t.Name).AddComponent(t));
        // One BGM AudioSource is made on first need and handed to every matching field across all
        // scripts, so those fields share a single source.
        AudioSource bgm = null;
        foreach (Component component in scene.Values)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Fields marked HideInInspector keep whatever value the script gives them.
                if (field.IsDefined(typeof(HideInInspector)))
                    continue;
                // The qualified name, e.g. "MainStatusMaster.SkillIconButton", names the made
                // objects and is the key for Shown and Carries. Lengths and ArrayLength go by the
                // bare field name instead.
                string name = component.GetType().Name + "." + field.Name;
                // This check comes first, so that a field typed as a scene script is not given a
                // fresh copy by Make.
                if (scene.TryGetValue(field.FieldType, out Component other))
                    field.SetValue(component, other);
                else if (field.FieldType == typeof(AudioSource) && (field.Name.StartsWith("BGM") || field.Name == "Menu_AudioSelect_AudioSource"))
                    field.SetValue(component, bgm = bgm ?? new GameObject("BGM").AddComponent<AudioSource>());
                else if (field.FieldType.IsArray)
                {
                    // Elements are named with their index. For example, SkillCoolDown_Obj gets six
                    // objects, "SkillCoolDownSystem.SkillCoolDown_Obj[0]" to "[5]", which are the
                    // names Program searches for.
                    int length = ArrayLength(field.Name, name);
                    Array array = Array.CreateInstance(field.FieldType.GetElementType(), length);
                    for (int i = 0; i < length; i++)
                        array.SetValue(Make(field.FieldType.GetElementType(), name + "[" + i + "]", name), i);
                    field.SetValue(component, array);
                }
                else
                {
                    // Types Make does not handle, such as numbers, strings or colors, leave the
                    // field as the script's initializer set it.
                    object made = Make(field.FieldType, name, name);
                    if (made != null)
                        field.SetValue(component, made);
                }
            }
        }
        return scene;
    }

    /// <summary>
    /// Explicit lengths win over the suffix rules, e.g. SkillEffect_1_sprite gets 3 from Lengths
    /// though its "_sprite" suffix would give 6. EndsWith is case-sensitive, so "_Sprite" fields
    /// need their own entry.
    /// </summary>
    static int ArrayLength(string field, string name)
    {
        if (Lengths.TryGetValue(field, out int length))
            return length;
        if (field.EndsWith("_sprite"))
            return 6;
        if (field.EndsWith("LevelUpMaster_Text"))
            return 3;
        if (field.EndsWith("_Level_Plus") || field.EndsWith("_Plus_Text"))
            return 2;
        // An array field with no known length stops the whole build, naming the script and field.
        throw new InvalidOperationException("No length for " + name);
    }

    /// <summary>
    /// name is the object's own name, indexed for array elements, and fieldName is the
    /// script-and-field key looked up in Carries.
    /// </summary>
    static object Make(Type type, string name, string fieldName)
    {
        if (type == typeof(GameObject))
        {
            GameObject gameObject = new GameObject(name);
            if (Carries.TryGetValue(fieldName, out Type carried))
                gameObject.AddComponent(carried);
            // Every GameObject made here is inactive unless its exact name is in Shown.
            gameObject.SetActive(Shown.Contains(name));
            return gameObject;
        }
        // Transform and component fields get a new GameObject that does not go through Shown or
        // Carries.
        if (type == typeof(Transform))
            return new GameObject(name).transform;
        if (typeof(Component).IsAssignableFrom(type))
            return new GameObject(name).AddComponent(type);
        if (type == typeof(Sprite) || type == typeof(AudioClip))
        {
            // Sprites and AudioClips are made with their parameterless constructor and named after
            // the field, so show prints that name for a sprite a script assigns.
            UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(type);
            placeholder.name = name;
            return placeholder;
        }
        // null tells Build to leave the field alone. For an array element the slot stays null.
        return null;
    }
}
