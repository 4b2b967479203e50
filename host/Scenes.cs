// The four scenes the game loads by name, built in C# in place of Unity's scene files: the objects
// each script needs, the values set in the Inspector and the buttons' wiring. Art is placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Engine.Load while building is set, so SetActive here only sets flags.
/// Awake and OnEnable come after the builder returns, for active roots in the order they were
/// created, so every field assigned here is in place before any script wakes.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Sets the number of level buttons in LevelManu and of level groups in PlayGame. The per-level
    /// arrays in PlayGame hold three entries each and must grow along with it.
    /// </summary>
    const int LevelCount = 3;

    /// <summary>
    /// These names must match those the scripts pass to SceneManager.LoadScene, such as "MainManu"
    /// in MoreApp; loading a name that is not registered only logs an error and stays in the
    /// current scene.
    /// </summary>
    public static void Register()
    {
        Engine.Register("MainManu", MainManu);
        Engine.Register("LevelManu", LevelManu);
        Engine.Register("PlayGame", PlayGame);
        Engine.Register("MoreApp", MoreAppScene);
    }

    /// <summary>
    /// A new object starts among the scene roots, and setting its parent moves it into that
    /// parent's children. An object made inactive keeps its scripts asleep when the scene is
    /// enabled.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
        Obj(name, parent, active).AddComponent<T>();

    /// <summary>
    /// The sprite is named after its object, which Host.Show uses to flag a sprite that a script
    /// swaps later.
    /// </summary>
    static Image Img(string name, GameObject parent, bool active = true)
    {
        Image image = Add<Image>(name, parent, active);
        image.sprite = new Sprite(name);
        return image;
    }

    static Text Txt(string name, GameObject parent) => Add<Text>(name, parent);

    /// <summary>
    /// Every button sits on an Image, so Host.Click's hidden check applies to it; with a null
    /// click, onClick is left empty here.
    /// </summary>
    static Button Btn(string name, GameObject parent, UnityAction click)
    {
        Button button = Img(name, parent).gameObject.AddComponent<Button>();
        if (click != null) button.onClick.AddListener(click);
        return button;
    }

    /// <summary>
    /// Windows start inactive with an Animator, whose state Host.Show prints as "playing".
    /// </summary>
    static GameObject Window(string name, GameObject parent)
    {
        GameObject window = Obj(name, parent, false);
        window.AddComponent<Animator>();
        return window;
    }

    // Child 0 holds the lid and, as child 1, the Text with what the box gives.
    static GameObject TreasureBox(GameObject parent)
    {
        GameObject box = Obj("TresureBox", parent, false);
        GameObject chest = Obj("Chest", box);
        Img("Lid", chest);
        Txt("Amount", chest);
        Btn("CollectBtn", box, () => box.SetActive(false));
        return box;
    }

    // The coins shop under the scene's Canvas, with the scene's IAP object behind its buttons.
    static GameObject Shop(GameObject canvas)
    {
        // Each call makes its own root-level IAP object, so every scene with a shop has one of its
        // own.
        IAP iap = Add<IAP>("IAP");
        // With the canvas named "Canvas", the window sits at Canvas/CoinsShop, the path IAP looks
        // for.
        GameObject window = Obj("CoinsShop", canvas, false);
        CoinsShop shop = window.AddComponent<CoinsShop>();
        Btn("Pack1000Btn", window, iap.BuyCoinsPackgeOne);
        Btn("Pack2000Btn", window, iap.BuyCoinsPackgeTwo);
        Btn("Pack5000Btn", window, iap.BuyCoinsPackgeThree);
        Btn("NoAdsBtn", window, iap.BuyCoinsPackgeNoads).gameObject.tag = "NoAdsBtn";
        Btn("CloseBtn", window, shop.CloseBtn_Press);
        shop.TresureBox = TreasureBox(window);
        return window;
    }

    static void MainManu()
    {
        // Created first, so its Awake runs before those of the later roots. AudioManager and
        // AdsManager keep themselves across loads in Awake, so coming back to MainManu builds
        // copies that remove themselves.
        GameIDsnLinks ids = Add<GameIDsnLinks>("GameIDsnLinks");
        ids.AndroidAdmobInterstatialID = "test-interstitial";
        ids.AndroidUnityId = "test-game";
        ids.AndroidTestMode = true;
        ids.AndroidProductID_1 = "coins1000";
        ids.AndroidProductID_2 = "coins2000";
        ids.AndroidProductID_3 = "coins5000";
        ids.AndroidProductID_NoAds = "noads";
        ids.AndroidAccountName = "TestDeveloper";
        // Only "BG" loops; AudioManager.Awake starts it through Mplay, and it is the one sound
        // Host.Show lists while it plays.
        Add<AudioManager>("AudioManager").Sounds = new[] { "BG", "Shoot", "TimeOut", "Star", "Star1", "Star2", "Star3" }
            .Select(n => new Sound { Name = n, AudioClip = new AudioClip(n), Valume = 1, Loop = n == "BG" }).ToArray();
        Add<AdsManager>("AdsManager");

        GameObject canvas = Obj("Canvas");
        // The menu script sits on a root object of its own, apart from the canvas its buttons are
        // under.
        ManinManuManage menu = Add<ManinManuManage>("ManinManuManage");
        Btn("PlayBtn", canvas, menu.PlayBtn_Press);
        Btn("RateUsBtn", canvas, menu.RateUs_press);
        Btn("ShopBtn", canvas, menu.ShopBtn_Press);
        Btn("SettingBtn", canvas, menu.SettingWinOpan);
        menu.CoinsShop = Shop(canvas);

        menu.SettingWin = Window("SettingWin", canvas);
        SettingWin setting = menu.SettingWin.AddComponent<SettingWin>();
        setting.S_on = new Sprite("SoundOn");
        setting.S_off = new Sprite("SoundOff");
        setting.m_on = new Sprite("MusicOn");
        setting.m_off = new Sprite("MusicOff");
        setting.PrivacyPolicyLink = "https://example.com/privacy";
        // The buttons are stored on SettingWin as well as wired to it, so that the script can
        // reach them and set their sprites.
        setting.Sound_btn = Btn("SoundBtn", menu.SettingWin, setting.Sound_press);
        setting.Music_btn = Btn("MusicBtn", menu.SettingWin, setting.Music_press);
        Btn("PrivacyBtn", menu.SettingWin, setting.OnclickPrivacyPolicybtn);
        setting.txtprivacyplicy = Txt("PrivacyText", menu.SettingWin);
        // Closing needs no script: the lambda only deactivates the window.
        Btn("CloseBtn", menu.SettingWin, () => menu.SettingWin.SetActive(false));
        // The fade image is made inactive and comes last among the canvas children.
        menu.Fade_in = Img("FadeIn", canvas, false).gameObject;
    }

    static void LevelManu()
    {
        GameObject canvas = Obj("Canvas");
        LevelManuManage menu = Add<LevelManuManage>("LevelManuManage");
        menu.Coins_txt = Txt("CoinsText", canvas);
        menu.Stars_txt = Txt("StarsText", canvas);
        menu.levelLock = new Sprite("LevelLock");
        GameObject levels = Obj("LevelBtns", canvas);
        menu.btn_bunch_trans = levels.transform;
        for (int i = 0; i < LevelCount; i++)
        {
            // The copy is needed because a for loop shares one variable across iterations; without
            // it, every lambda would see the final value, and all three buttons would call
            // OnClickLevelSelection(3). Level1 passes 0.
            int level = i;
            GameObject button = Btn("Level" + (i + 1), levels, () => menu.OnClickLevelSelection(level)).gameObject;
            Txt("Number", button).text = (i + 1).ToString();
            // After Number (child 0), each button gets six inactive images: StarSlot1 to StarSlot3
            // as children 1 to 3, then Star1 to Star3 as children 4 to 6.
            for (int s = 1; s <= 6; s++) Img(s <= 3 ? "StarSlot" + s : "Star" + (s - 3), button, false);
        }
        Btn("BackBtn", canvas, menu.BackBtn_press);
        Btn("SpinnerBtn", canvas, menu.SpinnerBtn_press);
        Btn("ShopBtn", canvas, menu.ShopBtn_Press);
        menu.CoinsShop = Shop(canvas);

        menu.SpinnerWin = Obj("SpinnerWin", canvas, false);
        SpinnerMangment spinner = menu.SpinnerWin.AddComponent<SpinnerMangment>();
        // A value set as it would be in the Inspector, as with the values set in PlayGame.
        spinner.SpinValue = 50;
        spinner.Spinner = Img("Wheel", menu.SpinnerWin);
        spinner.FreeSpin_btn = Btn("FreeSpinBtn", menu.SpinnerWin, spinner.Free_Spen_Button);
        spinner.UseCoinSpin_btn = Btn("CoinSpinBtn", menu.SpinnerWin, spinner.UseCoinsToSpin);
        Btn("CloseBtn", menu.SpinnerWin, spinner.Close_btn);
        // The spinner's box has the same child layout as the shop's.
        spinner.TresureBox = TreasureBox(menu.SpinnerWin);
        menu.Fade_in = Img("FadeIn", canvas, false).gameObject;
    }

    static void PlayGame()
    {
        PlayGameManage game = Add<PlayGameManage>("PlayGameManage");
        // All three arrays are indexed by a zero-based level, one entry per level.
        game.TotalBottleInLevel = new[] { 2, 3, 4 };
        game.TotalBulletInLevel = new[] { 5, 6, 8 };
        game.LevelCompletTime = new[] { 2, 2, 3 };

        GameObject levels = Obj("Levels");
        for (int i = 0; i < LevelCount; i++)
        {
            // Each level's Bottles group starts inactive, so no bottle script wakes until a script
            // activates the group at Levels/LevelN/Bottles.
            GameObject bottles = Obj("Bottles", Obj("Level" + (i + 1), levels), false);
            for (int b = 1; b <= game.TotalBottleInLevel[i]; b++)
            {
                // The last bottle hangs from a rope.
                bool hung = b == game.TotalBottleInLevel[i];
                // The hung bottle's parent is a Rope object under Bottles, not Bottles itself.
                GameObject bottle = Obj("Bottle" + b, hung ? Obj("Rope", bottles) : bottles);
                // With two bottles in level 1, Bottle1 stands at (2, 1, 20) and Bottle2 hangs at
                // (4, 3, 20).
                bottle.transform.position = new Vector3(b * 2, hung ? 3 : 1, 20);
                bottle.AddComponent<Bottle>();
                bottle.AddComponent<Wobble>();
                MeshRenderer liquid = Add<MeshRenderer>("Liquid", bottle);
                // The fill value goes on the second material, which is the one Host.Show reads
                // through materials.Last().
                liquid.materials = new[] { new Material("Glass"), new Material("Liquid") };
                liquid.materials[1].SetFloat("_FillAmount", 0.5f);
                if (hung)
                {
                    // The rope gets the Rigidbody and the bottle the CharacterJoint; the joint's
                    // connectedBody is left unset here.
                    bottle.transform.parent.gameObject.AddComponent<Rigidbody>();
                    bottle.AddComponent<CharacterJoint>();
                    bottle.AddComponent<RopeJoining>();
                }
            }
        }
        GameObject mainCamera = Obj("Main Camera");
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<Touch_ScreenMove>();
        GameObject skyCamera = Obj("SkyCamera");
        skyCamera.AddComponent<Camera>();
        // The sky material is where Host.Show reads the sky's float properties from.
        skyCamera.AddComponent<Skybox>().material = new Material("Sky");
        skyCamera.AddComponent<skyScroller>();

        GameObject canvas = Obj("Canvas");
        game.TimerText = Txt("TimerText", canvas);
        game.BottlesText = Txt("BottlesText", canvas);
        game.CoinsText = Txt("CoinsText", canvas);
        game.StarsText = Txt("StarsText", canvas);
        game.BullteText = Txt("BulletText", canvas);
        game.GunSelecteBtn = Btn("GunSelectBtn", canvas, game.GunSelectbtn_press);
        Btn("ScopeBtn", canvas, game.ScopeBtn_press);
        Btn("ShopBtn", canvas, game.CoinsShopBtn_press);
        game.ScopeWin = Img("ScopeWin", canvas, false).gameObject;
        game.CoinsShop = Shop(canvas);
        // The one fade image is shared by PauseWin, TimeOutPopup and WinPopup.
        GameObject fadeIn = Img("FadeIn", canvas, false).gameObject;

        // This inactive root is the template the guns copy. Instantiate keeps the tag, which is
        // what Bottle checks, and adds "(Clone)" to the name, which is what Host.Hit seeks; being
        // inactive, the template itself runs no script and is not found by Find.
        GameObject bullet = Obj("Bullet", null, false);
        bullet.tag = "Bullet";
        bullet.AddComponent<Rigidbody>();
        GameObject bulletShop = Window("BulletShop", canvas);
        // Buying adds five bullets and closes the popup.
        Btn("BuyBulletsBtn", bulletShop, () => { game.BulletIncrease(5); bulletShop.SetActive(false); });
        // Both guns are scene roots, not canvas children: gun 0 loads in 1 second and zooms to 20,
        // gun 1 loads in 2 seconds and zooms to 10.
        game.Guns = new[] { Gun(0, 1, 20, bullet, bulletShop), Gun(1, 2, 10, bullet, bulletShop) };

        game.ObjectiveWin = Window("ObjectiveWin", canvas);
        // Confirming the objective hides its window and then opens the gun selection.
        Btn("OkBtn", game.ObjectiveWin, () => { game.ObjectiveWin.SetActive(false); game.GunSelectbtn_press(); });

        game.GunStore = Obj("GunStore", canvas, false);
        GunStore store = game.GunStore.AddComponent<GunStore>();
        store.Guns = game.Guns;
        // Prices are indexed like Guns: gun 0 is free and gun 1 costs 500.
        store.GunPriceList = new[] { 0, 500 };
        // Here n is the lambda's own parameter for each element, so the button lambdas need no
        // copy.
        store.Guns_Btn = new[] { 0, 1 }.Select(n => Btn("Gun" + n + "Btn", game.GunStore, () => store.SelectGun_press(n)).gameObject).ToArray();
        // Lock is a child Button of Gun1Btn; while it is active, Host.Click reports Gun1Btn as
        // covered.
        Btn("Lock", store.Guns_Btn[1], () => store.UnlockGun(1));
        Btn("CloseBtn", game.GunStore, store.CloseBtn_Press);

        game.PauseWin = Window("PauseWin", canvas);
        PauseWin pause = game.PauseWin.AddComponent<PauseWin>();
        pause.FadeIn = fadeIn;
        // The window is hidden here, after the script's ResumeBtn_Press has run.
        Btn("ResumeBtn", game.PauseWin, () => { pause.ResumeBtn_Press(); game.PauseWin.SetActive(false); });
        Btn("HomeBtn", game.PauseWin, pause.HomeBtn_Press);
        Btn("RestartBtn", game.PauseWin, pause.ReStartBtn_Press);

        game.TimeBuyPopup = Window("TimeBuyPopup", canvas);
        Btn("Use1000CoinsBtn", game.TimeBuyPopup, game.TimeBuyPopup_Use1000Coins);
        Btn("CloseBtn", game.TimeBuyPopup, game.TimeBuyPopup_Close);

        game.TimeOutPopup = Window("TimeOutPopup", canvas);
        TimeOutPopup timeOut = game.TimeOutPopup.AddComponent<TimeOutPopup>();
        timeOut.SkinLevelValue = 200;
        timeOut.FadeIn = fadeIn;
        Btn("RetryBtn", game.TimeOutPopup, timeOut.RetryBtn_press);
        timeOut.SkipBtn = Btn("SkipBtn", game.TimeOutPopup, timeOut.SkipBtn_Press);

        game.WinPopup = Window("WinPopup", canvas);
        WInpopup win = game.WinPopup.AddComponent<WInpopup>();
        win.Fade_In = fadeIn;
        win.Star1 = Img("Star1", game.WinPopup, false).gameObject;
        win.Star2 = Img("Star2", game.WinPopup, false).gameObject;
        win.Star3 = Img("Star3", game.WinPopup, false).gameObject;
        win.Star = Img("StarWon", game.WinPopup, false).gameObject;
        win.WinCoins_txt = Txt("WinCoins", game.WinPopup);
        win.BounsCoins_txt = Txt("BonusCoins", game.WinPopup);
        win.YouGetStar = Txt("YouGetStar", game.WinPopup);
        Btn("NextBtn", game.WinPopup, win.NextBtn_Press);
    }

    // A gun with its own buttons, load slider and scope camera; gun 0 is the one held at the start.
    static GameObject Gun(int number, int loadTime, int maxZoom, GameObject bullet, GameObject bulletShop)
    {
        GameObject gun = Obj("Gun" + number, null, number == 0);
        gun.AddComponent<Animator>();
        GunManagment manager = gun.AddComponent<GunManagment>();
        manager.BulletLoadTime = loadTime;
        manager.MaxZoom = maxZoom;
        manager.BulletSpeed = 2000;
        manager.BulletDestroidTime = 3;
        manager.Bullet = bullet;
        manager.BulletShop = bulletShop;
        manager.BulletPos = Obj("BulletPos", gun).transform;
        // The scope camera is on a child, and Host.Show prints its field of view.
        manager.ScopeCemera = Add<Camera>("ScopeCamera", gun);
        manager.LoadSlider = Add<Slider>("LoadSlider", gun);
        manager.Shoot_btn = Btn("ShootBtn", gun, null);
        manager.ZoomInBtn = Btn("ZoomInBtn", gun, null);
        manager.ZoomInBtn.gameObject.AddComponent<EventTrigger>();
        manager.ZoomOutBtn = Btn("ZoomOutBtn", gun, null);
        manager.ZoomOutBtn.gameObject.AddComponent<EventTrigger>();
        return gun;
    }

    static void MoreAppScene()
    {
        GameObject canvas = Obj("Canvas");
        // MoreApp sits on the canvas itself, not on an object of its own.
        MoreApp more = canvas.AddComponent<MoreApp>();
        Btn("MoreAppBtn", canvas, more.MoreAppBtn_Press);
        Btn("BackBtn", canvas, more.BackBtn_Press);
        Btn("ExitBtn", canvas, more.ExitBtn_Press);
    }
}
