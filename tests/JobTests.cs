/*
 * Drives the game through twenty user jobs, each on a fresh game, by sending host commands (click,
 * wait seconds, key, touch, hit, down and up) and then checking the scene name, objects found by
 * path, texts, buttons, PlayerPrefs and the printed output. The tests pin down the numbers the
 * game must keep, such as the starting 100 coins, prices, rewards, the 120 s timer, zoom limits
 * and camera clamps. Purchases succeed only after Pays is set, and opened links are read back from
 * Application.lastURL.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// One test for each job of shared/jobs.md, numbered as there.
public class JobTests : GameTest
{
    [Fact]
    public void J01_MainMenuRatesOpensShopAndSettingsAndPlayFadesToLevelMenu()
    {
        Do("click Canvas/RateUsBtn", "click Canvas/ShopBtn", "click Canvas/SettingBtn", "click Canvas/PlayBtn");
        Assert.Equal("https://play.google.com/store/apps/details?id=" + Application.identifier, Application.lastURL);
        Assert.True(Shown("Canvas/CoinsShop") && Shown("Canvas/SettingWin") && Shown("Canvas/FadeIn"));
        // The fade takes between 0.9 s and 1.1 s: the scene is still MainManu after 0.9 s and is
        // LevelManu 0.2 s later.
        Do("wait 0.9");
        Assert.Equal("MainManu", Engine.scene);
        Do("wait 0.2");
        Assert.Equal("LevelManu", Engine.scene);
    }

    [Fact]
    public void J02_SettingsStoreSoundAndMusicAndTheGameStartsWithThem()
    {
        // With empty PlayerPrefs, Sounds[0] plays from the start, and the Music button controls
        // it, as the later checks show.
        Assert.True(AudioManager.instance.Sounds[0].Source.isPlaying);
        Do("click Canvas/SettingBtn", "click Canvas/SettingWin/SoundBtn", "click Canvas/SettingWin/MusicBtn", "click Canvas/SettingWin/PrivacyBtn");
        Assert.Equal("Privacy Policy for " + Application.productName + " " + Application.version, TextAt("Canvas/SettingWin/PrivacyText"));
        Assert.Equal("https://example.com/privacy", Application.lastURL);
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("SoundOn"), PlayerPrefs.GetInt("MusicOn")));
        Assert.False(AudioManager.instance.Sounds[0].Source.isPlaying);

        // Restart keeps PlayerPrefs, because only the constructor clears them, so the new game has
        // to read the stored 0s: both flags are false, no music plays and play("Shoot") prints
        // nothing.
        Restart();
        Assert.False(AudioManager.SoundOnFlag || AudioManager.MusicOnFlag || AudioManager.instance.Sounds[0].Source.isPlaying);
        AudioManager.instance.play("Shoot");
        Assert.DoesNotContain("play Shoot", Output);
        Do("click Canvas/SettingBtn");
        Assert.Equal("SoundOff", GameObject.Find("Canvas/SettingWin/SoundBtn").GetComponent<Image>().sprite.name);
        Assert.Equal("MusicOff", GameObject.Find("Canvas/SettingWin/MusicBtn").GetComponent<Image>().sprite.name);
        Do("click Canvas/SettingWin/MusicBtn");
        Assert.True(AudioManager.instance.Sounds[0].Source.isPlaying);
        Assert.Equal("MusicOn", GameObject.Find("Canvas/SettingWin/MusicBtn").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void J03_CoinsStarsAndUnlockedLevelAreKeptInPlayerPrefs()
    {
        Assert.Equal((100, 0, 0), (GameManager.GetCoins(), GameManager.GetStars(), GameManager.GetUnlockLevel()));
        GameManager.AddCoins(50);
        GameManager.DecressCoins(30);
        GameManager.AddStar(2);
        GameManager.DcressStar(1);
        GameManager.SetUnlockLevel(2);
        // 100 + 50 - 30 = 120 coins and 2 - 1 = 1 star.
        Assert.Equal((120, 1, 2), (PlayerPrefs.GetInt("Coins"), PlayerPrefs.GetInt("Stars"), PlayerPrefs.GetInt("Unlocklevels")));
    }

    [Fact]
    public void J04_LevelMenuLocksLaterLevelsShowsStarsAndLoadsTheChosenOne()
    {
        // Stored level numbers are zero-based: unlocked level 1 makes Level2 playable and leaves
        // Level3 locked, and 0LevelStar holds the stars of Level1.
        GameManager.SetUnlockLevel(1);
        GameManager.AddCoins(20);
        PlayerPrefs.SetInt("Stars", 4);
        PlayerPrefs.SetInt("0LevelStar", 2);
        Do("click Canvas/PlayBtn", "wait 1.1");
        Assert.Equal(("120", "4"), (TextAt("Canvas/CoinsText"), TextAt("Canvas/StarsText")));
        // Level1, with 2 stars, shows Star2 but not Star3; unlocked Level2 shows empty slots;
        // locked Level3 shows no slots at all.
        Assert.True(Shown("Canvas/LevelBtns/Level1/Star2") && Shown("Canvas/LevelBtns/Level2/StarSlot3"));
        Assert.False(Shown("Canvas/LevelBtns/Level1/Star3") || Shown("Canvas/LevelBtns/Level2/Star1") || Shown("Canvas/LevelBtns/Level3/StarSlot1"));
        Assert.True(ButtonAt("Canvas/LevelBtns/Level2").interactable);
        Assert.False(ButtonAt("Canvas/LevelBtns/Level3").interactable);
        Assert.Equal("LevelLock", GameObject.Find("Canvas/LevelBtns/Level3").GetComponent<Image>().sprite.name);

        Do("click Canvas/BackBtn", "wait 1.1");
        Assert.Equal("MainManu", Engine.scene);
        ToLevel(2);
        // The Level2 button gives PlayLevel 1, again zero-based.
        Assert.Equal(("PlayGame", 1), (Engine.scene, LevelManuManage.PlayLevel));
    }

    [Fact]
    public void J05_SpinnerFreeSpinOnceCoinSpinCostsAndTheStopPays()
    {
        // The free spin stops within 11 s and cannot be used again, and its prize, read from the
        // chest text, is added to the starting 100 coins.
        Do("click Canvas/PlayBtn", "wait 1.1", "click Canvas/SpinnerBtn", "click Canvas/SpinnerWin/FreeSpinBtn", "wait 11");
        Assert.False(ButtonAt("Canvas/SpinnerWin/FreeSpinBtn").interactable);
        int prize = int.Parse(TextAt("Canvas/SpinnerWin/TresureBox/Chest/Amount"));
        Assert.Equal(100 + prize, GameManager.GetCoins());

        // A coin spin costs 50: its button is off at 49 coins and on at 50, and spinning leaves 0.
        // Each check first waits 0.1 s so the game picks up the coins set directly in PlayerPrefs.
        PlayerPrefs.SetInt("Coins", 49);
        Do("wait 0.1");
        Assert.False(ButtonAt("Canvas/SpinnerWin/CoinSpinBtn").interactable);
        PlayerPrefs.SetInt("Coins", 50);
        Do("wait 0.1", "click Canvas/SpinnerWin/CoinSpinBtn");
        Assert.Equal(0, GameManager.GetCoins());
        Do("wait 11");
        Assert.Equal(int.Parse(TextAt("Canvas/SpinnerWin/TresureBox/Chest/Amount")), GameManager.GetCoins());
    }

    [Fact]
    public void J06_PlaySceneTakesTheLevelsBottlesBulletsAndTimeThenObjectiveThenGunStore()
    {
        GameManager.SetUnlockLevel(1);
        // Level2 shows only its own bottles and starts with 3 bottles, 6 bullets and 120 s; the
        // objective window appears only after 1 s.
        ToLevel(2);
        Assert.True(Shown("Levels/Level2/Bottles/Rope/Bottle3"));
        Assert.False(Shown("Levels/Level1/Bottles"));
        Assert.Equal((3, 6, 120f), (PlayGameManage.TotalBottle, PlayGameManage.TotalBullet, PlayGameManage.Instance.TimerCountDowun));
        Assert.Equal("6", TextAt("Canvas/BulletText"));
        Assert.False(Shown("Canvas/ObjectiveWin"));
        Do("wait 1", "click Canvas/ObjectiveWin/OkBtn");
        Assert.False(Shown("Canvas/ObjectiveWin"));
        Assert.True(Shown("Canvas/GunStore"));
    }

    [Fact]
    public void J07_GunStoreUnlocksForItsPriceAndChoosingAGunStartsPlay()
    {
        ToLevel(1);
        // With only the starting 100 coins, the Gun1 lock opens the coin shop instead, and no Gun1
        // appears.
        Do("wait 1", "click Canvas/ObjectiveWin/OkBtn", "click Canvas/GunStore/Gun1Btn", "click Canvas/GunStore/Gun1Btn/Lock");
        Assert.True(Shown("Canvas/CoinsShop"));
        Assert.False(Shown("Gun1"));
        Do("click Canvas/CoinsShop/CloseBtn");
        // Gun1 costs 500, so 600 - 500 = 100 coins are left; it then replaces Gun0 and play
        // starts.
        PlayerPrefs.SetInt("Coins", 600);
        Do("click Canvas/GunStore/Gun1Btn/Lock");
        Assert.Equal((100, "Yes"), (GameManager.GetCoins(), PlayerPrefs.GetString("1Unlock")));
        Assert.True(Shown("Gun1") && !Shown("Gun0") && !Shown("Canvas/GunStore") && PlayGameManage.MainGameFlag);

        // Reopening the gun store pauses play and shows Gun1 without its lock, and closing the
        // store resumes play.
        Do("click Canvas/GunSelectBtn");
        Assert.False(Shown("Canvas/GunStore/Gun1Btn/Lock") || PlayGameManage.MainGameFlag);
        Do("click Canvas/GunStore/CloseBtn");
        Assert.True(PlayGameManage.MainGameFlag);

        // Gun 0 put away and chosen again still fires one shot a tap.
        Do("click Canvas/GunSelectBtn", "click Canvas/GunStore/Gun0Btn", "wait 1.1", "click Gun0/ShootBtn");
        // Level1 starts with 5 bullets and Gun1 never fired, so 4 means the tap used exactly one
        // bullet.
        Assert.Equal(4, PlayGameManage.TotalBullet);
    }

    [Fact]
    public void J08_PlayCountsDownAndEscapePauses()
    {
        Playing();
        // Level1 has 2 bottles, and the coin text shows the starting 100.
        Do("wait 2");
        Assert.Equal(("01:57", "2", "100"), (TextAt("Canvas/TimerText"), TextAt("Canvas/BottlesText"), TextAt("Canvas/CoinsText")));
        Do("key Escape");
        Assert.True(Shown("Canvas/PauseWin"));
        Assert.False(PlayGameManage.MainGameFlag);
    }

    [Fact]
    public void J09_ShootingUsesABulletAfterTheLoadTimeAndTheBulletShopRefills()
    {
        Playing();
        // One tap prints play Shoot, lowers the bullets from 5 to 4, sends the clone at 2000 along
        // z, plays Gun_Shoot and disables the button while the gun loads.
        Do("click Gun0/ShootBtn");
        GameObject bullet = NewestBullet();
        Assert.Contains("play Shoot", Output);
        Assert.Equal((4, "4"), (PlayGameManage.TotalBullet, TextAt("Canvas/BulletText")));
        Assert.Equal(2000, bullet.GetComponent<Rigidbody>().velocity.z);
        Assert.Equal("Gun_Shoot", AnimationOf("Gun0"));
        Assert.False(ButtonAt("Gun0/ShootBtn").interactable);
        // Within 1.1 s the load slider is full and the button works again; 2 s later the bullet
        // object is gone.
        Do("wait 1.1");
        Assert.Equal(1, GameObject.Find("Gun0/LoadSlider").GetComponent<Slider>().value);
        Assert.True(ButtonAt("Gun0/ShootBtn").interactable);
        Do("wait 2");
        Assert.DoesNotContain(bullet, Engine.All());

        // With 0 bullets, a tap opens the bullet shop, and buying refills to 5 and closes the
        // shop.
        PlayGameManage.TotalBullet = 0;
        Do("click Gun0/ShootBtn", "click Canvas/BulletShop/BuyBulletsBtn");
        Assert.Equal((5, "5"), (PlayGameManage.TotalBullet, TextAt("Canvas/BulletText")));
        Assert.False(Shown("Canvas/BulletShop"));
    }

    [Fact]
    public void J10_ZoomStopsAtMaxZoomAndAt40()
    {
        Playing();
        Camera scope = GameObject.Find("Gun0/ScopeCamera").GetComponent<Camera>();
        // Holding a zoom button for 1 s reaches a limit: Zoom In stops the field of view at 20 and
        // disables itself, and Zoom Out stops at 40 and enables Zoom In again.
        Do("down Gun0/ZoomInBtn", "wait 1", "up Gun0/ZoomInBtn");
        Assert.Equal(20, scope.fieldOfView);
        Assert.False(ButtonAt("Gun0/ZoomInBtn").interactable);
        Do("down Gun0/ZoomOutBtn", "wait 1", "up Gun0/ZoomOutBtn");
        Assert.Equal(40, scope.fieldOfView);
        Assert.False(ButtonAt("Gun0/ZoomOutBtn").interactable);
        Assert.True(ButtonAt("Gun0/ZoomInBtn").interactable);
    }

    [Fact]
    public void J11_ScopeTogglesTheGunsAnimationTheWindowAndGunSelect()
    {
        Playing();
        // In scope mode a shot plays ScopeModeFire instead of Gun_Shoot, and gun select stays
        // locked until the scope is off.
        Do("click Canvas/ScopeBtn", "click Gun0/ShootBtn");
        Assert.True(Shown("Canvas/ScopeWin"));
        Assert.False(ButtonAt("Canvas/GunSelectBtn").interactable);
        Assert.Equal("ScopeModeFire", AnimationOf("Gun0"));
        Do("click Canvas/ScopeBtn");
        Assert.Equal("ScopeModeOff", AnimationOf("Gun0"));
        Assert.False(Shown("Canvas/ScopeWin"));
        Assert.True(ButtonAt("Canvas/GunSelectBtn").interactable);
    }

    [Fact]
    public void J12_BulletsBreakBottlesAndTheLastOneWins()
    {
        Playing();
        GameObject bottle = GameObject.Find("Levels/Level1/Bottles/Bottle1");
        // A collision with an object other than a bullet, here the main camera, leaves the bottle
        // whole.
        bottle.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find("Main Camera") });
        Assert.True(bottle.activeSelf);
        // Of Level1's 2 bottles, the first hit leaves 1 and no win, and the second shows the win
        // popup and stops play.
        Do("click Gun0/ShootBtn", "hit Levels/Level1/Bottles/Bottle1");
        Assert.False(bottle.activeSelf);
        Assert.Equal(1, PlayGameManage.TotalBottle);
        Assert.False(Shown("Canvas/WinPopup"));
        Do("hit Levels/Level1/Bottles/Rope/Bottle2");
        Assert.True(Shown("Canvas/WinPopup"));
        Assert.False(PlayGameManage.MainGameFlag);
    }

    [Fact]
    public void J13_WinCountsCoinsAndStarsAndNextUnlocksCreditsAndShowsAnAd()
    {
        Playing();
        // With 100 s left, the win pays 20 coins plus a 12 coin bonus and three stars.
        WinWith(100);
        Assert.Equal(("20", "12"), (TextAt("Canvas/WinPopup/WinCoins"), TextAt("Canvas/WinPopup/BonusCoins")));
        Assert.True(Shown("Canvas/WinPopup/Star3") && Shown("Canvas/WinPopup/StarWon"));
        // The trailing newline makes each match exact, so "play Star" is not found inside "play
        // Star1".
        Assert.Equal(4, new[] { "Star", "Star1", "Star2", "Star3" }.Count(s => Output.Contains("play " + s + "\n")));
        Assert.Equal((3, 1), (PlayerPrefs.GetInt("0LevelStar"), GameManager.GetStars()));
        Do("click Canvas/WinPopup/NextBtn", "wait 1.1");
        // Next unlocks level 1 (the second button) and credits 100 + 20 + 12 = 132 coins, with one
        // ad shown.
        Assert.Equal(("LevelManu", 1, 132), (Engine.scene, GameManager.GetUnlockLevel(), GameManager.GetCoins()));
        Assert.Equal(1, Count("ad shown"));
    }

    [Fact]
    public void J14_TimeOutOffersTimeForCoinsElseRetryOrSkip()
    {
        Playing();
        TimeOutWith(1000);
        Assert.Contains("play TimeOut", Output);
        Assert.True(Shown("Canvas/TimeBuyPopup") && !Shown("Canvas/TimeOutPopup"));
        // The extra time costs all 1000 coins, and play resumes with under a minute: the timer
        // reads 00:59 half a second later.
        Do("click Canvas/TimeBuyPopup/Use1000CoinsBtn", "wait 0.5");
        Assert.Equal((0, true, "00:59"), (GameManager.GetCoins(), PlayGameManage.MainGameFlag, TextAt("Canvas/TimerText")));

        TimeOutWith(1000);
        Do("click Canvas/TimeBuyPopup/CloseBtn");
        Assert.True(Shown("Canvas/TimeOutPopup") && !Shown("Canvas/TimeBuyPopup"));
        Do("click Canvas/TimeOutPopup/RetryBtn", "wait 1.1");
        Assert.Equal(120f, PlayGameManage.Instance.TimerCountDowun);
        Assert.False(Shown("Canvas/TimeOutPopup"));

        Do("wait 1", "click Canvas/ObjectiveWin/OkBtn", "click Canvas/GunStore/Gun0Btn");
        // 999 coins, one short of the price, skip the offer and go straight to the time-out popup.
        TimeOutWith(999);
        Assert.True(Shown("Canvas/TimeOutPopup") && !Shown("Canvas/TimeBuyPopup"));
        Do("click Canvas/TimeOutPopup/SkipBtn", "wait 1.1");
        // Skip still unlocks the next level but costs 200 coins: 999 - 200 = 799.
        Assert.Equal(("LevelManu", 1, 799), (Engine.scene, GameManager.GetUnlockLevel(), GameManager.GetCoins()));
    }

    [Fact]
    public void J15_PauseResumesGoesHomeOrRestarts()
    {
        Playing();
        Do("key Escape", "click Canvas/PauseWin/ResumeBtn");
        Assert.True(PlayGameManage.MainGameFlag);
        Assert.False(Shown("Canvas/PauseWin"));
        PlayGameManage.Instance.TimerCountDowun = 50;
        // Restart reloads PlayGame with a full 120 s even though the timer was set to 50.
        Do("key Escape", "click Canvas/PauseWin/RestartBtn", "wait 1.1");
        Assert.Equal(("PlayGame", 120f), (Engine.scene, PlayGameManage.Instance.TimerCountDowun));
        Do("wait 1", "click Canvas/ObjectiveWin/OkBtn", "click Canvas/GunStore/Gun0Btn", "key Escape", "click Canvas/PauseWin/HomeBtn", "wait 1.1");
        Assert.Equal("LevelManu", Engine.scene);
    }

    [Fact]
    public void J16_ShopCreditsNothingUnpaidAndPacksAndNoAdsWhenPaid()
    {
        Playing();
        // Without payment, neither purchase changes anything: coins stay at 100, IsCanShow stays
        // Yes and no chest is shown.
        Do("click Canvas/ShopBtn", "click Canvas/CoinsShop/Pack1000Btn", "click Canvas/CoinsShop/NoAdsBtn");
        Assert.Equal((100, "Yes"), (GameManager.GetCoins(), PlayerPrefs.GetString("IsCanShow")));
        Assert.False(Shown("Canvas/CoinsShop/TresureBox"));

        StandInStore.Pays = true;
        Do("click Canvas/CoinsShop/Pack1000Btn", "click Canvas/CoinsShop/Pack2000Btn", "click Canvas/CoinsShop/Pack5000Btn");
        // 100 + 1000 + 2000 + 5000 = 8100, and the chest shows the last pack's 5000.
        Assert.Equal(8100, GameManager.GetCoins());
        Assert.Equal("5000", TextAt("Canvas/CoinsShop/TresureBox/Chest/Amount"));
        Do("click Canvas/CoinsShop/NoAdsBtn");
        Assert.Equal("No", PlayerPrefs.GetString("IsCanShow"));
        Assert.False(GameObject.Find("Canvas/CoinsShop/NoAdsBtn").GetComponent<Image>().enabled);
        // The open shop keeps play paused until it is closed.
        Assert.False(PlayGameManage.MainGameFlag);
        Do("click Canvas/CoinsShop/CloseBtn");
        Assert.True(PlayGameManage.MainGameFlag);
        Assert.False(Shown("Canvas/CoinsShop"));
    }

    [Fact]
    public void J17_AdsTakeTurnsOnRetryAndSkipWhileIsCanShowIsYes()
    {
        Playing();
        TimeOutWith(999);
        // Retry waits 2.1 s: 1.1 s for the reload and 1 s for the objective window.
        Do("click Canvas/TimeOutPopup/RetryBtn", "wait 2.1", "click Canvas/ObjectiveWin/OkBtn", "click Canvas/GunStore/Gun0Btn");
        TimeOutWith(999);
        Do("click Canvas/TimeOutPopup/SkipBtn", "wait 1.1");
        // One retry and one skip show one ad of each kind.
        Assert.Equal(1, Count("interstitial ad shown: test-interstitial"));
        Assert.Equal(1, Count("Unity video ad shown: test-game (test mode)"));

        PlayerPrefs.SetString("IsCanShow", "No");
        ToLevel(1);
        Do("wait 1", "click Canvas/ObjectiveWin/OkBtn", "click Canvas/GunStore/Gun0Btn");
        TimeOutWith(999);
        Do("click Canvas/TimeOutPopup/RetryBtn", "wait 1.1");
        // "ad shown" matches both earlier lines, so a count that stays at 2 means the retry with
        // IsCanShow set to No showed no ad.
        Assert.Equal(2, Count("ad shown"));
    }

    [Fact]
    public void J18_ALeftHalfDragTurnsTheCameraWithinItsClampsWhilePlaying()
    {
        Playing();
        Transform camera = GameObject.Find("Main Camera").transform;
        Do("touch 1000 500 Began", "touch 1900 300 Moved");
        Assert.Equal(new Vector3(0, 0, 0).ToString(), camera.rotation.eulerAngles.ToString());
        // The drag moves +300 in x and -200 in y, which matches 300 / 1920 × 180 = 28.12 of yaw
        // and 200 / 1080 × 90 = 16.67 of pitch.
        Do("touch 100 500 Began", "touch 400 300 Moved");
        Assert.Equal("(16.67, 28.12, 0.00)", camera.rotation.eulerAngles.ToString());
        // A drag of (-900, +900) passes the limits, so pitch stops at -40 and yaw at -45, read
        // back wrapped as 320 and 315.
        Do("touch 900 100 Began", "touch 0 1000 Moved");
        Assert.Equal("(320.00, 315.00, 0.00)", camera.rotation.eulerAngles.ToString());
        Do("key Escape", "touch 100 500 Began", "touch 400 500 Moved");
        Assert.Equal("(320.00, 315.00, 0.00)", camera.rotation.eulerAngles.ToString());
    }

    [Fact]
    public void J19_LiquidWobblesWhenMovedSkyTurnsAndHungBottleIsJoined()
    {
        Playing();
        GameObject bottle = GameObject.Find("Levels/Level1/Bottles/Bottle1");
        Material liquid = GameObject.Find("Levels/Level1/Bottles/Bottle1/Liquid").GetComponent<MeshRenderer>().materials[1];
        // The liquid gets 10 s to settle before the still wobble is read; a 1 unit move then
        // raises the wobble within 0.1 s.
        Do("wait 10");
        float still = liquid.GetFloat("_WobbleX");
        bottle.transform.position = bottle.transform.position + new Vector3(1, 0, 0);
        Do("wait 0.1");
        Assert.True(System.Math.Abs(liquid.GetFloat("_WobbleX")) > System.Math.Abs(still) + 0.001f);
        Assert.Equal(0.5f, liquid.GetFloat("_FillAmount"));
        // The sky's rotation equals Time.time to 2 decimal places.
        Assert.Equal(Time.time, GameObject.Find("SkyCamera").GetComponent<Skybox>().material.GetFloat("_Rotation"), 2);
        Assert.Same(GameObject.Find("Levels/Level1/Bottles/Rope").GetComponent<Rigidbody>(),
            GameObject.Find("Levels/Level1/Bottles/Rope/Bottle2").GetComponent<CharacterJoint>().connectedBody);
    }

    [Fact]
    public void J20_MoreAppsOpensTheDeveloperPageGoesBackAndExits()
    {
        // Escape on the main menu opens the MoreApp scene, and Escape followed by Exit sets the
        // quit flag.
        Do("key Escape");
        Assert.Equal("MoreApp", Engine.scene);
        Do("click Canvas/MoreAppBtn");
        Assert.Equal("https://play.google.com/store/apps/developer?id=TestDeveloper", Application.lastURL);
        Do("click Canvas/BackBtn");
        Assert.Equal("MainManu", Engine.scene);
        Do("key Escape", "click Canvas/ExitBtn");
        Assert.True(Engine.quitting);
    }
}
