/*
 * Plain data holders for a KB revision and the object-level actions it contains. KBRevisionData
 * owns a list of KBRevisionActionData that callers fill through Actions. Both constructors start
 * string properties as empty strings rather than null, ids at zero, Guids at Guid.Empty and
 * timestamps at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Packages.TordeTixClient.CommandLine
{
    public class KBRevisionActionData
    {
        public KBRevisionActionData()
        {
            this.ObjectGuid = Guid.Empty;
            this.ObjectTypeGuid = Guid.Empty;
            this.ObjectTypeDescriptor = string.Empty;
            this.ObjectId = 0;
            this.ObjectName = String.Empty; 
            this.ObjectDescription = string.Empty;
            this.Operation = String.Empty;
            this.Timestamp = DateTime.MinValue;
            this.UserName = String.Empty;
        }
        public Guid ObjectGuid { get; set; }
        public Guid ObjectTypeGuid { get; set; }
        public string ObjectTypeDescriptor { get; set; }
        public int ObjectId { get; set; }
        public string ObjectName { get; set; }
        public string ObjectDescription { get; set; }
        public string Operation { get; set; }
        public DateTime Timestamp { get; set; }
        public string UserName { get; set; }
    }
    
    public class KBRevisionData
	{
		/// <summary>
		/// The list is created with the instance and never replaced, because Actions has no setter.
		/// Callers add to or clear this same list.
		/// </summary>
		private List<KBRevisionActionData> actions = new List<KBRevisionActionData>();

		public KBRevisionData()
		{
            this.Guid = Guid.Empty;
			this.RevisionId = 0;
			this.UserName = string.Empty;
			this.Timestamp = DateTime.MinValue;
			this.Comments = string.Empty;
		}

		public Guid Guid { get; set; }
		public int RevisionId { get; set; }
		public string UserName { get; set; }
		public DateTime Timestamp { get; set; }
		public string Comments { get; set; }
		public List<KBRevisionActionData> Actions
		{
			get { return actions; }
		}
	}
}
