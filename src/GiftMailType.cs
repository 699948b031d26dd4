/// <summary>
/// Mail categories with explicit numeric codes, putting local kinds in a separate 90-range.
/// </summary>
public enum GiftMailType
{
    GIFT = 0,
    FRIEND = 1,
    SUPPORT = 2,
    REWARD = 3,
    LOCAL = 90,
    LOCAL_EVENT = 91,
    LOCAL_MAP = 92
}
