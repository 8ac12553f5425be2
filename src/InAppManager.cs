using UnityEngine;

/// <summary>
/// Buys store items through the billing store and hands a paid purchase to the screen it started
/// from: gameplay when DataManager.Instance.isPurchaseFromGamePlay, else the weapon screen.
/// </summary>
public class InAppManager : MonoBehaviour
{
    public static InAppManager Instance;

    private void Awake()
    {
        InAppManager.Instance = this;
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
    }

    public void PurchaseItem(string productId)
    {
        if (!BillingStore.Purchase(productId))
        {
            Debug.Log("Purchase did not complete: " + productId);
            return;
        }
        if (DataManager.Instance.isPurchaseFromGamePlay)
            GameManager.Instance.GamePlayControllerGO.GetComponent<GamePlayController>().PurchaseSucess();
        else
            DataManager.Instance.charaterSelection.GetComponent<CharacterSelectionController>().PurchaseSucess();
    }
}
