// 게임 모드
public enum GameType
{
    Normal,
    Hardcore
}
