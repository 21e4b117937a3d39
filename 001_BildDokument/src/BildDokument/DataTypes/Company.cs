/*
 * Holds a company name and a path as two settable properties backed by private fields.
 */
namespace BildDokument.DataTypes
{
    public class Company
    {
        private string companyname;
        /// <summary>
        /// The setter stores any value, null included, without checks.
        /// </summary>
        public string CompanyName
        {
            set { this.companyname = value; }
            get { return this.companyname; }
        }
        private string path;
        public string Path
        {
            set { this.path = value; }
            get { return this.path; }
        }
    }
}
