// Stand-in for the start-up call of the shipped build's hidden layer, which is not in this
// repository: it does nothing.
namespace Bootstrapper
{
    internal static class Bootstrapper
    {
        internal static void V8egTGXz7qe2F()
        {
        }
    }
}
