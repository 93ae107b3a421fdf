using System.Collections;
using UnityEngine;

public partial class PlayerController
{
    // 보상을 from 에서 to 로 time 동안 이동시키며 크기를 scale 로 바꾼 뒤 삭제
    IEnumerator FillUpDestination(GameObject reward, Vector3 from, Vector3 to, Vector3 scale, float time)
    {
        Vector3 startScale = reward.transform.localScale;
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            reward.transform.localPosition = Vector3.Lerp(from, to, t / time);
            reward.transform.localScale = Vector3.Lerp(startScale, scale, t / time);
            yield return null;
        }
        reward.transform.localPosition = to;
        reward.transform.localScale = scale;
        Destroy(reward);
    }

    // 덤벨 드는 속도: 초기 속도에서 초당 dumbbellLiftUpSpeed 씩 올라가고 최대 속도에서 멈춤
    void UpdateDumbbellLiftUpSpeed()
    {
        GameManager.instance.dumbbellLiftUpSpeed = Mathf.Min(Mathf.Max(GameManager.instance.dumbbellLiftUpSpeed, dumbbellLiftUpInitSpeed) + dumbbellLiftUpSpeed * Time.deltaTime, dumbbellLiftUpMaxSpeedLimit);
    }
}
