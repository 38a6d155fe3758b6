/// <summary>
/// Int-backed stat kinds: two values at 0 and 1, then six more numbered 1000 through 1005.
/// </summary>
public enum PlayerStatKind : int
{
    Player_Health = 0,
    Player_Shield = 1,
    PlayerStat_1 = 1000,
    PlayerStat_2 = 1001,
    PlayerStat_3 = 1002,
    PlayerStat_4 = 1003,
    PlayerStat_5 = 1004,
    PlayerStat_6 = 1005,
}
