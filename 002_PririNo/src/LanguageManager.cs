/*
 * Localizes every UI Text under this object. Start records each Text's current string as a lookup
 * key, Localize maps a key to the English column of the first Lang row whose Korean column
 * matches, and UpdateText writes the results back by position. GetLangCo downloads a tab-separated
 * sheet, rebuilds Langs through SetLangList and then reapplies the translations. OriginalStr and
 * str are parallel arrays, and UpdateText assumes the child Text components come back in the same
 * order as when Start recorded them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.Linq;
public class LanguageManager : MonoBehaviour
{
    const string langURL = "https://sheets.example/localization/export?format=tsv";
    public static LanguageManager languageManager;
    public List<Lang> Langs;
    public string[] OriginalStr;
    public string[] str;
    private void Awake()
    {
        // The first instance becomes the shared one; any later copy destroys its own GameObject.
        if (!languageManager) languageManager = this;
        else Destroy(gameObject);

        DontDestroyOnLoad(this);
    }
    private void Start()
    {
        // The true argument includes inactive Text components, so hidden labels get keys too.
        OriginalStr = new string[this.gameObject.GetComponentsInChildren<UnityEngine.UI.Text>(true).Length];
        for (int i = 0; i < this.gameObject.GetComponentsInChildren<UnityEngine.UI.Text>(true).Length; i++)
        {
            OriginalStr[i] = this.gameObject.GetComponentsInChildren<UnityEngine.UI.Text>(true)[i].text;
        }
        DontDestroyOnLoad(this);

        str = new string[OriginalStr.Length];

        for (int i = 0; i < OriginalStr.Length; i++)
        {
            str[i] = Localize(OriginalStr[i]);
        }

        LocalizeChanged();
    }

    [ContextMenu("구글시트언어가져오기")]
    void GetLang() => StartCoroutine(GetLangCo());
    IEnumerator GetLangCo()
    {
        Debug.Log("다운 시작");
        using UnityWebRequest www = UnityWebRequest.Get(langURL);

        yield return www.SendWebRequest();

        if (www.isNetworkError || www.isHttpError)
        {
            Debug.Log($"Error : {www.error}");
        }
        else
        {
            SetLangList(www.downloadHandler.text);
            Debug.Log("다운 완료");
        }
        // This also runs when the request fails, so the texts are recomputed from whatever Langs
        // already holds.
        languageManager.LocalizeChanged();

    }


    /// <summary>
    /// The first row is a header and is skipped. The rows replace the list a previous fetch left.
    /// </summary>
    void SetLangList(string tsv)
    {
        Langs.Clear();
        string[] row = tsv.Split('\n');
        //행
        for (int i = 1; i <= row.Length - 1; i++)
        {
            string[] col = row[i].Split('\t');
            Langs.Add(new Lang(columns: col));
        }
    }

    public void LocalizeChanged()
    {
        for (int i = 0; i < OriginalStr.Length; i++)
        {
            str[i] = Localize(OriginalStr[i]);
        }
        languageManager.UpdateText();
    }


    string Localize(string key)
    {
        int index = Langs.FindIndex(x => x.Korean == key);
        // A key with no matching row yields an empty string, which blanks that label.
        return index >= 0 ? Langs[index].English : "";
    }

    public void UpdateText()
    {
        var texts = transform.GetComponentsInChildren<UnityEngine.UI.Text>(true);

        // If fewer Text components exist than were recorded, nothing is written, because index i
        // would no longer line up with OriginalStr.
        if (texts.Length < OriginalStr.Length)
        {
            return;
        }

        for (int i = 0; i < OriginalStr.Length; i++)
        {
            if (texts[i] != null)
            {
                if (texts != null) texts[i].text = str[i];
                // Turns the two characters backslash and n from the sheet into a real line break.
                texts[i].text = texts[i].text.Contains(@"\n") ? texts[i].text.Replace(@"\n", "\n") : texts[i].text;
            }
        }
    }

}
