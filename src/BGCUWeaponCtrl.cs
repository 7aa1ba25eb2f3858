/*
 * Manages weapon models on a unit's hand bones. SwitchWeapon recycles the current models, reads
 * the equip and weapon-type rows, and swaps the Animator controller. It attaches the main model
 * under Prop2 and an optional second one under Prop1. A temporary weapon can stand in for them for
 * a countdown run by OnUpdate, after which HideTempWeapon shows them again. OnDisable recycles all
 * three.
 */
using UnityEngine;

public class BGCUWeaponCtrl : BGCUCompElement
{
    private GameObject weapon;
    private GameObject weapon2;
    private GameObject tempWeapon;
    /// <summary>
    /// Seconds left for the temporary weapon. Above 0 means the countdown is active.
    /// </summary>
    private float tempWeaponTimeCount;
    private int weaponID;
    public BGCUWeaponCtrl(BGCUCompCache compCache) : base(compCache)
    {
    }

    public override void OnDisable()
    {
        if (weapon != null)
        {
            LuaUtil.RecycleRes(weapon);
            weapon = null;
        }
        if (weapon2 != null)
        {
            LuaUtil.RecycleRes(weapon2);
            weapon2 = null;
        }
        tempWeaponTimeCount = 0;
        if (tempWeapon != null)
        {
            LuaUtil.RecycleRes(tempWeapon);
            tempWeapon = null;
        }
    }

    public void SwitchWeapon(int weaponID)
    {
        if (weapon != null)
        {
            LuaUtil.RecycleRes(weapon);
            weapon = null;
        }
        if (weapon2 != null)
        {
            LuaUtil.RecycleRes(weapon2);
            weapon2 = null;
        }

        // Weapon-type row 1 is the default. With weaponID 0 only its animator is applied and no
        // model is attached.
        CSCWeaponTypeDesc weaponTypeDesc = CSCGameDB.GetInstance().GetWeaponTypeDesc(1);
        Animator animator = transform.GetComponent<Animator>();
        if (weaponID == 0)
        {
            animator.runtimeAnimatorController = LuaUtil.CreateResource(weaponTypeDesc.animator, false) as RuntimeAnimatorController;
            return;
        }
        CSCEquipDesc weaponDesc = CSCGameDB.GetInstance().GetEquipDesc(weaponID);
        if (weaponDesc == null)
        {
            GSELogBase.LogErr("SwitchWeapon weaponID = " + weaponID + " battleWeaponDesc == null ");
            return;
        }

        weaponTypeDesc = CSCGameDB.GetInstance().GetWeaponTypeDesc(weaponDesc.weapon_type);

        // If creation fails, the old models are already recycled and the animator was not changed
        // by this call.
        weapon = LuaUtil.CreateObject(weaponDesc.prefab_path, -1f, out weaponID);

        if (weapon == null)
        {
            GSELogBase.LogErr("SwitchWeapon weaponID = " + weaponID + "prefab_path = " + weaponDesc.prefab_path + " weapon == null ");
            return;
        }
        weapon.layer = LayerMask.NameToLayer("Unit");
        animator.runtimeAnimatorController = LuaUtil.CreateResource(weaponTypeDesc.animator, true) as RuntimeAnimatorController;

        weapon.name = "model_weapon";

        // The transform is reset so the model sits exactly on the bone.
        weapon.transform.parent = transform.Find("root/Bip01/Bip01 Prop2");
        weapon.transform.localPosition = Vector3.zero;
        weapon.transform.localScale = Vector3.one;
        weapon.transform.localRotation = Quaternion.identity;

        // The second model is optional. If it fails to create, weapon2 stays null without a log.
        if (weaponDesc.prefab2_path != null && weaponDesc.prefab2_path.Length > 0)
        {
            weapon2 = LuaUtil.CreateObject(weaponDesc.prefab2_path, -1f, out weaponID);

            if (weapon2 != null)
            {
                weapon2.layer = LayerMask.NameToLayer("Unit");
                weapon2.name = "model_weapon";
                weapon2.transform.parent = transform.Find("root/Bip01/Bip01 Prop1");
                weapon2.transform.localPosition = Vector3.zero;
                weapon2.transform.localScale = Vector3.one;
                weapon2.transform.localRotation = Quaternion.identity;
            }
        }

    }

    public override void OnStart()
    {

    }

    public override void OnUpdate()
    {
        // Counts down only while positive.
        if (tempWeaponTimeCount > 0)
        {
            tempWeaponTimeCount -= Time.deltaTime;
            if (tempWeaponTimeCount <= 0)
            {
                HideTempWeapon();
            }
        }
    }
    /// <summary>
    /// Affects only the main model, not weapon2.
    /// </summary>
    public void ShowWeapon(bool show)
    {
        if (weapon != null)
        {
            weapon.SetActive(show);
        }
    }



    public void ShowTempWeapon(string prefab, float duration)
    {
        // Any earlier temporary weapon is removed first, so at most one exists.
        if (tempWeapon != null)
        {
            HideTempWeapon();
        }
        tempWeapon = LuaUtil.CreateObject(prefab, -1f, out weaponID);
        if (tempWeapon != null)
        {
            tempWeapon.name = "temp_weapon";
            tempWeapon.transform.parent = transform.Find("root/Bip01/Bip01 Prop2");
            tempWeapon.transform.localPosition = Vector3.zero;
            tempWeapon.transform.localScale = Vector3.one;
            tempWeapon.transform.localRotation = Quaternion.identity;
        }

        // The main models are hidden even if the temporary one failed to create.
        if (weapon != null)
        {
            weapon.SetActive(false);
        }
        if (weapon2 != null)
        {
            weapon2.SetActive(false);
        }
        // A duration of 0 or less never counts down. The weapon stays until HideTempWeapon or
        // OnDisable.
        tempWeaponTimeCount = duration;
    }

    public void SetTempWeaponDuration(float duration)
    {
        // Restarts the countdown. Setting 0 stops it without hiding the weapon.
        tempWeaponTimeCount = duration;
    }

    public void HideTempWeapon()
    {
        tempWeaponTimeCount = 0;
        if (weapon != null)
        {
            weapon.SetActive(true);
        }
        if (weapon2 != null)
        {
            weapon2.SetActive(true);
        }
        if (tempWeapon != null)
        {
            LuaUtil.RecycleRes(tempWeapon);
            tempWeapon = null;
        }
    }

    public void ShowWeapon()
    {
        if (weapon != null)
        {
            weapon.SetActive(true);
        }
        if (weapon2 != null)
        {
            weapon2.SetActive(true);
        }
    }
    public void HideWeapon()
    {
        if (weapon != null)
        {
            weapon.SetActive(false);
        }
        if (weapon2 != null)
        {
            weapon2.SetActive(false);
        }
    }
}
