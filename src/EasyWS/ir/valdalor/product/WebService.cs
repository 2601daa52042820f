using System.Web.Services;

namespace EasyWS.ir.valdalor.product
{
    /// <summary>
    /// The vendor's web service on its first server: the same service as
    /// EasyWS.ir.obvetec.WebService (the second server), reached at its own setting's URL.
    /// </summary>
    [WebServiceBinding(Name = "WebServiceSoap", Namespace = "http://tempuri.org/")]
    public class WebService : EasyWS.ir.obvetec.WebService
    {
        public WebService()
        {
            Url = DalroTor.Properties.Settings.Default.EasyWS_ir_valdalor_product_WebService;
        }
    }
}
