/// <summary>
/// Maps one string to another; passed as the path2Guid argument of ISpriteAggregator.Aggregate.
/// </summary>
public delegate string GUIDFromPathDelegate(string guid);
