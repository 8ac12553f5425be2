using UnityEngine;

/// <summary>
/// Coin store screen. Init, Exit and the pack purchase handlers have empty bodies, so the buttons
/// currently do nothing. The back button returns to the main menu.
/// </summary>
public class CoinStoreController : MonoBehaviour
{
    //Start is called before the first frame update
    private void Start()
    {
    }

    //Update is called once per frame
    private void Update()
    {
    }

    public void Init()
    {
    }

    public void Exit()
    {
    }

    public void OnBackButtonClick()
    {
        GameManager.Instance.ChangeState(GameManager.State.MAIN_MENU);
    }

    public void OnBuyPack1ButtonClick()
    {
    }

    public void OnBuyPack2ButtonClick()
    {
    }

    public void OnBuyPack3ButtonClick()
    {
    }

    public void OnBuyPack4ButtonClick()
    {
    }

    public void OnBuyPack5ButtonClick()
    {
    }

    public void OnBuyPack6ButtonClick()
    {
    }

    public void OnBuyPack7ButtonClick()
    {
    }
}
