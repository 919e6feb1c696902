/*
 * Drives the main menu's overlay buttons: Start finds the child GUI objects by name, Init resets
 * the settings and social panels to closed, and Update passes every frame to
 * HandleUserTouchObject. Touches come from GameData.Instance.input. A press on more-games is
 * recorded when the touch begins and acted on only if the same touch ends there, while the other
 * buttons act when a touch ends. At most one of the two panels is open at a time, and the
 * StatusSettings and StatusSocial flags decide whether the contents of each panel are hit-tested.
 * MenuIsOpenedOrAboutToOpen repeats those hit tests without acting on them.
 */
using UnityEngine;
using System.Collections;
public class Menu_mainMenuLogic : MonoBehaviour
{

    /// <summary>
    /// Playback speed multiplier that SetSpeed applies to the panel animations before each show or
    /// hide.
    /// </summary>
    private const float ANIMATION_SPEED = 2.5f;
    /// <summary>
    /// Seconds that the panel buttons wait after their background starts fading in, so the
    /// background appears first.
    /// </summary>
    private const float ANIMATION_DELAY_AFTER_BG = 0.05f;

    /// <summary>
    /// Panel backgrounds: a touch that ends on one keeps its open panel open instead of closing it.
    /// </summary>
    private GameObject BG_settings;
    private GameObject BG_social;

    private GameObject btn_moreGames;
    private GameObject btn_facebook;
    private GameObject btn_music;
    private GameObject btn_settings;
    private GameObject btn_social;
    private GameObject btn_soundFx;
    private GameObject btn_twitter;
    private GameObject btn_fullVersion;
    private GameObject btn_fullVersion_text;
    private GameObject btn_rate;

    /// <summary>
    /// Textures that Refresh swaps onto the music button to match GameData.Instance.IsMusicOn.
    /// </summary>
    public Texture music_off;
    public Texture music_on;

    /// <summary>
    /// Textures that Refresh swaps onto the sound-effects button to match
    /// GameData.Instance.IsSFXOn.
    /// </summary>
    public Texture sfx_off;
    public Texture sfx_on;

    /// <summary>
    /// Set to this component in Start so other scripts can reach the menu; it stays null until
    /// Start runs.
    /// </summary>
    public static Menu_mainMenuLogic Instance;
    /// <summary>
    /// ShowSettings sets this to its argument and Init clears it; the music and sound buttons are
    /// only hit-tested while it is true, so touches over their transparent objects are ignored
    /// while the panel is closed.
    /// </summary>
    public bool StatusSettings;
    public bool StatusSocial;

