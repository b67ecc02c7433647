/// <summary>
/// One const version string; code that uses it embeds the value when built.
/// </summary>
internal class VersionConstants
{
	public const string ComponentsVersion = "15.12-SNAPSHOT";
}
