namespace Jalnora.Packages.TordeTixClient.CommandLine
{
	/// <summary>
	/// History is given the explicit value 0, so it is the default for this enum.
	/// </summary>
	internal enum TordeTixOperation
	{
		History = 0,
	}
}
