/*
 * Data holder for one KB version, its parent id and its flags. The constructor starts it with zero
 * ids, Guid.Empty and an empty name.
 */
namespace Jalnora.Packages.TordeTixClient.CommandLine
{
	/// <summary>
	/// Describe una versión de la KB.
	/// </summary>
	public class KBVersionData
	{
		public KBVersionData()
		{
			Id = 0;
			Guid = System.Guid.Empty;
			Name = string.Empty;
			IsTrunk = false;
			ParentId = 0;
			IsFrozen = false;
			RemindsCount = 0;
		}

		public int Id { get; set; }
		public System.Guid Guid { get; set; }
		public string Name { get; set; }
		public bool IsTrunk { get; set; }
		public int ParentId { get; set; }
		public bool IsFrozen { get; set; }
		/// <summary>
		/// This is the only property the constructor does not set, so it starts null.
		/// </summary>
		public string VersionType { get; set; }
		public int RemindsCount { get; set; }
	}
}
