/*
 * Controls whether the like-game dialog is shown and stores the player's answer as two PlayerPrefs
 * integers, which outlast the scene.
 */
using UnityEngine;

/// <summary>
/// Menu dialogs. The like-game dialog asks for a review; its answer is saved under
/// "IsReviewPlaced" and "ReviewProcessCanceled".
/// </summary>
public class DialogManager : MonoBehaviour
{
    public static DialogManager Instance;
    public GameObject likeGameDialog;

    private void Awake()
    {
        // There is no DontDestroyOnLoad here, so each MainMenu load builds a new DialogManager and
        // Instance moves to it.
        DialogManager.Instance = this;
    }

    public int IsReviewPlaced
    {
        get { return PlayerPrefs.GetInt("IsReviewPlaced"); }
        set { PlayerPrefs.SetInt("IsReviewPlaced", value); }
    }

    public int ReviewProcessCanceled
    {
        get { return PlayerPrefs.GetInt("ReviewProcessCanceled"); }
        set { PlayerPrefs.SetInt("ReviewProcessCanceled", value); }
    }

    public void DisplayLikeGameDialogs()
    {
        this.likeGameDialog.SetActive(true);
    }

    public void OnRateButtonClick()
    {
        this.IsReviewPlaced = 1;
        this.ReviewProcessCanceled = 0;
        this.likeGameDialog.SetActive(false);
    }

    public void OnCancelButtonClick()
    {
        // Both answers set IsReviewPlaced to 1; only ReviewProcessCanceled, 1 here and 0 after
        // rating, tells them apart.
        this.IsReviewPlaced = 1;
        this.ReviewProcessCanceled = 1;
        this.likeGameDialog.SetActive(false);
    }
}
