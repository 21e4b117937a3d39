/*
 * Lists the ways an integration can authenticate against SQL, each with a Swedish Description
 * label; Default is 0.
 */
using System.ComponentModel;

namespace BELNOLIO.Adk
{
    public enum IntegrationSqlAuthModes
        : int
    {
        [Description("Gissa")]
        Default = 0,
        [Description("SQL-användare")]
        SQLUser = 1,
        [Description("Visma-användare")]
        VismaUser = 2,
        [Description("Windows-användare")]
        WindowsUser = 3,
        [Description("Inaktiverad")]
        Inactive = 4,
    }
}
