/*
 * Runs the in-level HUD. Start registers it with GameManager, finds the scene's PlayerWeapons,
 * applies the saved sound and music volumes to MasterAudio and starts the round through
 * DataManager. Weapon buttons pass an entry index: owned entries switch weapons through the
 * PlayerWeapons coroutine, locked ones start a store purchase, and PurchaseSucess later saves the
 * unlock and equips the weapon. Entry n maps to weapon n + 2, as on the selection screen, and the
 * three Tweeners play when they are enabled.
 */
using DarkTonic.MasterAudio;
using System;
using UnityEngine;
using UnityEngine.UI;
using WhiteCat.Tween;

public class GamePlayController : MonoBehaviour
{
    public GameObject PausePanel;
    public GameObject PauseButton;
    /// <summary>
    /// Entry index of the last weapon button pressed; PurchaseSucess reads it, so it must still
    /// hold the purchased entry when that callback runs.
    /// </summary>
    private int currentCharacterNumber;
    public PlayerWeapons playerWeapon;
    public Text ObjectiveText;
    public Tweener portalfade;
    public Tweener objectiveShow;
    public Tweener ObjectiveComplete;

    //Start is called before the first frame update
    private void Start()
    {
        if ((UnityEngine.Object)GameManager.Instance != (UnityEngine.Object)null)
            GameManager.Instance.GamePlayControllerGO = this.gameObject;
        // Found once at start; every weapon switch below dereferences it, so the scene needs a
        // PlayerWeapons component.
        this.playerWeapon = UnityEngine.Object.FindObjectOfType(typeof(PlayerWeapons)) as PlayerWeapons;
        MasterAudio.MasterVolumeLevel = DataManager.Instance.GameSoundValue;
        MasterAudio.PlaylistMasterVolume = DataManager.Instance.GameMusicValue;
        DataManager.Instance.GameStart();
    }

    public void On_Pause_Button_Click()
    {
        Debug.Log("Pause panel");
        this.PausePanel.SetActive(true);
        this.PauseButton.SetActive(false);
    }

    public void On_UnPause_Button_Click()
    {
        this.PausePanel.SetActive(false);
        this.PauseButton.SetActive(true);
    }

    public void On_GameOver_Button_Click()
    {
        GameManager.Instance.ChangeState(GameManager.State.LOADING);
    }

    public void On_Buy_Character_Button_Click(int characterNum)
    {
        this.PurchaseNow(characterNum);
    }

    private void PurchaseNow(int characterNum)
    {
        this.currentCharacterNumber = characterNum;
        // Set before any branch, the opposite of what the selection screen does before its own
        // purchases.
        DataManager.Instance.isPurchaseFromGamePlay = true;
        switch (this.currentCharacterNumber)
        {
            case 0:
                Debug.Log("Buy Button press" + this.currentCharacterNumber.ToString());
                // Entry 0 has no ownership check and never purchases; the coroutine is skipped
                // when weapon 2 is already equipped.
                if (this.playerWeapon.currentWeapon == 2)
                    break;
                this.StartCoroutine(this.playerWeapon.SelectWeapon(2, false, false));
                break;
            case 1:
                Debug.Log("Buy Button press" + this.currentCharacterNumber.ToString());
                // Ownership is read from the same "Character" + n keys the selection screen
                // writes; for example, entry 3 checks "Character3" and equips weapon 5.
                if (DataManager.Instance.GetCharacter("Character1"))
                {
                    if (this.playerWeapon.currentWeapon == 3)
                        break;
                    this.StartCoroutine(this.playerWeapon.SelectWeapon(3, false, false));
                    break;
                }
                InAppManager.Instance.PurchaseItem("com.obvovik.military.gun2");
                break;
            case 2:
                Debug.Log("Buy Button press" + this.currentCharacterNumber.ToString());
                if (DataManager.Instance.GetCharacter("Character2"))
                {
                    if (this.playerWeapon.currentWeapon == 4)
                        break;
                    this.StartCoroutine(this.playerWeapon.SelectWeapon(4, false, false));
                    break;
                }
                InAppManager.Instance.PurchaseItem("com.obvovik.military.gun3");
                break;
            case 3:
                Debug.Log("Buy Button press" + this.currentCharacterNumber.ToString());
                if (DataManager.Instance.GetCharacter("Character3"))
                {
                    if (this.playerWeapon.currentWeapon == 5)
                        break;
                    this.StartCoroutine(this.playerWeapon.SelectWeapon(5, false, false));
                    break;
                }
                InAppManager.Instance.PurchaseItem("com.obvovik.military.gun4");
                break;
            case 4:
                Debug.Log("Buy Button press" + this.currentCharacterNumber.ToString());
                if (DataManager.Instance.GetCharacter("Character4"))
                {
                    if (this.playerWeapon.currentWeapon == 6)
                        break;
                    this.StartCoroutine(this.playerWeapon.SelectWeapon(6, false, false));
                    break;
                }
                InAppManager.Instance.PurchaseItem("com.obvovik.military.gun5");
                break;
            case 5:
                Debug.Log("Buy Button press" + this.currentCharacterNumber.ToString());
                if (DataManager.Instance.GetCharacter("Character5"))
                {
                    if (this.playerWeapon.currentWeapon == 7)
                        break;
                    this.StartCoroutine(this.playerWeapon.SelectWeapon(7, false, false));
                    break;
                }
                // A locked entry 5 has no store purchase here, so the press does nothing; indices
                // outside 0 to 5 match no case and only set the flag.
                break;
        }
    }

    public void Init()
    {
        GameManager.Instance.GamePlayControllerGO = this.gameObject;
    }

    public void Exit()
    {
    }

    /// <summary>
    /// Writes the ownership key, then reads it back. It starts the switch only when the key reads
    /// true and weapon entry + 2 is not already equipped; for example, entry 2 saves "Character2"
    /// and equips weapon 4.
    /// </summary>
    public void PurchaseSucess()
    {
        Debug.Log("purchase success gun is " + this.currentCharacterNumber.ToString());
        DataManager.Instance.SetCharacter("Character" + this.currentCharacterNumber.ToString());
        if (!DataManager.Instance.GetCharacter("Character" + this.currentCharacterNumber.ToString()) || this.playerWeapon.currentWeapon == this.currentCharacterNumber + 2)
            return;
        this.StartCoroutine(this.playerWeapon.SelectWeapon(this.currentCharacterNumber + 2, false, false));
    }

    public void DoPortalFade()
    {
        this.portalfade.enabled = true;
    }

    public void ShowObjective()
    {
        this.objectiveShow.enabled = true;
    }

    public void ShowObjectiveComplete()
    {
        this.ObjectiveComplete.enabled = true;
    }
}
