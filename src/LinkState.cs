/// <summary>
/// Two plain enums, one of link states and one of link types, numbered from zero in the order
/// shown.
/// </summary>
public enum LinkState
{
	Available,
	Unavailable,
	Remain,
	Vanish
}

public enum LinkType
{
	Direct,
	Cross,
	Parallel
}
