using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Objective screen with empty lifecycle hooks.
/// </summary>
public class GameObjectiveController : MonoBehaviour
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
}
