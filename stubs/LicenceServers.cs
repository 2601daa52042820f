// Stands in for the vendor's licence servers: the activation web service (DeskWebService) and
// the system-hash web service (SystemWebService), each on its two servers. These proxies open no
// connection: every call answers as a server that refuses. A Desk call returns "0##" (code 0,
// the refusal ActivationForm.ParseResponse reports), AddSystem returns false.

namespace EasyWS.ir.valdalor.product_desk
{
    public class DeskWebService
    {
        private const string Refused = "0##";

        public string DeskAgent(string pass, string agentCode)
        {
            return Refused;
        }

        public string DeskRegisterPassOS(string pass, string computerCode, string name, string email, string mobile, string agentCode, string hardwareId)
        {
            return Refused;
        }

        public string DeskActive(string pass, string computerCode, string customerCode, string apiKeyPrefix, string agentCode)
        {
            return Refused;
        }

        public string DeskCustomerCheck(string pass, string computerCode, string customerCode, string password, string apiKeyPrefix, string agentCode)
        {
            return Refused;
        }

        public string DeskCustomerPermanent(string pass, string computerCode, string customerCode, string apiKeyPrefix)
        {
            return Refused;
        }
    }
}

namespace EasyWS.ir.obvetec_desk
{
    /// <summary>The same activation service on the second server.</summary>
    public class DeskWebService : EasyWS.ir.valdalor.product_desk.DeskWebService
    {
    }
}

namespace EasyWS.ir.valdalor.product_system
{
    public class SystemWebService
    {
        public bool AddSystem(string pass, string hash, string computerCode, string codes)
        {
            return false;
        }
    }
}

namespace EasyWS.ir.obvetec_system
{
    /// <summary>The same system-hash service on the second server.</summary>
    public class SystemWebService : EasyWS.ir.valdalor.product_system.SystemWebService
    {
    }
}
