[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(WrapperName="SimpleTransfer", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public class SimpleTransfer {
    
    [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
    public System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages;
    
    [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
    public System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties;
    
    public SimpleTransfer() {
    }
    
    public SimpleTransfer(System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        this.Messages = Messages;
        this.Properties = Properties;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(WrapperName="FileTransfer", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public class FileTransfer {
    
    [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
    public System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages;
    
    [System.ServiceModel.MessageHeaderAttribute(Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts")]
    public System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://schemas.datacontract.org/2004/07/EldeRen.Server.Contracts", Order=0)]
    public System.IO.Stream FileByteStream;
    
    public FileTransfer() {
    }
    
    public FileTransfer(System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, System.IO.Stream FileByteStream) {
        this.Messages = Messages;
        this.Properties = Properties;
        this.FileByteStream = FileByteStream;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class TeamWorkService2Proxy : System.ServiceModel.ClientBase<ITeamWorkService2>, ITeamWorkService2, System.IDisposable {
    
    public TeamWorkService2Proxy() {
    }
    
    public TeamWorkService2Proxy(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public TeamWorkService2Proxy(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public TeamWorkService2Proxy(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public TeamWorkService2Proxy(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.Update(SimpleTransfer request) {
        return base.Channel.Update(request);
    }

    public System.IO.Stream Update(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        FileTransfer retVal = ((ITeamWorkService2)(this)).Update(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        return retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.Commit(FileTransfer request) {
        return base.Channel.Commit(request);
    }
    
    public void Commit(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).Commit(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.Update2(FileTransfer request) {
        return base.Channel.Update2(request);
    }

    public void Update2(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, ref System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        FileTransfer retVal = ((ITeamWorkService2)(this)).Update2(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        FileByteStream = retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.Commit2(FileTransfer request) {
        return base.Channel.Commit2(request);
    }
    
    public void Commit2(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, ref System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        FileTransfer retVal = ((ITeamWorkService2)(this)).Commit2(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        FileByteStream = retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.CheckOut(SimpleTransfer request) {
        return base.Channel.CheckOut(request);
    }
    
    public System.IO.Stream CheckOut(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        FileTransfer retVal = ((ITeamWorkService2)(this)).CheckOut(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        return retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.PublishKB(FileTransfer request) {
        return base.Channel.PublishKB(request);
    }
    
    public void PublishKB(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).PublishKB(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.WhatsUp(SimpleTransfer request) {
        return base.Channel.WhatsUp(request);
    }
    
    public void WhatsUp(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).WhatsUp(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.GetServerVersion(SimpleTransfer request) {
        return base.Channel.GetServerVersion(request);
    }
    
    public System.IO.Stream GetServerVersion(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        FileTransfer retVal = ((ITeamWorkService2)(this)).GetServerVersion(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        return retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.CancelCommitOparation(SimpleTransfer request) {
        return base.Channel.CancelCommitOparation(request);
    }
    
    public void CancelCommitOparation(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).CancelCommitOparation(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.WasCommitOk(SimpleTransfer request) {
        return base.Channel.WasCommitOk(request);
    }
    
    public void WasCommitOk(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).WasCommitOk(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.GetCommitFile(SimpleTransfer request) {
        return base.Channel.GetCommitFile(request);
    }
    
    public System.IO.Stream GetCommitFile(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        FileTransfer retVal = ((ITeamWorkService2)(this)).GetCommitFile(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        return retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.GetCurrentVersionObject(FileTransfer request) {
        return base.Channel.GetCurrentVersionObject(request);
    }
    
    public void GetCurrentVersionObject(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, ref System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        FileTransfer retVal = ((ITeamWorkService2)(this)).GetCurrentVersionObject(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        FileByteStream = retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.PartialUpdate(FileTransfer request) {
        return base.Channel.PartialUpdate(request);
    }
    
    public void PartialUpdate(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, ref System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        FileTransfer retVal = ((ITeamWorkService2)(this)).PartialUpdate(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        FileByteStream = retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.LockObjects(FileTransfer request) {
        return base.Channel.LockObjects(request);
    }
    
    public void LockObjects(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, ref System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        FileTransfer retVal = ((ITeamWorkService2)(this)).LockObjects(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        FileByteStream = retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.StealObjects(FileTransfer request) {
        return base.Channel.StealObjects(request);
    }
    
    public void StealObjects(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, ref System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        FileTransfer retVal = ((ITeamWorkService2)(this)).StealObjects(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        FileByteStream = retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.UnlockObjects(FileTransfer request) {
        return base.Channel.UnlockObjects(request);
    }
    
    public void UnlockObjects(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).UnlockObjects(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.Resynchronize(FileTransfer request) {
        return base.Channel.Resynchronize(request);
    }
    
    public void Resynchronize(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, ref System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        FileTransfer retVal = ((ITeamWorkService2)(this)).Resynchronize(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        FileByteStream = retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.GetVersions(SimpleTransfer request) {
        return base.Channel.GetVersions(request);
    }
    
    public System.IO.Stream GetVersions(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        FileTransfer retVal = ((ITeamWorkService2)(this)).GetVersions(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        return retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.GetRevisions(SimpleTransfer request) {
        return base.Channel.GetRevisions(request);
    }
    
    public System.IO.Stream GetRevisions(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        FileTransfer retVal = ((ITeamWorkService2)(this)).GetRevisions(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        return retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.RemoveBringChangesMark(SimpleTransfer request) {
        return base.Channel.RemoveBringChangesMark(request);
    }
    
    public void RemoveBringChangesMark(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).RemoveBringChangesMark(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.GetRevisionChanges(SimpleTransfer request) {
        return base.Channel.GetRevisionChanges(request);
    }
    
    public System.IO.Stream GetRevisionChanges(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        FileTransfer retVal = ((ITeamWorkService2)(this)).GetRevisionChanges(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        return retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.GetObjectRevisions(FileTransfer request) {
        return base.Channel.GetObjectRevisions(request);
    }
    
    public void GetObjectRevisions(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties, ref System.IO.Stream FileByteStream) {
        FileTransfer inValue = new FileTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        inValue.FileByteStream = FileByteStream;
        FileTransfer retVal = ((ITeamWorkService2)(this)).GetObjectRevisions(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        FileByteStream = retVal.FileByteStream;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.CreateVersion(SimpleTransfer request) {
        return base.Channel.CreateVersion(request);
    }
    
    public void CreateVersion(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).CreateVersion(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    SimpleTransfer ITeamWorkService2.DeleteVersion(SimpleTransfer request) {
        return base.Channel.DeleteVersion(request);
    }
    
    public void DeleteVersion(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        SimpleTransfer retVal = ((ITeamWorkService2)(this)).DeleteVersion(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    FileTransfer ITeamWorkService2.HostedKBs(SimpleTransfer request) {
        return base.Channel.HostedKBs(request);
    }
    
    public System.IO.Stream HostedKBs(ref System.Collections.Generic.List<EldeRen.Server.Contracts.ServerMessage> Messages, ref System.Collections.Generic.List<EldeRen.Server.Contracts.TransferProp> Properties) {
        SimpleTransfer inValue = new SimpleTransfer();
        inValue.Messages = Messages;
        inValue.Properties = Properties;
        FileTransfer retVal = ((ITeamWorkService2)(this)).HostedKBs(inValue);
        Messages = retVal.Messages;
        Properties = retVal.Properties;
        return retVal.FileByteStream;
    }
    
    void System.IDisposable.Dispose() {
        this.Dispose(true);
    }
    
    protected virtual void Dispose(bool disposing) {
        if (disposing) {
            try {
                if (this.State != System.ServiceModel.CommunicationState.Faulted) {
                    this.Close();
                }
            }
            finally {
                if (this.State != System.ServiceModel.CommunicationState.Closed) {
                    this.Abort();
                }
            }
        }
    }
    
    ~TeamWorkService2Proxy() {
        this.Dispose(false);
    }
}
