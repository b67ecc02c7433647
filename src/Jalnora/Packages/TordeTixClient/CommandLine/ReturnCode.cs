/*
 * Exit codes returned by Main; the value 4 is not assigned.
 */
namespace Jalnora.Packages.TordeTixClient.CommandLine
{
	public static class ReturnCode
	{
		public const int Success = 0;
		public const int GenericError = 1;
		public const int ServerNotFound = 2;
		public const int BadParameters = 3;
		public const int AccessDenied = 5;
	}
}
