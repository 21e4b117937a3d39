/*
 * Contract for a model exposing Get with a string key, returning bool.
 */
namespace BELNOLIO.Adk.Models
{
    public interface IAdkModel
    {
        bool Get(string key);
    }
}
