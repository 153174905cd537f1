// Stand-in for FreshMvvm's IFreshIOC: what FreshPageModelResolver needs of a container.
using System;

namespace FreshMvvm
{
    public interface IFreshIOC
    {
        object Resolve(Type resolveType);
    }
}
