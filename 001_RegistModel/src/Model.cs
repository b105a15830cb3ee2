/*
 * Empty class with only a parameterless constructor; it holds no state and no behavior.
 */
namespace RegistModel
{
    public class Model
    {
        public Model()
        { }
    }
}
