/*
 * A contract with one parameterless, void Init method for implementers to supply.
 */
namespace frame8.Logic.Core.Interfaces
{
    public interface IInitializable8
    {
        void Init();
    }
}
