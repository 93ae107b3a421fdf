// 이번 판에 얻은 아이템 한 개
[System.Serializable]
public class ItemList
{
    public string itemName;
    public int gemValue;
}
