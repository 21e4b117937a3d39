/*
 * Builds a setup configuration of three optional directory paths from an XML document whose root
 * element is named "setup".
 */
using System.Xml.Linq;

namespace BELNOLIO.Setup.Models
{
    public class VismaSetupConfig
    {
        public string CompanyPath { get; set; }

        public string VismaAdminInstallDir { get; set; }

        public string VismaAdminCommonFilesDir { get; set; }

        /// <summary>
        /// The document must have a "setup" root element: otherwise Element returns null and the
        /// chained call throws. A missing or empty child leaves its property null. Only the company
        /// path is trimmed, and the two installation paths are kept as written.
        /// </summary>
        internal static VismaSetupConfig CreateFrom(XDocument sampledocument)
        {
            var vismacompanydir = sampledocument.Element("setup").Element("VISMA_COMPANY_PATH");
            var vismainstalldir = sampledocument.Element("setup").Element("VISMA_INSTALLATION_PATH");
            var vismacommondir = sampledocument.Element("setup").Element("VISMA_COMMONFILES_PATH");

            VismaSetupConfig ret = new VismaSetupConfig
            {
                VismaAdminCommonFilesDir = null,
                CompanyPath = null,
                VismaAdminInstallDir = null
            };

            if (vismacompanydir != null && !string.IsNullOrEmpty(vismacompanydir.Value))
            {
                ret.CompanyPath = vismacompanydir.Value.Trim();
            }

            if (vismainstalldir != null && !string.IsNullOrEmpty(vismainstalldir.Value))
            {
                ret.VismaAdminInstallDir = vismainstalldir.Value;
            }

            if (vismacommondir != null && !string.IsNullOrEmpty(vismacommondir.Value))
            {
                ret.VismaAdminCommonFilesDir = vismacommondir.Value;
            }

            return ret;
        }
    }
}
