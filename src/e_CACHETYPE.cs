/// <summary>
/// LIMIT pools hand out only what they created; UNLIMIT pools create more when all are in use.
/// </summary>
public enum e_CACHETYPE
{
	LIMIT,
	UNLIMIT,
}
