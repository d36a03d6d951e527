using Ixsato.Licence.Services.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixsato.Licence.Services.Core
{
    public static class ExceptionTypeExtensions
    {
        /// <summary>
        /// Maps every ExceptionType to the static [ExceptionFactory] method that builds its
        /// ApiException from an ApiResponseException; a type without one gets the factory of
        /// defaultType.
        /// </summary>
        public static Dictionary<ExceptionType, MethodInfo> FindFactories(this ExceptionType defaultType)
        {
            var factories = typeof(ApiException).Assembly.GetTypes()
                .Where(t => typeof(ApiException).IsAssignableFrom(t))
                .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(m => m.IsDefined(typeof(ExceptionFactoryAttribute))
                    && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(ApiResponseException) }))
                .ToDictionary(m => m.GetCustomAttribute<ExceptionFactoryAttribute>().Type);
            return Enum.GetValues(typeof(ExceptionType)).Cast<ExceptionType>()
                .ToDictionary(t => t, t => factories.TryGetValue(t, out var m) ? m : factories[defaultType]);
        }
    }
}
