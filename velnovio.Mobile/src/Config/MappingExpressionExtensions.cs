using System;
using System.Linq;
using System.Reflection;
using AutoMapper;
using AutoMapper.Configuration;

namespace velnovio.Mobile.Config
{
    public static class MappingExpressionExtensions
    {
        /// <summary>
        /// Applies the options to every writable destination member the map does not configure
        /// itself (AutoMapper 11 dropped its own ForAllOtherMembers, and AutoMapper 10 cannot read
        /// types on .NET 7 and later).
        /// </summary>
        public static void ForAllOtherMembers<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression,
            Action<IMemberConfigurationExpression<TSource, TDestination, object>> memberOptions)
        {
            var configuration = (TypeMapConfiguration)expression;
            var otherMembers = typeof(TDestination).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(member => member.CanWrite && configuration.GetDestinationMemberConfiguration(member) == null)
                .ToList();

            foreach (var member in otherMembers)
            {
                expression.ForMember(member.Name, memberOptions);
            }
        }
    }
}
