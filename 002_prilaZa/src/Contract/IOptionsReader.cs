/*
 * Typed option lookup that falls back to a caller-supplied default value.
 */
namespace prilaZa.Contract
{
    public interface IOptionsReader
    {
        T GetOption<T>(string optionName, T defaultValue);
    }
}
