// Replacement for DocuWare.WebIntegration, the builder of DocuWare WebClient integration URLs:
// it builds an absolute URL under the WebClient address that carries every parameter.
using System;
using System.Collections.Generic;

namespace DocuWare.WebIntegration
{
    public enum IntegrationType
    {
        StoreDialog
    }

    public class DWIntegrationInfo
    {
        public DWIntegrationInfo(string webClientUrl, string organization, bool isWindowsAuthentication)
        {
            WebClientUrl = webClientUrl;
            Organization = organization;
            IsWindowsAuthentication = isWindowsAuthentication;
        }

        public string WebClientUrl { get; }

        public string Organization { get; }

        public bool IsWindowsAuthentication { get; }
    }

    public class DWIntegrationUrlParameters
    {
        public DWIntegrationUrlParameters(IntegrationType integrationType)
        {
            IntegrationType = integrationType;
        }

        public IntegrationType IntegrationType { get; }

        public string SourceCabinetId { get; set; }

        public Guid FileCabinetGuid { get; set; }

        public Guid StoreDialogGuid { get; set; }

        public string LoginToken { get; set; }
    }

    public class DWIntegrationUrl
    {
        public DWIntegrationUrl(DWIntegrationInfo info, DWIntegrationUrlParameters parameters)
        {
            var query = new List<string>
            {
                "type=" + parameters.IntegrationType,
                "fileCabinet=" + parameters.FileCabinetGuid,
                "storeDialog=" + parameters.StoreDialogGuid,
                "sourceCabinet=" + Uri.EscapeDataString(parameters.SourceCabinetId ?? string.Empty)
            };
            if (info.IsWindowsAuthentication)
            {
                query.Add("windowsAuthentication=true");
            }
            if (!string.IsNullOrEmpty(parameters.LoginToken))
            {
                query.Add("loginToken=" + Uri.EscapeDataString(parameters.LoginToken));
            }
            Url = $"{info.WebClientUrl.TrimEnd('/')}/{Uri.EscapeDataString(info.Organization)}/Integration?{string.Join("&", query)}";
        }

        public string Url { get; }
    }
}
