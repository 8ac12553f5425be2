/*
 * Each test drives the game only through text lines handed to Program.Run. A line either names a
 * screen handler with an optional integer argument or is a "set" line that assigns a field.
 * Results are checked by finding scene objects by name and reading their Text, Slider or Tweener
 * components, the unlock flags behind DataManager.GetCharacter, and the equipped weapon index. The
 * constructor clears engine state and PlayerPrefs before starting the program. Parallel runs are
 * disabled because every test resets and uses the same static Engine and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using WhiteCat.Tween;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game from empty saved data and plays it through the example's scenes, as
/// a player would type it.
/// </summary>
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this reset runs before each one. Prefs are
    /// cleared before Start, so startup sees empty data. Tests that seed prefs do it after Start
    /// but before opening the screen that reads them.
    /// </summary>
    public GameTests()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Program.Start();
    }

    /// <summary>
    /// Lines run strictly in the given order, so a "set" line placed before a handler is already in
    /// effect when that handler runs.
    /// </summary>
    private static void Run(params string[] lines)
    {
        foreach (string line in lines)
            Program.Run(line);
    }

    /// <summary>
    /// The casts make the comparison use UnityEngine.Object's equality operator. GameObject.Find
    /// only returns active objects, so false means the object is missing or hidden.
    /// </summary>
    private static bool Shown(string name)
    {
        return (UnityEngine.Object)GameObject.Find(name) != (UnityEngine.Object)null;
    }

    /// <summary>
    /// Expects the named object to be found and to carry a Text component.
    /// </summary>
    private static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    /// <summary>
    /// Reads currentWeapon from the PlayerWeapons object that FindObjectOfType returns. In these
    /// tests the index equals the selected button number plus one, for example SelectCharacter4
    /// gives 5.
    /// </summary>
    private static int Weapon()
    {
        return ((PlayerWeapons)UnityEngine.Object.FindObjectOfType(typeof(PlayerWeapons))).currentWeapon;
    }

    /// <summary>
    /// Level button 0 is the level expected to be open with cleared prefs. Pressing it leads to the
    /// CharacterSelection screen that most later lines act on.
    /// </summary>
    private static void OpenWeapons()
    {
        GameTests.Run("MainMenu.OnPlayButtonClick", "LevelSelection.OnLevelSelectButon 0");
    }

    [Fact]
    public void MainMenuLeadsToEachScreenAndBack()
    {
        // Each screen replaces the main menu, and every Back button returns along the path it
        // came.
        Assert.True(GameTests.Shown("MainMenu"));
        GameTests.Run("MainMenu.OnCoinStoreButtonClick");
        Assert.True(GameTests.Shown("CoinStore"));
        Assert.False(GameTests.Shown("MainMenu"));
        GameTests.Run("CoinStore.OnBackButtonClick", "MainMenu.OnHelpButtonClick");
        Assert.True(GameTests.Shown("Help"));
        GameTests.Run("Help.OnBackButtonClick", "MainMenu.OnPlayButtonClick");
        Assert.True(GameTests.Shown("LevelSelection"));
        GameTests.Run("LevelSelection.OnBackButtonClick");
        Assert.True(GameTests.Shown("MainMenu"));
    }

    [Fact]
    public void LockedLevelKeepsTheSelectedLevel()
    {
        // With empty prefs, level 1 (Desert) shows "Lock" and a price of 500. Choosing it still
        // moves on to CharacterSelection but leaves SelectedLevel at "Hunting".
        GameTests.Run("MainMenu.OnPlayButtonClick");
        Assert.True(GameTests.Shown("HuntingSelect"));
        Assert.False(GameTests.Shown("DesertSelect"));
        Assert.Equal("Lock", GameTests.TextOf("DesertInfo"));
        Assert.Equal("Price :- 500", GameTests.TextOf("DesertPrice"));
        GameTests.Run("LevelSelection.OnLevelSelectButon 1");
        Assert.Equal("Hunting", DataManager.Instance.SelectedLevel);
        Assert.True(GameTests.Shown("CharacterSelection"));
    }

    [Fact]
    public void ChosenWeaponIsEquippedInTheChosenLevel()
    {
        // Setting Level2 to 1 unlocks Snow, so its info text is empty instead of "Lock". Selecting
        // it loads the Snow scene with weapon 2.
        PlayerPrefs.SetInt("Level2", 1);
        GameTests.Run("MainMenu.OnPlayButtonClick");
        Assert.Equal(string.Empty, GameTests.TextOf("SnowInfo"));
        GameTests.Run("LevelSelection.OnLevelSelectButon 2", "CharacterSelection.SelectCharacter1");
        Assert.Equal("Snow", Engine.Scene);
        Assert.True(GameTests.Shown("GamePlay"));
        Assert.Equal(2, GameTests.Weapon());
    }

    [Fact]
    public void WeaponScreenRestoresSavedUnlocks()
    {
        // Pref keys run one behind button numbers: Character5 is the coin gun (button 6),
        // Character3 is button 4, Character1 is button 2. SelectedItem 3 is set before the screen
        // opens, and the screen shows MachineGun.
        PlayerPrefs.SetInt("Character2", 1);
        PlayerPrefs.SetInt("Character5", 1);
        PlayerPrefs.SetInt("Character4", 1);
        GameTests.Run("set DataManager.SelectedItem 3");
        GameTests.OpenWeapons();
        Assert.True(GameTests.Shown("MachineGun"));
        Assert.False(GameTests.Shown("Rifle"));
        Assert.False(GameTests.Shown("BonusGun"));
        Assert.True(GameTests.Shown("CoinGunOwned"));
        Assert.False(GameTests.Shown("BuyCoinGun"));
        GameTests.Run("CharacterSelection.SelectCharacter3");
        Assert.Equal(4, GameTests.Weapon());
    }

    [Fact]
    public void StoreItemUnlocksOnlyWhenPaid()
    {
        // Without a pending payment, the first press leaves Character3 locked and stays on the
        // screen. After PayNextPurchase the press unlocks it, and only a further press equips
        // weapon 5.
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter4");
        Assert.False(DataManager.Instance.GetCharacter("Character3"));
        Assert.True(GameTests.Shown("CharacterSelection"));
        BillingStore.PayNextPurchase();
        GameTests.Run("CharacterSelection.SelectCharacter4");
        Assert.True(DataManager.Instance.GetCharacter("Character3"));
        GameTests.Run("CharacterSelection.SelectCharacter4");
        Assert.Equal(5, GameTests.Weapon());
    }

    [Fact]
    public void ReviewItemGoesToTheStoreWhenNotLive()
    {
        // Islive keeps its default of 0 here, so button 2 skips the rating dialog and the paid
        // purchase unlocks Character1 directly.
        GameTests.OpenWeapons();
        BillingStore.PayNextPurchase();
        GameTests.Run("CharacterSelection.SelectCharacter2");
        Assert.False(GameTests.Shown("LikeGameDialog"));
        Assert.True(DataManager.Instance.GetCharacter("Character1"));
        Assert.False(GameTests.Shown("ReviewBadge"));
    }

    [Fact]
    public void LiveReviewItemAsksForARatingAndUnlocksForIt()
    {
        // Only Islive 1 opens LikeGameDialog; a value of 2 behaves like 0. After rating, the next
        // press unlocks Character1 and hides ReviewBadge, and the press after that equips weapon
        // 3.
        GameTests.Run("set WebManager.CurrentGameData.Islive 2");
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter2");
        Assert.False(GameTests.Shown("LikeGameDialog"));
        GameTests.Run("set WebManager.CurrentGameData.Islive 1", "CharacterSelection.SelectCharacter2");
        Assert.True(GameTests.Shown("LikeGameDialog"));
        GameTests.Run("DialogManager.OnRateButtonClick");
        Assert.False(GameTests.Shown("LikeGameDialog"));
        GameTests.Run("CharacterSelection.SelectCharacter2");
        Assert.True(DataManager.Instance.GetCharacter("Character1"));
        Assert.False(GameTests.Shown("ReviewBadge"));
        GameTests.Run("CharacterSelection.SelectCharacter2");
        Assert.Equal(3, GameTests.Weapon());
    }

    [Fact]
    public void CancelledReviewFallsBackToTheStore()
    {
        // After Cancel the dialog is not offered again, and the item stays locked until a paid
        // purchase.
        GameTests.Run("set WebManager.CurrentGameData.Islive 1");
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter2", "DialogManager.OnCancelButtonClick");
        Assert.False(GameTests.Shown("LikeGameDialog"));
        GameTests.Run("CharacterSelection.SelectCharacter2");
        Assert.False(GameTests.Shown("LikeGameDialog"));
        Assert.False(DataManager.Instance.GetCharacter("Character1"));
        BillingStore.PayNextPurchase();
        GameTests.Run("CharacterSelection.SelectCharacter2");
        Assert.True(DataManager.Instance.GetCharacter("Character1"));
    }

    [Fact]
    public void CoinItemNeedsTwentyFiveCoins()
    {
        // The boundary is traced on both sides. 24 coins gives "Not Enough Coins" and leaves the
        // buy button, while 25 succeeds, shows the owned marker and sets Character5.
        GameTests.Run("set DataManager.TotalCoin 24");
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter6");
        Assert.Equal("Not Enough Coins", GameTests.TextOf("CoinGunInfo"));
        Assert.True(GameTests.Shown("BuyCoinGun"));
        GameTests.Run("set DataManager.TotalCoin 25", "CharacterSelection.SelectCharacter6");
        Assert.Equal("Purchase Success", GameTests.TextOf("CoinGunInfo"));
        Assert.True(GameTests.Shown("CoinGunOwned"));
        Assert.False(GameTests.Shown("BuyCoinGun"));
        Assert.True(DataManager.Instance.GetCharacter("Character5"));
    }

    [Fact]
    public void GrenadeCostsItsPriceDownToZero()
    {
        // Two buys take 20 coins to 0 and give 2 grenades, so each grenade costs 10. The third buy
        // fails and the count stays at 2.
        GameTests.Run("set DataManager.TotalCoin 20");
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.OnGernadeBuyButtonClick", "CharacterSelection.OnGernadeBuyButtonClick");
        Assert.Equal("0", GameTests.TextOf("Coins"));
        Assert.Equal("2", GameTests.TextOf("Grenades"));
        GameTests.Run("CharacterSelection.OnGernadeBuyButtonClick");
        Assert.Equal("Not Enough Coins", GameTests.TextOf("GrenadeInfo"));
        Assert.Equal(2, WeaponManger.Instance.TotalGernades);
    }

    [Fact]
    public void BrowsingStopsAtBothEndsAndFillsTheSliders()
    {
        // Mystery is hidden on the first shown item. One Previous shows Rifle with Accuracy 0.5.
        // Seven Next presses end on Launcher without reaching CoinGun, and its sliders read Damage
        // 1, FireRate 0.1 and Reload 0.2.
        GameTests.OpenWeapons();
        Assert.False(GameTests.Shown("Mystery"));
        GameTests.Run("CharacterSelection.OnPreviousButtonClick");
        Assert.True(GameTests.Shown("Rifle"));
        Assert.Equal(0.5f, GameObject.Find("Accuracy").GetComponent<Slider>().value);
        for (int press = 0; press < 7; ++press)
            GameTests.Run("CharacterSelection.OnNextButtonClick");
        Assert.True(GameTests.Shown("Launcher"));
        Assert.False(GameTests.Shown("CoinGun"));
        Assert.Equal(1f, GameObject.Find("Damage").GetComponent<Slider>().value);
        Assert.Equal(0.1f, GameObject.Find("FireRate").GetComponent<Slider>().value);
        Assert.Equal(0.2f, GameObject.Find("Reload").GetComponent<Slider>().value);
        GameTests.Run("CharacterSelection.OnPreviousButtonClick", "CharacterSelection.OnPreviousButtonClick");
        // While the bonus weapon is locked, its slot shows Mystery instead of BonusGun.
        Assert.True(GameTests.Shown("Mystery"));
        Assert.False(GameTests.Shown("BonusGun"));
    }

    [Fact]
    public void BonusScreenLeadsBackAndPurchaseSuccess5UnlocksTheBonusWeapon()
    {
        // Pressing locked button 5 opens the Bonus screen. Calling PurchaseSuccess5 after
        // returning swaps Mystery for BonusGun, and pressing 5 again equips weapon 6.
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter5");
        Assert.True(GameTests.Shown("Bonus"));
        GameTests.Run("Bonus.OnBackButtonClick", "CharacterSelection.PurchaseSuccess5");
        Assert.True(GameTests.Shown("BonusGun"));
        Assert.False(GameTests.Shown("Mystery"));
        GameTests.Run("CharacterSelection.SelectCharacter5");
        Assert.Equal(6, GameTests.Weapon());
    }

    [Fact]
    public void GameplayPausesSwapsAndBuysWeapons()
    {
        // In gameplay, buy button n maps to pref Character n and weapon n plus 2. With Character2
        // saved, button 2 equips 4 at once. Button 1 changes nothing until paid, then it unlocks
        // Character1 and equips 3.
        PlayerPrefs.SetInt("Character2", 1);
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter1", "GamePlay.On_Pause_Button_Click");
        Assert.True(GameTests.Shown("PausePanel"));
        Assert.False(GameTests.Shown("PauseButton"));
        GameTests.Run("GamePlay.On_UnPause_Button_Click", "GamePlay.On_Buy_Character_Button_Click 2");
        Assert.True(GameTests.Shown("PauseButton"));
        Assert.Equal(4, GameTests.Weapon());
        GameTests.Run("GamePlay.On_Buy_Character_Button_Click 1");
        Assert.Equal(4, GameTests.Weapon());
        BillingStore.PayNextPurchase();
        GameTests.Run("GamePlay.On_Buy_Character_Button_Click 1");
        Assert.True(DataManager.Instance.GetCharacter("Character1"));
        Assert.Equal(3, GameTests.Weapon());
    }

    [Fact]
    public void GameOverShowsTheScoreAndKeepsAHigherHighScore()
    {
        // The first run sets score 40, so the high score becomes 40. The second run leaves score
        // at 0, and the higher stored value of 40 is kept.
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter1", "set DataManager.score 40", "GamePlay.On_GameOver_Button_Click");
        Assert.Equal("GameOver", Engine.Scene);
        Assert.Equal("SCORE : 40", GameTests.TextOf("Score"));
        Assert.Equal("HIGH SCORE : 40", GameTests.TextOf("HighScore"));
        GameTests.Run("GameOver.OnBackButtonClick");
        Assert.True(GameTests.Shown("MainMenu"));
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter1", "GamePlay.On_GameOver_Button_Click");
        Assert.Equal("SCORE : 0", GameTests.TextOf("Score"));
        Assert.Equal("HIGH SCORE : 40", GameTests.TextOf("HighScore"));
    }

    [Fact]
    public void ObjectiveHooksPlayTheirTweens()
    {
        // Each hook enables only its own Tweener. ObjectiveComplete stays disabled until
        // ShowObjectiveComplete runs.
        GameTests.OpenWeapons();
        GameTests.Run("CharacterSelection.SelectCharacter1", "GamePlay.DoPortalFade", "GamePlay.ShowObjective");
        Assert.True(GameObject.Find("PortalFade").GetComponent<Tweener>().enabled);
        Assert.True(GameObject.Find("ObjectiveShow").GetComponent<Tweener>().enabled);
        Assert.False(GameObject.Find("ObjectiveComplete").GetComponent<Tweener>().enabled);
        GameTests.Run("GamePlay.ShowObjectiveComplete");
        Assert.True(GameObject.Find("ObjectiveComplete").GetComponent<Tweener>().enabled);
    }
}
