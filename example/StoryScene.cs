/*
 * Builds the whole scene in one call. Each parentless object is made inactive, and its components
 * are added, their fields set by reflection and its buttons wired. Only at the end are the roots
 * switched on, so every Awake and OnEnable finds its fields already filled. Player.Start calls
 * Build before the first RunFrame, so Start and Update come only after every object has woken.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code, as the scene file would hold it: every object is made inactive,
/// its serialized fields set and its buttons wired as the Inspector would, then all wake together.
/// </summary>
public static class StoryScene
{
    public static void Build()
    {
        // Only parentless objects are gathered here; children wake through their root in the final
        // loop.
        List<GameObject> roots = new List<GameObject>();

        GameObject Make(string name, GameObject parent = null, bool active = true)
        {
            GameObject gameObject = new GameObject(name);
            // A root is always made inactive, whatever active says, so its behaviours skip Awake
            // until the end; a child keeps its flag, and false (bgMask, the two panels, Message)
            // leaves it hidden after its root wakes.
            if (parent == null)
            {
                roots.Add(gameObject);
                active = false;
            }
            else
            {
                gameObject.transform.SetParent(parent.transform);
            }
            gameObject.SetActive(active);
            return gameObject;
        }

        GameObject MakeButton(string name, GameObject parent, Action onClick)
        {
            GameObject gameObject = Make(name, parent);
            Button button = gameObject.AddComponent<Button>();
            if (onClick != null)
            {
                button.onClick.AddListener(onClick);
            }
            return gameObject;
        }

        // PLAYER_SDK must name an SDKType member exactly, as Enum.Parse is case-sensitive: NORMAL
        // gives SDKType.NORMAL, unset gives AD, and anything else throws, so Build stops.
        Add<SDKManager>(Make("SDKManager"), ("m_SDKType", Enum.Parse<SDKType>(Environment.GetEnvironmentVariable("PLAYER_SDK") ?? "AD")),
            ("UpdateToQuit", true), ("IsUpdateShowBanner", true), ("UpdateShowBannerTime", 30f));

        GameObject sound = Make("SoundManager");
        sound.AddComponent<AudioSource>().clip = new AudioClip("music");
        // The array holds one clip, at index 0, which is AudioClipType.BUTTON_CLICKED.
        Add<SoundManager>(sound, ("audioClips", new[] { new AudioClip("click") }));

        GameObject consent = Make("UsersPermission");
        UsersPermission permission = Add<UsersPermission>(consent);
        Make("bgMask", consent, false);
        // Both panels carry buttons of the same four names, and GameObject.Find returns the first
        // active object of a name, so "click Agree" reaches the button of whichever panel is
        // shown, or none while both are hidden.
        foreach (string panelName in new[] { "BgPortrait", "BgLandscape" })
        {
            GameObject panel = Make(panelName, consent, false);
            MakeButton("Agree", panel, permission.OnClickAgree);
            MakeButton("DisAgree", panel, permission.OnClickDisAgree);
            MakeButton("PrivacyPolicy", panel, permission.OnClickPrivacyPolicy);
            MakeButton("UserAgreement", panel, permission.OnClickUserAgreement);
        }

        // The lambda looks up SoundManager.Instance at click time, not at build time.
        MakeButton("Music", null, () => SoundManager.Instance.ChangeStatus());
        Add<SoundButton>(MakeButton("Sound", null, null), ("clipType", AudioClipType.BUTTON_CLICKED));
        MakeButton("Stories", null, () => GameManager.Instance.OpenStory(true));

        GameObject game = Make("GameManager");
        GameObject stories = Make("StoryPanel", game);
        // StoryTest reuses STORY_Main with IsTest set; fullProgress is a string, and null for the
        // last two.
        foreach (var (name, story, fullProgress, isTest) in new[] { ("StoryMain", StoryType.STORY_Main, "10", false), ("Story3_1", StoryType.STORY_3_1, null, false), ("StoryTest", StoryType.STORY_Main, null, true) })
        {
            GameObject storyButton = MakeButton(name, stories, null);
            Make("Progress", storyButton).AddComponent<Text>();
            Add<StoryButton>(storyButton, ("select", story), ("fullProgress", fullProgress), ("IsTest", isTest));
        }
        GameObject queen = Make("Queen", game);
        queen.AddComponent<Text>().text = "Queen";
        GameObject result = Make("Result", game);
        result.AddComponent<Text>().text = "Result";
        Add<GameManager>(game, ("storyPanel", stories), ("queen", queen), ("resultPanel", result));

        GameObject tip = Make("TIP");
        Text message = Make("Message", tip, false).AddComponent<Text>();
        Add<TIP>(tip, ("text", message));

        // Roots wake in the order made, SDKManager first and TIP last, each root's behaviours
        // before its active children's, so an Awake can rely only on roots made before its own.
        foreach (GameObject root in roots)
        {
            root.SetActive(true);
        }
    }

    // Adds T and sets its serialized fields, whatever their access.
    static T Add<T>(GameObject gameObject, params (string field, object value)[] fields) where T : Component
    {
        T component = gameObject.AddComponent<T>();
        foreach (var (field, value) in fields)
        {
            // A misspelled field name gives null from GetField, and the SetValue call then throws
            // NullReferenceException; a private field declared on a base class of T is not found
            // either.
            typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        }
        return component;
    }
}
