/*
 * Generic contract that turns an input of one type into an output of another.
 */
namespace PasswordGenerator.Core
{
    public interface IParser<InputType, OutputType>
    {
        OutputType Parse(InputType segmentPattern);
    }
}
