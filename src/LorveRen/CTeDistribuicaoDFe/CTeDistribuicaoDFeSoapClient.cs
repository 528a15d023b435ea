// The generated WCF client that Frmmonitoramento creates, in the svcutil generator's shape; only
// the members it calls. With no endpoint configured, the default constructor throws, as the
// generated client does; the tax authority's service can't be reached from here.
namespace LorveRen.CTeDistribuicaoDFe {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CTeDistribuicaoDFeSoapClient : System.ServiceModel.ClientBase<CTeDistribuicaoDFeSoap>, CTeDistribuicaoDFeSoap {
        
        public CTeDistribuicaoDFeSoapClient() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        cteDistDFeInteresseResponse CTeDistribuicaoDFeSoap.cteDistDFeInteresse(cteDistDFeInteresseRequest request) {
            return base.Channel.cteDistDFeInteresse(request);
        }
        
        public System.Xml.Linq.XElement cteDistDFeInteresse(System.Xml.Linq.XElement nfeDadosMsg) {
            cteDistDFeInteresseRequest inValue = new cteDistDFeInteresseRequest();
            inValue.nfeDadosMsg = nfeDadosMsg;
            cteDistDFeInteresseResponse retVal = ((CTeDistribuicaoDFeSoap)(this)).cteDistDFeInteresse(inValue);
            return retVal.cteDistDFeInteresseResult;
        }
    }
}
