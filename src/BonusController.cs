using UnityEngine;

/// <summary>
/// Bonus screen, opened from the weapon screen for the bonus weapon.
/// </summary>
public class BonusController : MonoBehaviour
{
    public void Init()
    {
    }

    public void Exit()
    {
    }

    public void OnBackButtonClick()
    {
        GameManager.Instance.ChangeState(GameManager.State.CHARACTER_SELECTION);
    }
}
