using System.IO;
using System.Text.Json;
using UnityEngine;

public class SaveLoadManager : MonoBehaviour
{
    public static SaveLoadManager instance;
    public static PlayerDB playerDB = new PlayerDB();
    static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
    string path;

    void Awake()
    {
        instance = this;
        // 지난번 Save() 가 남긴 기록을 읽어온다 (없으면 새 기록)
        path = Application.persistentDataPath + "/playerDB.json";
        playerDB = File.Exists(path) ? JsonSerializer.Deserialize<PlayerDB>(File.ReadAllText(path), options) : new PlayerDB();
    }

    public void Save()
    {
        File.WriteAllText(path, JsonSerializer.Serialize(playerDB, options));
    }
}
