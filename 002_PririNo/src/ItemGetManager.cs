/*
 * Keeps the items gained this run in getItemList. ItemAddCheat, run as a coroutine, adds one entry
 * per cheat name half a second apart, and only the gem entry gets cheatGemValue (10). ResetSkill
 * empties the list for a new run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemGetManager : MonoBehaviour
{
    public static ItemGetManager instance;
    public List<ItemList> getItemList = new List<ItemList>();   //얻은 아이템 (스킬)
    public string[] cheatItemName = { "보석", "공격력", "체력", "치명타" };
    public int cheatGemValue = 10;

    void Awake()
    {
        instance = this;
    }

    //치트: 아이템을 0.5초마다 하나씩 얻은 목록에 넣는다
    public IEnumerator ItemAddCheat()
    {
        for (int i = 0; i < cheatItemName.Length; i++)
        {
            ItemList item = new ItemList();
            item.itemName = cheatItemName[i];
            item.gemValue = item.itemName == "보석" ? cheatGemValue : 0;
            getItemList.Add(item);
            Debug.Log("아이템 추가: " + item.itemName);
            yield return YieldInstructionCache.WaitForSeconds(0.5f);
        }
    }

    //새 판: 얻은 스킬을 모두 비운다
    public void ResetSkill()
    {
        getItemList.Clear();
    }
}
