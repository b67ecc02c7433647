using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace EldeRen.Server.Contracts
{
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="MessageType", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	public enum MessageType
	{
		[EnumMember()]
		Text,

		[EnumMember()]
		Warning,

		[EnumMember()]
		Error,
	}
}
