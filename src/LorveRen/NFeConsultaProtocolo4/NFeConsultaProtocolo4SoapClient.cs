namespace LorveRen.NFeConsultaProtocolo4 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class NFeConsultaProtocolo4SoapClient : System.ServiceModel.ClientBase<NFeConsultaProtocolo4Soap>, NFeConsultaProtocolo4Soap {
        
        public NFeConsultaProtocolo4SoapClient() {
        }
        
        public NFeConsultaProtocolo4SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NFeConsultaProtocolo4SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NFeConsultaProtocolo4SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NFeConsultaProtocolo4SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        nfeConsultaNFResponse NFeConsultaProtocolo4Soap.nfeConsultaNF(nfeConsultaNFRequest request) {
            return base.Channel.nfeConsultaNF(request);
        }
        
        public System.Xml.XmlNode nfeConsultaNF(System.Xml.XmlNode nfeDadosMsg) {
            nfeConsultaNFRequest inValue = new nfeConsultaNFRequest();
            inValue.nfeDadosMsg = nfeDadosMsg;
            nfeConsultaNFResponse retVal = ((NFeConsultaProtocolo4Soap)(this)).nfeConsultaNF(inValue);
            return retVal.nfeResultMsg;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<nfeConsultaNFResponse> NFeConsultaProtocolo4Soap.nfeConsultaNFAsync(nfeConsultaNFRequest request) {
            return base.Channel.nfeConsultaNFAsync(request);
        }
        
        public System.Threading.Tasks.Task<nfeConsultaNFResponse> nfeConsultaNFAsync(System.Xml.XmlNode nfeDadosMsg) {
            nfeConsultaNFRequest inValue = new nfeConsultaNFRequest();
            inValue.nfeDadosMsg = nfeDadosMsg;
            return ((NFeConsultaProtocolo4Soap)(this)).nfeConsultaNFAsync(inValue);
        }
    }
}
