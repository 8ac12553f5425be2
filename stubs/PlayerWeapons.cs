// Stand-in for the first-person weapon kit's weapon controller: it starts with the weapon chosen in
// the menu and equips the weapon it is asked for (there is no model to show here).
using System.Collections;
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
    public int currentWeapon;

    private void Start()
    {
        this.StartCoroutine(this.SelectWeapon(WeaponManger.Instance.SelectedWeapon, false, false));
    }

    /// <summary>Equips the weapon; the two flags only change how the kit would animate it.</summary>
    public IEnumerator SelectWeapon(int weapon, bool firstFlag, bool secondFlag)
    {
        this.currentWeapon = weapon;
        Debug.Log("Weapon equipped: " + weapon.ToString());
        yield break;
    }
}
