/*
 * Common base: each calculator subclass maps one Input to Results asynchronously.
 */
namespace Nash.Algorithms
{
    using System.Threading.Tasks;

    public abstract class Algorithm
    {
        public abstract Task<Results> CalculateAsync(Input input);
    }
}
