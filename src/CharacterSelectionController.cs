/*
 * Drives a weapon-selection screen from a serialized list of GUICharacter entries. Each entry's
 * list position is both the suffix of its persistence key ("Character0", "Character1", ...) and,
 * plus two, the weapon number handed to WeaponManger. Init reads the saved selection, then
 * SetAllItemData refreshes unlock flags from DataManager and sets models, mystery sprites, review
 * sprites, buy buttons and labels for the active ScreenName layout. The SelectCharacterN handlers
 * either start loading with an owned weapon or route a locked one to a purchase, review, bonus or
 * coin path. currentCharacterNumber is shared state that Update reads every frame, so it must stay
 * a valid list index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CharacterSelectionController : MonoBehaviour
{
    /// <summary>
    /// Picks which of the three panels SelectScreen activates. It also decides whether
    /// SetAllItemData hides every non-selected model (BUTTON_SCREEN) or applies mystery handling to
    /// every entry.
    /// </summary>
    public ScreenName screenName;
    /// <summary>
    /// Index that was current before the last Next or Previous step; SetValueForButtonScreen hides
    /// that entry before showing the new one.
    /// </summary>
    private int PreviousCharacterNumber;
    public Slider accuracyProgressBar;
    public Slider demageProgressBar;
    public Slider fireRateProgressBar;
    public Slider reloadeProgressBar;
    public Text buyBulletPrice;
    public Text labelCharacterPrice;
    public Text textTotalCoin;
    public Text gernadeInfoText;
    public Text textTotalGernade;
    public Text characterName;
    /// <summary>
    /// Coins charged per grenade; a purchase goes through when this is less than or equal to
    /// TotalCoin.
    /// </summary>
    public int GernadePrice;
    /// <summary>
    /// When false, SetProgressBarValue returns at once, so the four stat sliders are never written.
    /// </summary>
    public bool isProgressBar;
    /// <summary>
    /// Index into guiCharacterList for the entry being shown or bought. When isProgressBar is set,
    /// Update reads the list at this index every frame, so a value outside 0..Count-1 throws there.
    /// </summary>
    private int currentCharacterNumber = 1;
    public List<string> strings = new List<string>();
    public List<GUICharacter> guiCharacterList = new List<GUICharacter>(1);
    /// <summary>
    /// Running position used while iterating guiCharacterList to build "Character" keys and to
    /// match SelectedItem; it only has meaning inside SetAllItemData and SetItemData.
    /// </summary>
    private int CurrentItemIndex;
    public GameObject panelSliderScreen;
    public GameObject panelOneScreen;
    public GameObject panelButtonScreen;

    //Start is called before the first frame update
    private void Start()
    {
    }

    public void Init()
    {
        this.currentCharacterNumber = 0;
        // Restores the saved selection; SetAllItemData assigns it again when an entry's index
        // matches SelectedItem.
        this.currentCharacterNumber = DataManager.Instance.SelectedItem;
        // SetAllItemData takes key suffixes from CurrentItemIndex, so it must start at 0 for entry
        // n to map to "Character" + n.
        this.CurrentItemIndex = 0;
        DataManager.Instance.charaterSelection = this.gameObject;
        this.SetAllItemData();
        // Clears the saved selection after it has been applied, so a later Init with no new value
        // highlights entry 0.
        DataManager.Instance.SelectedItem = 0;
        AdsManager.Instance.DisplayBannerAds();
    }

    public void Exit()
    {
        this.HideCharacter();
    }

    //Update is called once per frame
    private void Update()
    {
        // Reapplies the current entry's stats every frame, so the sliders follow
        // currentCharacterNumber without a refresh after each selection change.
        this.SetProgressBarValue();
    }

    public void OnBonusButtonClick()
    {
        DataManager.Instance.isSpinMenu = false;
        GameManager.Instance.ChangeState(GameManager.State.BONUS);
    }

    /// <summary>
    /// The argument is not used; this only switches to LOADING. The weapon must already be set, as
    /// the SelectCharacterN methods do before calling StartGame.
    /// </summary>
    public void OnGunSelectedButton(int selectedCharacterNumber)
    {
        GameManager.Instance.ChangeState(GameManager.State.LOADING);
        Debug.Log("Hello button is Pressed" + this.currentCharacterNumber.ToString());
    }

    public void StartGame()
    {
        GameManager.Instance.ChangeState(GameManager.State.LOADING);
    }

    public void buyBulletButtonClick()
    {
        this.BuyItem();
    }

    public void OnItemBuyButtonClick()
    {
        this.BuyItem();
    }

    public void OnBackButtonClick()
    {
        GameManager.Instance.ChangeState(GameManager.State.MAIN_MENU);
    }

    public void OnGernadeBuyButtonClick()
    {
        // Equal amounts pass. With 50 coins and a price of 50 the grenade is bought and TotalCoin
        // drops to 0; with 49 coins the info text blinks instead.
        if (this.GernadePrice <= DataManager.Instance.TotalCoin)
        {
            DataManager.Instance.TotalCoin -= this.GernadePrice;
            WeaponManger.Instance.TotalGernades += 1;
            Debug.Log("Gernade Price" + this.GernadePrice.ToString());
            // Both counter labels are optional references, so each is refreshed only when
            // assigned.
            if ((UnityEngine.Object)this.textTotalCoin != (UnityEngine.Object)null)
                this.textTotalCoin.text = DataManager.Instance.TotalCoin.ToString();
            if ((UnityEngine.Object)this.textTotalGernade != (UnityEngine.Object)null)
                this.textTotalGernade.text = WeaponManger.Instance.TotalGernades.ToString();
        }
        else
            this.gernadeInfoText.GetComponent<TextFlicker>().StartBlinking("Not Enough Coins");
    }

    /// <summary>
    /// Deactivates every entry's model, logging the index of any entry whose model is unassigned;
    /// Exit uses this to clear the screen.
    /// </summary>
    private void HideCharacter()
    {
        if (this.guiCharacterList.Count <= 0)
            return;
        for (int index = 0; index < this.guiCharacterList.Count; ++index)
        {
            if ((UnityEngine.Object)this.guiCharacterList[index].charaterGameObject == (UnityEngine.Object)null)
                Debug.LogError("Please Add Character at Index :   " + index.ToString());
            this.guiCharacterList[index].charaterGameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Counterpart of HideCharacter that activates every entry's model.
    /// </summary>
    private void ShowCharacter()
    {
        if (this.guiCharacterList.Count <= 0)
            return;
        for (int index = 0; index < this.guiCharacterList.Count; ++index)
        {
            if ((UnityEngine.Object)this.guiCharacterList[index].charaterGameObject == (UnityEngine.Object)null)
                Debug.LogError("Please Add Character at Index :   " + index.ToString());
            this.guiCharacterList[index].charaterGameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only entries flagged isMystricDisableItem are touched. An unlocked or free one reveals its
    /// model and hides the mystery sprite, a locked non-free one does the reverse, and any other
    /// entry is left unchanged. SetAllItemData and PurchaseSuccess5 call this after unlock flags
    /// change.
    /// </summary>
    public void SetDirectMystryCharacter(int characterNum)
    {
        if (this.guiCharacterList[characterNum].isMystricDisableItem && (this.guiCharacterList[characterNum].isunlock || this.guiCharacterList[characterNum].isFree))
        {
            this.guiCharacterList[characterNum].MystryNguiSprite.gameObject.SetActive(false);
            this.guiCharacterList[characterNum].charaterGameObject.SetActive(true);
        }
        else
        {
            if (!this.guiCharacterList[characterNum].isMystricDisableItem || this.guiCharacterList[characterNum].isunlock || this.guiCharacterList[characterNum].isFree)
                return;
            this.guiCharacterList[characterNum].MystryNguiSprite.gameObject.SetActive(true);
            this.guiCharacterList[characterNum].charaterGameObject.SetActive(false);
            Debug.Log("mystry Disable ");
        }
    }

    /// <summary>
    /// Owned weapons (free or unlocked) go straight to loading; anything else is handed to
    /// PurchaseNow.
    /// </summary>
    private void BuyItem()
    {
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            this.OnGunSelectedButton(this.currentCharacterNumber);
            Debug.Log("Selected Gun Is ------------>" + DataManager.Instance.SelectedItem.ToString());
        }
        else
            this.PurchaseNow();
    }

    private void PurchaseNow()
    {
    }

    /// <summary>
    /// Persists ownership of the current entry under "Character" + currentCharacterNumber, marks it
    /// unlocked in memory and, for review-gated entries, hides the review sprite. Example: with
    /// currentCharacterNumber 1 the saved key is "Character1".
    /// </summary>
    public void PurchaseSucess()
    {
        Debug.Log("Buy Character " + this.guiCharacterList[this.currentCharacterNumber].CharacterName);
        DataManager.Instance.SetCharacter("Character" + this.currentCharacterNumber.ToString());
        this.guiCharacterList[this.currentCharacterNumber].isunlock = true;
        if (!this.guiCharacterList[this.currentCharacterNumber].isplaceReview)
            return;
        this.guiCharacterList[this.currentCharacterNumber].ReviewSprite.SetActive(false);
    }

    /// <summary>
    /// Only indices 1 to 6 refresh the sliders; index 0 or anything above 6 leaves them as they are
    /// until the next Update.
    /// </summary>
    public void SetValueForCharacter()
    {
        switch (this.currentCharacterNumber)
        {
            case 1:
                this.SetProgressBarValue();
                break;
            case 2:
                this.SetProgressBarValue();
                break;
            case 3:
                this.SetProgressBarValue();
                break;
            case 4:
                this.SetProgressBarValue();
                break;
            case 5:
                this.SetProgressBarValue();
                break;
            case 6:
                this.SetProgressBarValue();
                break;
        }
    }

    /// <summary>
    /// Refreshes isunlock for non-free entries only; free entries keep their serialized value. The
    /// index advances for free entries too, so every entry uses up one key number, and it is reset
    /// to 0 afterwards.
    /// </summary>
    public void SetItemData()
    {
        foreach (GUICharacter guiCharacter in this.guiCharacterList)
        {
            if (!guiCharacter.isFree)
            {
                Debug.Log("DataManager.Instance.GetCharacter" + DataManager.Instance.GetCharacter("Character" + this.CurrentItemIndex.ToString()).ToString());
                guiCharacter.isunlock = DataManager.Instance.GetCharacter("Character" + this.CurrentItemIndex.ToString());
            }
            ++this.CurrentItemIndex;
        }
        this.CurrentItemIndex = 0;
    }

    private void SetMystryItem()
    {
    }

    /// <summary>
    /// Copies the current entry's four stat values straight into the sliders; the Slider clamps any
    /// value outside its own min/max range.
    /// </summary>
    private void SetProgressBarValue()
    {
        if (!this.isProgressBar)
            return;
        GUICharacter guiCharacter = this.guiCharacterList[this.currentCharacterNumber];
        this.accuracyProgressBar.value = guiCharacter.AccValue;
        this.demageProgressBar.value = guiCharacter.demageValue;
        this.fireRateProgressBar.value = guiCharacter.fireRateValue;
        this.reloadeProgressBar.value = guiCharacter.reloadValue;
    }

    private void AddNew()
    {
        this.guiCharacterList.Add(new GUICharacter());
    }

    private void Remove(int index)
    {
        this.guiCharacterList.RemoveAt(index);
    }

    /// <summary>
    /// Each SelectCharacterN sets currentCharacterNumber to N-1 and, if that entry is free or
    /// unlocked, sets SelectedWeapon to N+1 and starts loading. Here entry 0 maps to weapon 2, and
    /// a locked entry 0 does nothing.
    /// </summary>
    public void SelectCharacter1()
    {
        this.currentCharacterNumber = 0;
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            WeaponManger.Instance.SelectedWeapon = 2;
            this.StartGame();
        }
    }

    public void SelectCharacter2()
    {
        this.currentCharacterNumber = 1;
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            WeaponManger.Instance.SelectedWeapon = 3;
            this.StartGame();
        }
        else
        {
            // Only review-gated entries go on; a locked entry without isplaceReview ignores the
            // click.
            if (!this.guiCharacterList[this.currentCharacterNumber].isplaceReview)
                return;
            // An Islive of 0 goes straight to an in-app purchase, 1 goes through the review dialog
            // checks, and any other value does nothing.
            if (WebManager.Instance.CurrentGameData.Islive == 0)
            {
                InAppManager.Instance.PurchaseItem("com.obvovik.military.gun2");
                // Cleared here, the opposite of GamePlayController.PurchaseNow, which sets it to
                // true before its purchases.
                DataManager.Instance.isPurchaseFromGamePlay = false;
            }
            else
            {
                if (WebManager.Instance.CurrentGameData.Islive != 1)
                    return;
                // A placed, not cancelled review unlocks the weapon directly; a placed but
                // cancelled one falls back to the purchase; otherwise the review dialog is shown.
                if (DialogManager.Instance.IsReviewPlaced == 1 && DialogManager.Instance.ReviewProcessCanceled == 0)
                    this.PurchaseSucess();
                else if (DialogManager.Instance.IsReviewPlaced == 1 && DialogManager.Instance.ReviewProcessCanceled == 1)
                {
                    DataManager.Instance.isPurchaseFromGamePlay = false;
                    InAppManager.Instance.PurchaseItem("com.obvovik.military.gun2");
                }
                else
                    DialogManager.Instance.DisplayLikeGameDialogs();
            }
        }
    }

    public void SelectCharacter3()
    {
        this.currentCharacterNumber = 2;
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            WeaponManger.Instance.SelectedWeapon = 4;
            this.StartGame();
        }
        else
        {
            // Locked entries 2 and 3 go straight to a store purchase, each with its own product
            // identifier.
            DataManager.Instance.isPurchaseFromGamePlay = false;
            InAppManager.Instance.PurchaseItem("com.obvovik.military.gun3");
        }
    }

    public void SelectCharacter4()
    {
        this.currentCharacterNumber = 3;
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            WeaponManger.Instance.SelectedWeapon = 5;
            this.StartGame();
        }
        else
        {
            DataManager.Instance.isPurchaseFromGamePlay = false;
            InAppManager.Instance.PurchaseItem("com.obvovik.military.gun4");
        }
    }

    public void SelectCharacter5()
    {
        this.currentCharacterNumber = 4;
        // A locked entry 4 sends the player to the bonus screen instead of a purchase;
        // PurchaseSuccess5 unlocks this entry when called.
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            WeaponManger.Instance.SelectedWeapon = 6;
            this.StartGame();
        }
        else
            this.OnBonusButtonClick();
    }

    public void SelectCharacter6()
    {
        this.currentCharacterNumber = 5;
        // A locked entry 5 is bought with coins. With a TotalCoin of 25 or more, PurchaseSuccess6
        // unlocks it; with 24 or fewer, the entry's info text blinks.
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            WeaponManger.Instance.SelectedWeapon = 7;
            this.StartGame();
        }
        else if (DataManager.Instance.TotalCoin >= 25)
            this.PurchaseSuccess6();
        else
            this.guiCharacterList[this.currentCharacterNumber].textItemInfo.GetComponent<TextFlicker>().StartBlinking("Not Enough Coins");
    }

    public void SelectCharacter7()
    {
        // Entry 6 has no purchase path here, so clicking it while locked is ignored.
        this.currentCharacterNumber = 6;
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            WeaponManger.Instance.SelectedWeapon = 8;
            this.StartGame();
        }
    }

    /// <summary>
    /// Unlocks entry 4 under key "Character4" and reruns the mystery reveal, so a mystery item's
    /// model replaces its sprite.
    /// </summary>
    public void PurchaseSuccess5()
    {
        DataManager.Instance.SetCharacter("Character4");
        this.guiCharacterList[4].isunlock = true;
        this.SetDirectMystryCharacter(4);
        Debug.Log("4 Number Character unlock ");
    }

    /// <summary>
    /// Unlocks entry 5 under key "Character5", swaps its first buy button for the second and blinks
    /// a success message; this needs both buttons and textItemInfo assigned on that entry.
    /// </summary>
    private void PurchaseSuccess6()
    {
        DataManager.Instance.SetCharacter("Character5");
        this.guiCharacterList[5].isunlock = true;
        this.guiCharacterList[5].firstBuyButton.SetActive(false);
        this.guiCharacterList[5].SecondBuyButton.SetActive(true);
        this.guiCharacterList[5].textItemInfo.GetComponent<TextFlicker>().StartBlinking("Purchase Success");
        Debug.Log("5 Number Character Purchase ");
    }

    /// <summary>
    /// Full refresh of every entry in list order: unlock state, model and mystery visibility,
    /// review sprite, buy-button pair, then name, price and info labels. It depends on
    /// CurrentItemIndex being 0 on entry, because key suffixes and the SelectedItem match both come
    /// from it.
    /// </summary>
    public void SetAllItemData()
    {
        if ((UnityEngine.Object)this.textTotalCoin != (UnityEngine.Object)null)
            this.textTotalCoin.text = DataManager.Instance.TotalCoin.ToString();
        if ((UnityEngine.Object)this.textTotalGernade != (UnityEngine.Object)null)
            this.textTotalGernade.text = WeaponManger.Instance.TotalGernades.ToString();
        this.SelectScreen();
        foreach (GUICharacter guiCharacter in this.guiCharacterList)
        {
            if (!guiCharacter.isFree)
            {
                Debug.Log("DataManager.Instance.GetCharacter" + DataManager.Instance.GetCharacter("Character" + this.CurrentItemIndex.ToString()).ToString());
                guiCharacter.isunlock = DataManager.Instance.GetCharacter("Character" + this.CurrentItemIndex.ToString());
                // Off the button screen, each locked or unlocked mystery entry gets its model and
                // sprite set from isunlock; on the button screen only the selected entry is
                // handled below.
                if (guiCharacter.isMystricDisableItem && this.screenName != ScreenName.BUTTON_SCREEN)
                    this.SetMystryItemForCharacter(this.CurrentItemIndex);
            }
            // Only the entry matching the saved SelectedItem becomes the current one. On the
            // button screen every other model and mystery sprite is hidden.
            if (this.CurrentItemIndex == DataManager.Instance.SelectedItem)
            {
                guiCharacter.isItemSelected = true;
                this.currentCharacterNumber = this.CurrentItemIndex;
                if (this.screenName == ScreenName.BUTTON_SCREEN)
                {
                    // Selected entry on the button screen: a mystery entry shows its model when
                    // unlocked and its sprite when locked, and any other entry just shows its
                    // model.
                    if (guiCharacter.isMystricDisableItem && guiCharacter.isunlock)
                    {
                        guiCharacter.charaterGameObject.SetActive(true);
                        guiCharacter.MystryNguiSprite.SetActive(false);
                    }
                    else if (guiCharacter.isMystricDisableItem && !guiCharacter.isunlock)
                    {
                        guiCharacter.charaterGameObject.SetActive(false);
                        guiCharacter.MystryNguiSprite.SetActive(true);
                    }
                    else
                        guiCharacter.charaterGameObject.SetActive(true);
                }
            }
            else
            {
                guiCharacter.isItemSelected = false;
                if (this.screenName == ScreenName.BUTTON_SCREEN)
                {
                    guiCharacter.charaterGameObject.SetActive(false);
                    if (guiCharacter.isMystricDisableItem)
                        guiCharacter.MystryNguiSprite.SetActive(false);
                }
            }
            // Parsed as (isplaceReview && isunlock) || isFree, so a free entry always hides the
            // review sprite. The sprite shows only for review-gated entries that are neither
            // unlocked nor free, and every branch checks ReviewSprite for null because it is
            // optional.
            if (guiCharacter.isplaceReview && guiCharacter.isunlock || guiCharacter.isFree)
            {
                if ((UnityEngine.Object)guiCharacter.ReviewSprite != (UnityEngine.Object)null)
                    guiCharacter.ReviewSprite.SetActive(false);
            }
            else if (guiCharacter.isplaceReview && !guiCharacter.isunlock)
            {
                if ((UnityEngine.Object)guiCharacter.ReviewSprite != (UnityEngine.Object)null)
                    guiCharacter.ReviewSprite.SetActive(true);
            }
            else if ((UnityEngine.Object)guiCharacter.ReviewSprite != (UnityEngine.Object)null)
                guiCharacter.ReviewSprite.SetActive(false);
            // The pair swaps only for entries with isSecodBuyButton: owned entries show
            // SecondBuyButton and the rest show firstBuyButton.
            if (guiCharacter.isSecodBuyButton)
            {
                if (guiCharacter.isunlock || guiCharacter.isFree)
                {
                    guiCharacter.firstBuyButton.SetActive(false);
                    guiCharacter.SecondBuyButton.SetActive(true);
                }
                else
                {
                    guiCharacter.firstBuyButton.SetActive(true);
                    guiCharacter.SecondBuyButton.SetActive(false);
                }
            }
            if (guiCharacter.isDisplayName)
                guiCharacter.textItemName.text = guiCharacter.CharacterName;
            if (guiCharacter.isDisplayPrice)
                guiCharacter.textItemPrice.text = guiCharacter.characterPrice.ToString();
            if (guiCharacter.isItemInfo)
            {
                // Every branch writes an empty string, so the info label ends up blank whatever
                // the ownership or selection state.
                if (guiCharacter.isunlock || guiCharacter.isFree)
                {
                    if (!guiCharacter.isItemSelected)
                        guiCharacter.textItemInfo.text = string.Empty;
                    else
                        guiCharacter.textItemInfo.text = string.Empty;
                }
                else
                    guiCharacter.textItemInfo.text = string.Empty;
            }
            // The mystery reveal runs for the selected entry on every screen, and for all entries
            // when the layout is not the button screen.
            if (guiCharacter.isItemSelected || this.screenName != ScreenName.BUTTON_SCREEN)
                this.SetDirectMystryCharacter(this.CurrentItemIndex);
            ++this.CurrentItemIndex;
        }
        this.CurrentItemIndex = 1;
    }

    public void onSelectCharacterButtonClick(int currentNumber)
    {
        this.SelectCharacter(currentNumber);
    }

    private void SelectCharacter(int itemNum)
    {
        this.currentCharacterNumber = itemNum;
        if (this.guiCharacterList[this.currentCharacterNumber].isFree || this.guiCharacterList[this.currentCharacterNumber].isunlock || !this.guiCharacterList[this.currentCharacterNumber].isplaceReview)
        {
        }
    }

    /// <summary>
    /// Unconditional form of the mystery toggle: an unlocked entry shows its model and any other
    /// shows its sprite; the caller has already checked that the entry is a mystery item.
    /// </summary>
    private void SetMystryItemForCharacter(int characterNum)
    {
        if (this.guiCharacterList[characterNum].isunlock)
        {
            this.guiCharacterList[characterNum].MystryNguiSprite.SetActive(false);
            this.guiCharacterList[characterNum].charaterGameObject.SetActive(true);
        }
        else
        {
            this.guiCharacterList[characterNum].MystryNguiSprite.SetActive(true);
            this.guiCharacterList[characterNum].charaterGameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Maps the screen enum to exactly one active panel; an unlisted value leaves all panels as
    /// they are.
    /// </summary>
    private void SelectScreen()
    {
        switch (this.screenName)
        {
            case ScreenName.BUTTON_SCREEN:
                this.ActivatePanel(true, false, false);
                break;
            case ScreenName.SLIDER_SCREEN:
                this.ActivatePanel(false, true, false);
                break;
            case ScreenName.ONE_SCREEN:
                this.ActivatePanel(false, false, true);
                break;
        }
    }

    /// <summary>
    /// Each panel reference is optional and skipped when unassigned.
    /// </summary>
    private void ActivatePanel(bool isButtonScreen, bool isSliderScreen, bool isOneScreen)
    {
        if ((UnityEngine.Object)this.panelButtonScreen != (UnityEngine.Object)null)
            this.panelButtonScreen.SetActive(isButtonScreen);
        if ((UnityEngine.Object)this.panelSliderScreen != (UnityEngine.Object)null)
            this.panelSliderScreen.SetActive(isSliderScreen);
        if (!((UnityEngine.Object)this.panelOneScreen != (UnityEngine.Object)null))
            return;
        this.panelOneScreen.SetActive(isOneScreen);
    }

    /// <summary>
    /// Steps are clamped to the list. With 7 entries, Next stops at index 6 and Previous stops at
    /// 0, so currentCharacterNumber stays a valid index for Update.
    /// </summary>
    public void OnNextButtonClick()
    {
        if (this.currentCharacterNumber >= this.guiCharacterList.Count - 1)
            return;
        this.PreviousCharacterNumber = this.currentCharacterNumber;
        ++this.currentCharacterNumber;
        this.SetValueForButtonScreen();
    }

    public void OnPreviousButtonClick()
    {
        if (this.currentCharacterNumber < 1)
            return;
        this.PreviousCharacterNumber = this.currentCharacterNumber;
        --this.currentCharacterNumber;
        this.SetValueForButtonScreen();
    }

    private void SetValueForButtonScreen()
    {
        if (this.guiCharacterList.Count <= 0)
            return;
        // The outgoing entry hides whichever object was showing: its mystery sprite if it is a
        // locked mystery item, otherwise its model.
        if (this.guiCharacterList[this.PreviousCharacterNumber].isMystricDisableItem && !this.guiCharacterList[this.PreviousCharacterNumber].isunlock)
            this.guiCharacterList[this.PreviousCharacterNumber].MystryNguiSprite.SetActive(false);
        else
            this.guiCharacterList[this.PreviousCharacterNumber].charaterGameObject.SetActive(false);
        // The incoming entry shows its sprite only when it is a locked mystery item; otherwise its
        // model is shown and any assigned sprite is hidden.
        if (this.guiCharacterList[this.currentCharacterNumber].isMystricDisableItem && !this.guiCharacterList[this.currentCharacterNumber].isunlock)
        {
            this.guiCharacterList[this.currentCharacterNumber].charaterGameObject.SetActive(false);
            this.guiCharacterList[this.currentCharacterNumber].MystryNguiSprite.SetActive(true);
        }
        else
        {
            this.guiCharacterList[this.currentCharacterNumber].charaterGameObject.SetActive(true);
            if ((UnityEngine.Object)this.guiCharacterList[this.currentCharacterNumber].MystryNguiSprite != (UnityEngine.Object)null)
                this.guiCharacterList[this.currentCharacterNumber].MystryNguiSprite.SetActive(false);
        }
        this.SetCharacterForButtonScreen();
    }

    private void SetCharacterForButtonScreen()
    {
    }

    /// <summary>
    /// Inspector-edited settings and scene references for one weapon entry; its position in
    /// guiCharacterList is its identity for persistence keys and weapon numbering.
    /// </summary>
    [Serializable]
    public class GUICharacter
    {
        public string CharacterName;
        public GameObject charaterGameObject;
        public GameObject firstBuyButton;
        public GameObject SecondBuyButton;
        public int characterPrice;
        public int bulletPrice;
        public bool isSecodBuyButton;
        public bool isFree;
        public bool isMystric;
        /// <summary>
        /// Marks entries whose model stays hidden behind MystryNguiSprite until they are unlocked
        /// or free.
        /// </summary>
        public bool isMystricDisableItem;
        /// <summary>
        /// Overwritten from DataManager for non-free entries whenever SetAllItemData or SetItemData
        /// runs, so for those entries the Inspector value only lasts until the first refresh.
        /// </summary>
        public bool isunlock;
        public bool isBuyBullet;
        public bool isProgressBars;
        public bool isSliderMenu;
        public bool isSliderAdvanveMenu;
        public bool isButtonSlideMenu;
        public bool isDisplayName;
        public bool isDisplayPrice;
        public Texture2D MystryTexture;
        public GameObject MystryNguiSprite;
        public float demageValue;
        public float AccValue;
        public float fireRateValue;
        public float reloadValue;
        public Vector3 characterRotation;
        /// <summary>
        /// Marks entries that SelectCharacter2 can unlock through the review dialog and that show
        /// ReviewSprite while locked.
        /// </summary>
        public bool isplaceReview;
        public GameObject ReviewSprite;
        public string reviewPlaceId;
        public Text textItemName;
        public Text textItemPrice;
        public bool isFoldmenu;
        public bool isItemInfo;
        public Text textItemInfo;
        /// <summary>
        /// Set by SetAllItemData on the single entry whose index equals
        /// DataManager.Instance.SelectedItem and cleared on all the others.
        /// </summary>
        public bool isItemSelected;
        public Material[] defaultCharaterMaterial = new Material[0];
        public Texture2D[] DefaultTexture = new Texture2D[0];
    }
}
