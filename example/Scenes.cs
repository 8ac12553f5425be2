/*
 * Builds every scene's objects in code for the engine's scene loader. Register runs once at
 * startup: it makes five root managers, of which those whose Awake calls DontDestroyOnLoad survive
 * later loads. It then hands Build to the engine, which calls it with each loaded scene's name
 * after dropping the objects that are not kept. The menu and level scenes each start with a
 * GameManager whose hidden child screens are stored in its screens array by State. GameManager's
 * Start then shows the screen for currentState. Every object in this file comes from Make.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WhiteCat.Tween;

/// <summary>
/// The scenes' content, as the saved scenes would hold it: the managers that live across scene
/// loads, "MainMenu", "GameOver", and a level for any other name.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Builds the persistent managers, once, and hands the scene builder to the engine.
    /// </summary>
    public static void Register()
    {
        // These are roots with no parent. Each component's Awake runs inside AddComponent, so an
        // Instance that Awake sets is ready here. Calling Register twice would make a second
        // object of each kind.
        Scenes.Make("DataManager", null).AddComponent<DataManager>();
        Scenes.Make("WeaponManger", null).AddComponent<WeaponManger>();
        Scenes.Make("InAppManager", null).AddComponent<InAppManager>();
        Scenes.Make("AdsManager", null).AddComponent<AdsManager>();
        Scenes.Make("WebManager", null).AddComponent<WebManager>();
        // Must be set before the first load, because Engine.RunFrame calls BuildScene after
        // removing every object not kept, and a null delegate there would throw.
        Engine.BuildScene = Scenes.Build;
    }

    /// <summary>
    /// Any name other than these two builds a level, so "Hunting", "Desert" and an unknown name all
    /// give the same scene.
    /// </summary>
    private static void Build(string sceneName)
    {
        if (sceneName == "MainMenu")
            Scenes.MainMenu();
        else if (sceneName == "GameOver")
            Scenes.GameOver();
        else
            Scenes.Level();
    }

    private static void MainMenu()
    {
        // The GameManager comes first because every screen is made as its child and stored in its
        // screens array.
        GameManager gameManager = Scenes.Make("GameManager", null).AddComponent<GameManager>();
        // Set before the first frame, so GameManager.Start shows the MainMenu screen. The GAMEPLAY
        // slot stays empty in this scene.
        gameManager.currentState = GameManager.State.MAIN_MENU;
        Scenes.Screen<MainMenuController>(gameManager, GameManager.State.MAIN_MENU, "MainMenu");
        LevelController levels = Scenes.Screen<LevelController>(gameManager, GameManager.State.LEVEL_SELECTION, "LevelSelection");
        // Prices are 0, 500 and 1000; only Hunting, at 0, becomes free.
        levels.guiLevelList = new List<LevelController.GUILevel>
        {
            Scenes.LevelEntry(levels.gameObject, "Hunting", 0),
            Scenes.LevelEntry(levels.gameObject, "Desert", 500),
            Scenes.LevelEntry(levels.gameObject, "Snow", 1000),
        };
        Scenes.Weapons(Scenes.Screen<CharacterSelectionController>(gameManager, GameManager.State.CHARACTER_SELECTION, "CharacterSelection"));
        Scenes.Screen<CoinStoreController>(gameManager, GameManager.State.COIN_STORE, "CoinStore");
        Scenes.Screen<HelpController>(gameManager, GameManager.State.HELP, "Help");
        Scenes.Screen<BonusController>(gameManager, GameManager.State.BONUS, "Bonus");
        Scenes.Loading(gameManager);
        // A root object of its own rather than a screen. Its dialog child starts hidden, and only
        // DisplayLikeGameDialogs shows it.
        DialogManager dialogManager = Scenes.Make("DialogManager", null).AddComponent<DialogManager>();
        dialogManager.likeGameDialog = Scenes.Make("LikeGameDialog", dialogManager.gameObject, false);
    }

    /// <summary>
    /// Child names are the level name plus a suffix, e.g. "DesertInfo", "DesertName", "DesertPrice"
    /// and "DesertSelect", all placed under the level screen.
    /// </summary>
    private static LevelController.GUILevel LevelEntry(GameObject screen, string levelName, int price)
    {
        return new LevelController.GUILevel
        {
            LevelName = levelName,
            levelPrice = price,
            isFree = price == 0,
            levelInfo = Scenes.Label(levelName + "Info", screen),
            levelName = Scenes.Label(levelName + "Name", screen),
            levelPriceText = Scenes.Label(levelName + "Price", screen),
            selectButton = Scenes.Make(levelName + "Select", screen),
        };
    }

    private static void Weapons(CharacterSelectionController weapons)
    {
        GameObject screen = weapons.gameObject;
        weapons.screenName = ScreenName.BUTTON_SCREEN;
        weapons.isProgressBar = true;
        weapons.GernadePrice = 10;
        weapons.textTotalCoin = Scenes.Label("Coins", screen);
        weapons.textTotalGernade = Scenes.Label("Grenades", screen);
        weapons.gernadeInfoText = Scenes.Label("GrenadeInfo", screen);
        // Gives the label a TextFlicker, so StartBlinking can be called on it through
        // GetComponent.
        weapons.gernadeInfoText.gameObject.AddComponent<TextFlicker>();
        // The four bars are Sliders, which Program.Show prints with their value.
        weapons.accuracyProgressBar = Scenes.Make("Accuracy", screen).AddComponent<Slider>();
        weapons.demageProgressBar = Scenes.Make("Damage", screen).AddComponent<Slider>();
        weapons.fireRateProgressBar = Scenes.Make("FireRate", screen).AddComponent<Slider>();
        weapons.reloadeProgressBar = Scenes.Make("Reload", screen).AddComponent<Slider>();
        weapons.panelButtonScreen = Scenes.Make("ButtonPanel", screen);
        weapons.panelSliderScreen = Scenes.Make("SliderPanel", screen);
        weapons.panelOneScreen = Scenes.Make("OnePanel", screen);
        // The statements below pick entries by position (0 Rifle, 1 Shotgun, 4 BonusGun, 5
        // CoinGun), so reordering this list moves their flags onto other weapons.
        weapons.guiCharacterList = new List<CharacterSelectionController.GUICharacter>
        {
            Scenes.Weapon(screen, "Rifle", 0, 0.5f, 0.4f, 0.6f, 0.7f),
            Scenes.Weapon(screen, "Shotgun", 100, 0.3f, 0.8f, 0.3f, 0.4f),
            Scenes.Weapon(screen, "Sniper", 200, 0.9f, 0.9f, 0.2f, 0.3f),
            Scenes.Weapon(screen, "MachineGun", 300, 0.5f, 0.6f, 0.9f, 0.5f),
            Scenes.Weapon(screen, "BonusGun", 400, 0.7f, 0.7f, 0.7f, 0.7f),
            Scenes.Weapon(screen, "CoinGun", 25, 0.6f, 0.5f, 0.5f, 0.8f),
            Scenes.Weapon(screen, "Launcher", 1000, 0.4f, 1f, 0.1f, 0.2f),
        };
        weapons.guiCharacterList[0].isFree = true;
        weapons.guiCharacterList[1].isplaceReview = true;
        weapons.guiCharacterList[1].ReviewSprite = Scenes.Make("ReviewBadge", screen);
        weapons.guiCharacterList[4].isMystricDisableItem = true;
        weapons.guiCharacterList[4].MystryNguiSprite = Scenes.Make("Mystery", screen);
        CharacterSelectionController.GUICharacter coinGun = weapons.guiCharacterList[5];
        coinGun.isSecodBuyButton = true;
        coinGun.firstBuyButton = Scenes.Make("BuyCoinGun", screen);
        coinGun.SecondBuyButton = Scenes.Make("CoinGunOwned", screen);
        coinGun.isItemInfo = true;
        coinGun.textItemInfo = Scenes.Label("CoinGunInfo", screen);
        coinGun.textItemInfo.gameObject.AddComponent<TextFlicker>();
    }

    /// <summary>
    /// The values after the price go, in order, to accuracy, damage, fire rate and reload: Sniper
    /// gets AccValue 0.9, demageValue 0.9, fireRateValue 0.2 and reloadValue 0.3. Unlike
    /// LevelEntry, a price of 0 does not set isFree, so Rifle is marked free separately.
    /// </summary>
    private static CharacterSelectionController.GUICharacter Weapon(GameObject screen, string weaponName, int price, float accuracy, float damage, float fireRate, float reload)
    {
        return new CharacterSelectionController.GUICharacter
        {
            CharacterName = weaponName,
            charaterGameObject = Scenes.Make(weaponName, screen),
            characterPrice = price,
            AccValue = accuracy,
            demageValue = damage,
            fireRateValue = fireRate,
            reloadValue = reload,
        };
    }

    private static void Level()
    {
        // Starts like MainMenu, but in GAMEPLAY, so the first frame shows the GamePlay screen.
        // Only the GAMEPLAY and LOADING slots are filled.
        GameManager gameManager = Scenes.Make("GameManager", null).AddComponent<GameManager>();
        gameManager.currentState = GameManager.State.GAMEPLAY;
        GamePlayController gamePlay = Scenes.Screen<GamePlayController>(gameManager, GameManager.State.GAMEPLAY, "GamePlay");
        gamePlay.PauseButton = Scenes.Make("PauseButton", gamePlay.gameObject);
        // The pause panel starts hidden, so Show skips it and its children until something
        // activates it.
        gamePlay.PausePanel = Scenes.Make("PausePanel", gamePlay.gameObject, false);
        gamePlay.ObjectiveText = Scenes.Label("ObjectiveText", gamePlay.gameObject);
        gamePlay.portalfade = Scenes.Tween("PortalFade", gamePlay.gameObject);
        gamePlay.objectiveShow = Scenes.Tween("ObjectiveShow", gamePlay.gameObject);
        gamePlay.ObjectiveComplete = Scenes.Tween("ObjectiveComplete", gamePlay.gameObject);
        Scenes.Make("Objective", null).AddComponent<GameObjectiveController>();
        LoadingController loading = Scenes.Loading(gameManager);
        loading.isGotoMainMenu = true;
        loading.levelToLoad = "GameOver";
        // Made last and at the root. PlayerWeapons equips WeaponManger.Instance.SelectedWeapon in
        // its Start on the next frame, which works because the WeaponManger from Register is kept
        // across loads.
        Scenes.Make("Player", null).AddComponent<PlayerWeapons>();
    }

    private static void GameOver()
    {
        // This scene has no GameManager. Its three labels hang directly under the controller's
        // object and stay active.
        GameOverController gameOver = Scenes.Make("GameOver", null).AddComponent<GameOverController>();
        gameOver.totalKillText = Scenes.Label("TotalKill", gameOver.gameObject);
        gameOver.scoreText = Scenes.Label("Score", gameOver.gameObject);
        gameOver.highScoreText = Scenes.Label("HighScore", gameOver.gameObject);
    }

    private static LoadingController Loading(GameManager gameManager)
    {
        LoadingController loading = Scenes.Screen<LoadingController>(gameManager, GameManager.State.LOADING, "Loading");
        loading.sceneLoader = loading.gameObject.AddComponent<bl_SceneLoader>();
        return loading;
    }

    /// <summary>
    /// A hidden screen under the scene's GameManager, shown in the given state.
    /// </summary>
    private static T Screen<T>(GameManager gameManager, GameManager.State state, string screenName) where T : Component, new()
    {
        // Made hidden, so the screen prints and can be pressed only once GameManager shows it. A
        // second screen for the same state would overwrite the slot.
        GameObject screen = Scenes.Make(screenName, gameManager.gameObject, false);
        gameManager.screens[(int)state] = screen;
        return screen.AddComponent<T>();
    }

    private static Tweener Tween(string tweenName, GameObject parent)
    {
        // Disabled so the engine skips its Start and Update and Show prints "(tween off)" until
        // something enables it.
        Tweener tweener = Scenes.Make(tweenName, parent).AddComponent<Tweener>();
        tweener.enabled = false;
        return tweener;
    }

    private static Text Label(string labelName, GameObject parent)
    {
        return Scenes.Make(labelName, parent).AddComponent<Text>();
    }

    private static GameObject Make(string objectName, GameObject parent, bool active = true)
    {
        // The GameObject constructor adds the object to Engine.Objects, which is the list that
        // Find, Set and Show search.
        GameObject gameObject = new GameObject(objectName);
        if ((UnityEngine.Object)parent != (UnityEngine.Object)null)
            gameObject.transform.SetParent(parent.transform);
        gameObject.SetActive(active);
        return gameObject;
    }
}
