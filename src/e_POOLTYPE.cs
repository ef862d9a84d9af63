/// <summary>
/// The pools that ObjectPool keeps, one CacheInfo each.
/// </summary>
public enum e_POOLTYPE
{
	PILE_DEALER,
	PILE_PLAYER,
	CARD,
	MOVE,
	POOLCHIP_SMALL,
}
