// The service contract and message classes that CTeDistribuicaoDFeSoapClient.cs calls, in the
// shape the svcutil generator gives them; only the members Frmmonitoramento uses. The tax
// authority's distribution service can't be reached from here; nothing stands in for it.
namespace LorveRen.CTeDistribuicaoDFe {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe", ConfigurationName="CTeDistribuicaoDFe.CTeDistribuicaoDFeSoap")]
    public interface CTeDistribuicaoDFeSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe/cteDistDFeInteresse", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        cteDistDFeInteresseResponse cteDistDFeInteresse(cteDistDFeInteresseRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cteDistDFeInteresse", WrapperNamespace="http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe", IsWrapped=true)]
    public partial class cteDistDFeInteresseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe", Order=0)]
        public System.Xml.Linq.XElement nfeDadosMsg;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="cteDistDFeInteresseResponse", WrapperNamespace="http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe", IsWrapped=true)]
    public partial class cteDistDFeInteresseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.portalfiscal.inf.br/cte/wsdl/CTeDistribuicaoDFe", Order=0)]
        public System.Xml.Linq.XElement cteDistDFeInteresseResult;
    }
}