    /// <summary>
    /// Set when a touch begins over more-games; that button acts only if this is set when the touch
    /// ends, and every ended touch that reaches the dispatch clears it.
    /// </summary>
    bool downOnMoreGames = false;
    // Use this for initialization
    void Start()
    {
        Menu_mainMenuLogic.Instance = this;
        // Init and the touch handlers use these lookup results directly, so each named child must
        // exist under this GameObject.
        BG_settings = mgUnityUtils.FindChild(gameObject, "BG_settings");
        BG_social = mgUnityUtils.FindChild(gameObject, "BG_social");

        btn_facebook = mgUnityUtils.FindChild(gameObject, "btn_facebook");
        btn_music = mgUnityUtils.FindChild(gameObject, "btn_music");
        btn_settings = mgUnityUtils.FindChild(gameObject, "btn_settings");
        btn_social = mgUnityUtils.FindChild(gameObject, "btn_social");
        btn_soundFx = mgUnityUtils.FindChild(gameObject, "btn_soundFx");
        btn_twitter = mgUnityUtils.FindChild(gameObject, "btn_twitter");
        btn_fullVersion = mgUnityUtils.FindChild(gameObject, "btn_fullVersion");
        btn_fullVersion_text = mgUnityUtils.FindChild(gameObject, "btn_fullVersion_text");
        btn_moreGames = mgUnityUtils.FindChild(gameObject, "btn_moreGames");
        btn_rate = mgUnityUtils.FindChild(gameObject, "btn_rate");
        StatusSettings = false;
        StatusSocial = false;
        downOnMoreGames = false;
        // Init reads the objects found above, so it has to run after the lookups.
        Init();
    }
    /// <summary>
    /// Returns true only on a frame where a touch ended over a control of this menu: a main button,
    /// the full-version button in islt mode, or a control in whichever panel is open. It runs the
    /// same hit tests as HandleUserTouchObject but changes no state, so a caller can tell whether
    /// the touch belongs to the menu.
    /// </summary>
    public bool MenuIsOpenedOrAboutToOpen()
    {
        // With no input object, or with a touch in any phase other than Ended, there is no click
        // this frame.
        if (GameData.Instance.input == null || GameData.Instance.input.InputTouchPhase != TouchPhase.Ended)
        {
            return false;
        }

        if (mgUnityUtils.CheckGUIButtonClicked(btn_settings, GameData.Instance.input.InputPosition))
        {
            return true;
        }

        if (mgUnityUtils.CheckGUIButtonClicked(btn_rate, GameData.Instance.input.InputPosition))
        {
            return true;
        }

        if (mgUnityUtils.CheckGUIButtonClicked(btn_social, GameData.Instance.input.InputPosition))
        {
            return true;
        }

        if (mgUnityUtils.CheckGUIButtonClicked(btn_moreGames, GameData.Instance.input.InputPosition))
        {
            return true;
        }

        // The full-version button only counts in islt mode, which matches Init leaving it
        // transparent otherwise.
        if (GameData.Instance.islt)
        {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_fullVersion, GameData.Instance.input.InputPosition))
            {
                return true;
            }
        }

        bool social_bt_facebookClicked = false;
        bool social_bt_twitterClicked = false;
        bool settings_bt_music_Clicked = false;
        bool settings_bt_soundFx_Clicked = false;
        bool settings_bt_VibroMotor_Clicked = false;

        bool BG_settingsClicked = false;
        bool BG_socialClicked = false;

        // A button is tested before the background behind it, so a touch over both counts as the
        // button.
        if (StatusSocial == true)
        {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_facebook, GameData.Instance.input.InputPosition))
            {
                social_bt_facebookClicked = true;
            }
            else if (mgUnityUtils.CheckGUIButtonClicked(BG_social, GameData.Instance.input.InputPosition))
            {
                BG_socialClicked = true;
            }
        }

        if (StatusSettings == true)
        {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_music, GameData.Instance.input.InputPosition))
            {
                settings_bt_music_Clicked = true;
            }
            else if (mgUnityUtils.CheckGUIButtonClicked(btn_soundFx, GameData.Instance.input.InputPosition))
            {
                settings_bt_soundFx_Clicked = true;
            }
            else if (mgUnityUtils.CheckGUIButtonClicked(BG_settings, GameData.Instance.input.InputPosition))
            {
                BG_settingsClicked = true;
            }
        }

        //set the menu in a close state by clicking anywhere else
        if (social_bt_facebookClicked ||
            social_bt_twitterClicked ||
            settings_bt_music_Clicked ||
            settings_bt_soundFx_Clicked ||
            settings_bt_VibroMotor_Clicked || BG_settingsClicked || BG_socialClicked)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Puts both panels into the closed state instantly and plays no animation: backgrounds and
    /// panel buttons get alpha 0 and both status flags are cleared. In islt mode the full-version
    /// button and its text get alpha 0.5; otherwise they get alpha 0. Refresh then sets the sound
    /// icons.
    /// </summary>
    public void Init()
    {
        // An alpha of 0 makes the texture invisible while it keeps its place on screen.
        BG_settings.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        BG_social.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        //settings
        StatusSettings = false;

        //social
        StatusSocial = false;
        btn_facebook.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        btn_music.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        btn_soundFx.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        btn_twitter.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.0f);
        if (GameData.Instance.islt)
        {
            btn_fullVersion.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            btn_fullVersion_text.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        }
        else
        {
            btn_fullVersion.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
            btn_fullVersion_text.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);

        }
        Refresh();
    }
    /// <summary>
    /// Copies the stored music and sound-effects flags onto the button textures; the toggles call
    /// it after each flip so each icon matches its setting.
    /// </summary>
    public void Refresh()
    {
        if (GameData.Instance.IsMusicOn)
        {
            btn_music.GetComponent<GUITexture>().texture = music_on;

        }
        else
        {
            btn_music.GetComponent<GUITexture>().texture = music_off;
        }

        if (GameData.Instance.IsSFXOn)
        {
            btn_soundFx.GetComponent<GUITexture>().texture = sfx_on;
        }
        else
        {
            btn_soundFx.GetComponent<GUITexture>().texture = sfx_off;
        }

    }

    /// <summary>
    /// Enumerates every AnimationState held by the component and sets its speed.
    /// </summary>
    private void SetSpeed(Animation a)
    {
        foreach (AnimationState state in a)
        {
            state.speed = ANIMATION_SPEED;
        }
    }

    /// <summary>
    /// Stores the target state first, so the flag is already correct while the fades run. Showing
    /// fades the background in and starts SocialButtonsFadeIn, which fades the share button in
    /// after the delay. Hiding fades the button and the background out together.
    /// </summary>
    public void ShowSocial(bool show)
    {
        StatusSocial = show;

        SetSpeed(BG_social.animation);
        SetSpeed(btn_facebook.animation);

        if (show == true)
        {
            BG_social.animation.Play("ANIM_GUIFadeInQuart");
            // The string passed to StartCoroutine must match the coroutine's method name exactly.
            StartCoroutine("SocialButtonsFadeIn");
        }
        else
        {
            btn_facebook.animation.Play("ANIM_GUIFadeOutHalf");

            BG_social.animation.Play("ANIM_GUIFadeOutQuart");
        }
    }
    /// <summary>
    /// Works the same way as ShowSocial, but for the settings background and its music and sound
    /// buttons.
    /// </summary>
    public void ShowSettings(bool show)
    {
        StatusSettings = show;

        SetSpeed(BG_settings.animation);
        SetSpeed(btn_music.animation);
        SetSpeed(btn_soundFx.animation);


        if (show == true)
        {
            BG_settings.animation.Play("ANIM_GUIFadeInQuart");
            StartCoroutine("SettingsButtonsFadeIn");
        }
        else
        {
            btn_music.animation.Play("ANIM_GUIFadeOutHalf");
            btn_soundFx.animation.Play("ANIM_GUIFadeOutHalf");


            BG_settings.animation.Play("ANIM_GUIFadeOutQuart");
        }
    }

    /// <summary>
    /// Started by ShowSettings(true); the wait lets the background start fading in before the two
    /// buttons do.
    /// </summary>
    public IEnumerator SettingsButtonsFadeIn()
    {
        yield return new WaitForSeconds(ANIMATION_DELAY_AFTER_BG);
        btn_music.animation.Play("ANIM_GUIFadeInHalf");
        btn_soundFx.animation.Play("ANIM_GUIFadeInHalf");
    }
    public IEnumerator SettingsButtonsFadeOut()
    {
        yield return new WaitForSeconds(ANIMATION_DELAY_AFTER_BG);
        BG_settings.animation.Play("ANIM_GUIFadeOutQuart");
    }
    public IEnumerator SocialButtonsFadeIn()
    {
        yield return new WaitForSeconds(ANIMATION_DELAY_AFTER_BG);
        btn_facebook.animation.Play("ANIM_GUIFadeInHalf");
    }
    public IEnumerator SocialButtonsFadeOut()
    {
        yield return new WaitForSeconds(ANIMATION_DELAY_AFTER_BG);
        BG_social.animation.Play("ANIM_GUIFadeOutQuart");
    }
    /// <summary>
    /// Fades the main buttons out. The full-version pair is included only in islt mode, and only if
    /// each object was found.
    /// </summary>
    public void ButtonsFadeOut()
    {
        btn_moreGames.animation.Play("ANIM_GUIFadeOutHalf");

        btn_settings.animation.Play("ANIM_GUIFadeOutHalf");
        btn_social.animation.Play("ANIM_GUIFadeOutHalf");
        btn_rate.animation.Play("ANIM_GUIFadeOutHalf");

        if (GameData.Instance.islt)
        {
            if (btn_fullVersion != null)
            {
                btn_fullVersion.animation.Play("ANIM_GUIFadeOutHalf");
            }

            if (btn_fullVersion_text != null)
            {
                btn_fullVersion_text.animation.Play("ANIM_GUIFadeOutHalf");
            }
        }
    }
    /// <summary>
    /// Fades the same set of buttons back in, using the same islt and null checks as
    /// ButtonsFadeOut.
    /// </summary>
    public void ButtonsFadeIn()
    {
        btn_moreGames.animation.Play("ANIM_GUIFadeInHalf");

        btn_settings.animation.Play("ANIM_GUIFadeInHalf");
        btn_social.animation.Play("ANIM_GUIFadeInHalf");
        btn_rate.animation.Play("ANIM_GUIFadeInHalf");
        if (GameData.Instance.islt)
        {
            if (btn_fullVersion != null)
            {
                btn_fullVersion.animation.Play("ANIM_GUIFadeInHalf");
            }

            if (btn_fullVersion_text != null)
            {
                btn_fullVersion_text.animation.Play("ANIM_GUIFadeInHalf");
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        HandleUserTouchObject();
    }

    /// <summary>
    /// Runs the touch dispatch once per frame. It returns early while
    /// GameData.Instance.isGUILayerActive is set or while preloadStartMenu reports its post-splash
    /// lock. When a touch begins, only a press on more-games is recorded. When a touch ends, the
    /// first match wins, in this order: rate, more-games, settings, social, full version, then the
    /// contents of the open panels.
    /// </summary>
    public void HandleUserTouchObject()
    {
        if (GameData.Instance.isGUILayerActive == true)
        {
            return;
        }


        if (preloadStartMenu.Instance.IsLockedAfterSplash())
        {
            return;
        }

        // Began and Ended are separate branches, so touches in other phases do nothing.
        if (GameData.Instance.input != null && GameData.Instance.input.InputTouchPhase == TouchPhase.Began)
        {
            if (mgUnityUtils.CheckGUIButtonClicked(btn_moreGames, GameData.Instance.input.InputPosition))
            {
                downOnMoreGames = true;
            }
        }
        else
            if (GameData.Instance.input != null && GameData.Instance.input.InputTouchPhase == TouchPhase.Ended)
            {
                if (mgUnityUtils.CheckGUIButtonClicked(btn_rate, GameData.Instance.input.InputPosition))
                {
                    GameData.Instance.RedirectToMarket(false, true);
                    // This flag is set as soon as the redirect call returns.
                    GameData.Instance.IsPreviouslyRated = true;
                }
                else if (downOnMoreGames && mgUnityUtils.CheckGUIButtonClicked(btn_moreGames, GameData.Instance.input.InputPosition))
                {
                    // Hides the main buttons and resets the panels to closed before the ad loads.
                    this.ButtonsFadeOut();
                    this.Init();
                    mgVelnovioAds.Instance.LoadAd("VelnovioAds/Cryptica_Ad");
                }
                else if (mgUnityUtils.CheckGUIButtonClicked(btn_settings, GameData.Instance.input.InputPosition))
                {
                    // Opening settings first closes social if it is open, so at most one panel is
                    // open; here !StatusSocial is always false.
                    if (StatusSocial == true)
                    {
                        ShowSocial(!StatusSocial);
                    }
                    // Toggles the panel, so a second press on the settings button closes it.
                    ShowSettings(!StatusSettings);
                }
                else if (mgUnityUtils.CheckGUIButtonClicked(btn_social, GameData.Instance.input.InputPosition))
                {
                    if (StatusSettings == true)
                    {
                        ShowSettings(!StatusSettings);
                    }
                    // Mirrors the settings case: settings closes first, then social toggles.
                    ShowSocial(!StatusSocial);
                }
                else if (GameData.Instance.islt && mgUnityUtils.CheckGUIButtonClicked(btn_fullVersion, GameData.Instance.input.InputPosition))
                {
                    GameData.Instance.RedirectToMarket(true, false);
                }
                else
                {
                    // The touch ended off every main button, so the contents of the open panels
                    // are hit-tested to decide whether to keep a panel open, close it, or run an
                    // action.
                    bool social_bt_facebookClicked = false;
                    bool social_bt_twitterClicked = false;
                    bool settings_bt_music_Clicked = false;
                    bool settings_bt_soundFx_Clicked = false;

                    bool BG_settingsClicked = false;
                    bool BG_socialClicked = false;
                    if (StatusSocial == true)
                    {
                        if (mgUnityUtils.CheckGUIButtonClicked(btn_facebook, GameData.Instance.input.InputPosition))
                        {
                            social_bt_facebookClicked = true;
                        }

                        else if (mgUnityUtils.CheckGUIButtonClicked(BG_social, GameData.Instance.input.InputPosition))
                        {
                            BG_socialClicked = true;
                        }
                    }

                    if (StatusSettings == true)
                    {
                        if (mgUnityUtils.CheckGUIButtonClicked(btn_music, GameData.Instance.input.InputPosition))
                        {
                            settings_bt_music_Clicked = true;
                        }

                        else if (mgUnityUtils.CheckGUIButtonClicked(btn_soundFx, GameData.Instance.input.InputPosition))
                        {
                            settings_bt_soundFx_Clicked = true;
                        }
                        else if (mgUnityUtils.CheckGUIButtonClicked(BG_settings, GameData.Instance.input.InputPosition))
                        {
                            BG_settingsClicked = true;
                        }
                    }
                    // Example: with settings open, a touch that ends on the settings background
                    // sets only BG_settingsClicked, so the panel stays open. A touch that ends on
                    // empty screen sets no flag, so whichever panel is open closes.
                    if (BG_socialClicked || BG_settingsClicked)
                    {
                        //not set the close state
                    }
                    else
                        //set the menu in a close state by clicking anywhere else
                        if (social_bt_facebookClicked == false &&
                        social_bt_twitterClicked == false &&
                        settings_bt_music_Clicked == false &&
                        settings_bt_soundFx_Clicked == false)
                        {
                            if (StatusSocial == true)
                            {
                                ShowSocial(false);
                            }

                            if (StatusSettings == true)
                            {
                                ShowSettings(false);
                            }
                        }

                    if (social_bt_facebookClicked)
                    {
                        // The share action logs, records an analytics event and then starts the
                        // share flow.
                        PxLogger.Log("clicked_btn_facebook");

                        mgAnalytics.LogEvent("game", "actions", "share", "mainmenu", 1);
                        mgFacebook.Instance.StartShare();
                    }
                    else if (social_bt_twitterClicked)
                    {

                    }
                    else if (settings_bt_music_Clicked)
                    {
                        // Besides flipping the stored flag, this starts or stops the theme
                        // immediately.
                        GameData.Instance.IsMusicOn = !GameData.Instance.IsMusicOn;
                        if (GameData.Instance.IsMusicOn)
                        {
                            enGameMusic.Instance.PlaySound("Ambient\\Theme");
                        }
                        else
                        {
                            enGameMusic.Instance.StopSound();
                        }
                        Refresh();
                    }
                    else if (settings_bt_soundFx_Clicked)
                    {
                        // Only the flag flips here; no sound is started or stopped.
                        GameData.Instance.IsSFXOn = !GameData.Instance.IsSFXOn;
                        Refresh();
                    }
                }
                // Clearing this after every handled ended touch stops a press that began on
                // more-games but ended elsewhere from carrying over to a later touch.
                downOnMoreGames = false;
            }
    }
}
