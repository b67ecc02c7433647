using System.CodeDom.Compiler;
using System.ServiceModel;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[ServiceContract(ConfigurationName = "ITeamWorkService2", SessionMode = SessionMode.NotAllowed)]
public interface ITeamWorkService2
{
	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/Update", ReplyAction = "http://tempuri.org/ITeamWorkService2/UpdateResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/UpdateGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer Update(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/Commit", ReplyAction = "http://tempuri.org/ITeamWorkService2/CommitResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/CommitGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer Commit(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/Update2", ReplyAction = "http://tempuri.org/ITeamWorkService2/Update2Response")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/Update2GXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer Update2(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/Commit2", ReplyAction = "http://tempuri.org/ITeamWorkService2/Commit2Response")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/Commit2GXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer Commit2(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/CheckOut", ReplyAction = "http://tempuri.org/ITeamWorkService2/CheckOutResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/CheckOutGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer CheckOut(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/PublishKB", ReplyAction = "http://tempuri.org/ITeamWorkService2/PublishKBResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/PublishKBGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer PublishKB(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/WhatsUp", ReplyAction = "http://tempuri.org/ITeamWorkService2/WhatsUpResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/WhatsUpGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer WhatsUp(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/GetServerVersion", ReplyAction = "http://tempuri.org/ITeamWorkService2/GetServerVersionResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/GetServerVersionGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer GetServerVersion(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/CancelCommitOparation", ReplyAction = "http://tempuri.org/ITeamWorkService2/CancelCommitOparationResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/CancelCommitOparationGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer CancelCommitOparation(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/WasCommitOk", ReplyAction = "http://tempuri.org/ITeamWorkService2/WasCommitOkResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/WasCommitOkGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer WasCommitOk(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/GetCommitFile", ReplyAction = "http://tempuri.org/ITeamWorkService2/GetCommitFileResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/GetCommitFileGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer GetCommitFile(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/GetCurrentVersionObject", ReplyAction = "http://tempuri.org/ITeamWorkService2/GetCurrentVersionObjectResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/GetCurrentVersionObjectGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer GetCurrentVersionObject(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/PartialUpdate", ReplyAction = "http://tempuri.org/ITeamWorkService2/PartialUpdateResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/PartialUpdateGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer PartialUpdate(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/LockObjects", ReplyAction = "http://tempuri.org/ITeamWorkService2/LockObjectsResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/LockObjectsGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer LockObjects(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/StealObjects", ReplyAction = "http://tempuri.org/ITeamWorkService2/StealObjectsResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/StealObjectsGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer StealObjects(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/UnlockObjects", ReplyAction = "http://tempuri.org/ITeamWorkService2/UnlockObjectsResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/UnlockObjectsGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer UnlockObjects(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/Resynchronize", ReplyAction = "http://tempuri.org/ITeamWorkService2/ResynchronizeResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/ResynchronizeGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer Resynchronize(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/GetVersions", ReplyAction = "http://tempuri.org/ITeamWorkService2/GetVersionsResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/GetVersionsGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer GetVersions(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/GetRevisions", ReplyAction = "http://tempuri.org/ITeamWorkService2/GetRevisionsResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/GetRevisionsGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer GetRevisions(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/RemoveBringChangesMark", ReplyAction = "http://tempuri.org/ITeamWorkService2/RemoveBringChangesMarkResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/RemoveBringChangesMarkGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer RemoveBringChangesMark(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/GetRevisionChanges", ReplyAction = "http://tempuri.org/ITeamWorkService2/GetRevisionChangesResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/GetRevisionChangesGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer GetRevisionChanges(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/GetObjectRevisions", ReplyAction = "http://tempuri.org/ITeamWorkService2/GetObjectRevisionsResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/GetObjectRevisionsGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer GetObjectRevisions(FileTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/CreateVersion", ReplyAction = "http://tempuri.org/ITeamWorkService2/CreateVersionResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/CreateVersionGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer CreateVersion(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/DeleteVersion", ReplyAction = "http://tempuri.org/ITeamWorkService2/DeleteVersionResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/DeleteVersionGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	SimpleTransfer DeleteVersion(SimpleTransfer request);

	[OperationContract(Action = "http://tempuri.org/ITeamWorkService2/HostedKBs", ReplyAction = "http://tempuri.org/ITeamWorkService2/HostedKBsResponse")]
	[FaultContract(typeof(EldeRen.Server.Contracts.GXServerException), Action="http://tempuri.org/ITeamWorkService2/HostedKBsGXServerExceptionFault", Name="GXServerException", Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
	FileTransfer HostedKBs(SimpleTransfer request);
}
