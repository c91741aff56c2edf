using System.Web.Services.Protocols;

namespace Services.MODEL.PublicControl
{
    /// <summary>
    /// 服务层传入的 SOAP 身份验证头
    /// </summary>
    public class HeaderAuthentication : SoapHeader
    {
        public string UserName;
    }
}
