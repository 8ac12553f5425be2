using UnityEngine;

/// <summary>
/// Main menu screen: the way into level select, the coin store and help.
/// </summary>
public class MainMenuController : MonoBehaviour
{
    public void Init()
    {
    }

    public void Exit()
    {
    }

    public void OnPlayButtonClick()
    {
        GameManager.Instance.ChangeState(GameManager.State.LEVEL_SELECTION);
    }

    public void OnCoinStoreButtonClick()
    {
        GameManager.Instance.ChangeState(GameManager.State.COIN_STORE);
    }

    public void OnHelpButtonClick()
    {
        GameManager.Instance.ChangeState(GameManager.State.HELP);
    }
}
