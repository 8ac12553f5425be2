using UnityEngine;

/// <summary>
/// Help screen with empty lifecycle hooks.
/// </summary>
public class HelpController : MonoBehaviour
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
}
