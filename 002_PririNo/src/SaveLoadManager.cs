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
        // 지난번 Save() 가 남긴 기록을 읽어온다
        path = Application.persistentDataPath + "/playerDB.json";
        if (File.Exists(path))
        {
            playerDB = JsonSerializer.Deserialize<PlayerDB>(File.ReadAllText(path), options);
        }
    }

    public void Save()
    {
        File.WriteAllText(path, JsonSerializer.Serialize(playerDB, options));
    }
}
