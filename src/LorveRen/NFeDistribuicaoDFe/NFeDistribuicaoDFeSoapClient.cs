// The generated WCF client that Frmmonitoramento creates, in the svcutil generator's shape; only
// the members it calls. With no endpoint configured, the default constructor throws, as the
// generated client does; the tax authority's service can't be reached from here.
namespace LorveRen.NFeDistribuicaoDFe {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class NFeDistribuicaoDFeSoapClient : System.ServiceModel.ClientBase<NFeDistribuicaoDFeSoap>, NFeDistribuicaoDFeSoap {
        
        public NFeDistribuicaoDFeSoapClient() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        nfeDistDFeInteresseResponse NFeDistribuicaoDFeSoap.nfeDistDFeInteresse(nfeDistDFeInteresseRequest request) {
            return base.Channel.nfeDistDFeInteresse(request);
        }
        
        public System.Xml.Linq.XElement nfeDistDFeInteresse(System.Xml.Linq.XElement nfeDadosMsg) {
            nfeDistDFeInteresseRequest inValue = new nfeDistDFeInteresseRequest();
            inValue.nfeDadosMsg = nfeDadosMsg;
            nfeDistDFeInteresseResponse retVal = ((NFeDistribuicaoDFeSoap)(this)).nfeDistDFeInteresse(inValue);
            return retVal.nfeDistDFeInteresseResult;
        }
    }
}
