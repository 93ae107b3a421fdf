using UnityEngine;

public class InventoryManager : MonoBehaviour
{
    public static InventoryManager instance;

    // 장착 중인 번호: 덤벨 스킨 0..17, 오우거 유물 0..5, 장갑 0..5, 가방 0..2, 신발 0..2, 시계 0..1 (0 = 없음)
    public int mySkinNumber;
    public int myRelicNumber;
    public int myGlove;
    public int myBag;
    public int myShoes;
    public int myWatch;

    // 덤벨 스킨별 파워, 유물별 확률 (MyInfoManager 의 표와 같은 값, 스킨 1..5 는 사이 값)
    public float[] statPower = new float[] { 0.15f, 0.153f, 0.157f, 0.16f, 0.163f, 0.167f, 0.17f, 0.32f, 0.60f, 1f, 2.5f, 6f, 13f, 21f, 31f, 51f, 81f, 231f };
    public float[] statProbability = new float[] { 0.3f, 0.5f, 0.7f, 1f, 2f, 5f };

    // 기본 아이템(장갑, 가방, 신발, 시계 공용) 6 개, 덤벨 스킨 18 개, 오우거 유물 6 개
    public Sprite[] basicItemBg;
    public Sprite[] basicItem;
    public Sprite[] dumbbellBg;
    public Sprite[] dumbbellImage;
    public Sprite[] ouBg;
    public Sprite[] ouImage;
    public int[] basicItemGrade = new int[] { 0, 1, 1, 1, 1, 1 };

    void Awake()
    {
        instance = this;
    }
}
