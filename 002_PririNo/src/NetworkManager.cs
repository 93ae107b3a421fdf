using UnityEngine;

public class NetworkManager : MonoBehaviour
{
    public static NetworkManager instance;
    public bool isJoin;     // 접속 중인지

    void Awake()
    {
        instance = this;
    }
}
