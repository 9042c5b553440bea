/*
 * Declares one part of the partial ScenarioCommands class, giving it an empty parameterless
 * constructor.
 */
namespace MELRITIX
{
    internal partial class ScenarioCommands
    {
        public ScenarioCommands()
        {
        }
    }
}
