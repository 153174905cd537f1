// Stand-in for FreshMvvm's FreshIOC: the container FreshPageModelResolver takes page models and pages from.
namespace FreshMvvm
{
    public static class FreshIOC
    {
        public static IFreshIOC Container { get; private set; }

        public static void OverrideContainer(IFreshIOC overrideContainer)
        {
            Container = overrideContainer;
        }
    }
}
