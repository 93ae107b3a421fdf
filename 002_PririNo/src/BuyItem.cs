using UnityEngine;

//산 장비의 장착 상태
public class BuyItem : MonoBehaviour
{
    public static BuyItem instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// 스테이지 전에 저장된 장착 번호대로 장착 상태를 맞춘다. 번호는 종류별 10/20/30/40이 각 배열의 0번.
    /// </summary>
    public void StageBeforeEquip()
    {
        Equip(DataManager.instance.isEquipSword, DataManager.instance.data.equipped_sword - 10);
        Equip(DataManager.instance.isEquipCloak, DataManager.instance.data.equipped_cloak - 20);
        Equip(DataManager.instance.isEquipSkin, DataManager.instance.data.equipped_skin - 30);
        Equip(DataManager.instance.isEquipAcc, DataManager.instance.data.equipped_accessories - 40);
    }

    void Equip(bool[] isEquip, int index)
    {
        DataManager.instance.UnequipAll(isEquip);
        isEquip[index] = true;
    }
}
