/*
 * A control that edits one settings object and hands it back.
 */
namespace BildDokument.UserControls
{
    public interface IBelnolioUserControl
    {
        object GetDataSource();
    }
}
