/// <summary>
/// An empty sealed class that has no fields or members.
/// </summary>
internal sealed class UserRecord {
}
