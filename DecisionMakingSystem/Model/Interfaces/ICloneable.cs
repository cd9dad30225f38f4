/*
 * Clone contract that returns the typed TObject rather than object.
 */
namespace DecisionMakingSystem.Model.Interfaces;
public interface ICloneable<TObject>
{
    TObject Clone();
}
