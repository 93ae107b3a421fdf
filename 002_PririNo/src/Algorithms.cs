/// <summary>
/// Shuffles in place: each index, from the last down, swaps with a random index at or below it; the
/// same array is returned.
/// </summary>
public static class Algorithms
{
    //Fisher-Yates: 배열을 제자리에서 섞어 돌려준다
    public static int[] FisherYates(int[] array)
    {
        for (int i = array.Length - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            int temp = array[i];
            array[i] = array[j];
            array[j] = temp;
        }
        return array;
    }
}
