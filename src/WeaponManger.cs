using UnityEngine;

/// <summary>
/// Persistent weapon data: the weapon id chosen in the menu, which the level's player starts
/// with, and the saved grenade count.
/// </summary>
public class WeaponManger : MonoBehaviour
{
    public static WeaponManger Instance;
    public int SelectedWeapon = 2;

    private void Awake()
    {
        WeaponManger.Instance = this;
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
    }

    public int TotalGernades
    {
        get { return PlayerPrefs.GetInt("TotalGernades"); }
        set { PlayerPrefs.SetInt("TotalGernades", value); }
    }
}
