/*
 * Base class for every API error; each instance wraps an ApiResponseException payload that
 * CreateResponse returns as the body. A static map from ExceptionType to factory method is built
 * once, on first use of the type. It finds the enum member with value 0 that carries
 * DefaultExceptionTypeAttribute and passes the type that attribute names to FindFactories.
 * FromResponse then uses that map to turn a received payload back into the matching subclass.
 */
using Ixsato.Licence.Services.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;

namespace Ixsato.Licence.Services.Exceptions
{
    /// <summary>
    /// Classe de base des erreurs comfort-api
    /// classes héritées responsables du format de sortie
    /// </summary>
    public abstract partial class ApiException : Exception
    {
        readonly ApiResponseException m_response;
        readonly HttpStatusCode m_statusCode;
        readonly ExceptionType mexceptionType;
        readonly Dictionary<string, object> m_datas;

        protected ApiResponseException Response => m_response;
        public HttpStatusCode StatusCode => m_statusCode;
        public virtual ExceptionType ExceptionType => mexceptionType;
        public virtual Dictionary<string, object> Datas 
        { 
            get => m_datas; 
        }
        #region Response format

        /// <summary>
        /// Génère la charge utile de la réponse qui dépend du format de la classe
        /// </summary>
        public virtual ApiResponseException CreateResponse()
        {
            // Returns the stored payload object itself; subclasses may override this to change the
            // output format.
            return m_response;
        }

        /// <summary>
        /// Renvoie une exception inconnue
        /// </summary>
        /// <param name="code">Code HTTP</param>
        /// <param name="message">Message</param>
        public static ApiException Default(HttpStatusCode code, string message)
        {
            // Always returns an ApiInternalServerErrorException with the default internal type,
            // whatever HTTP code the caller passes.
            return new ApiInternalServerErrorException(
                new ApiResponseException()
                {
                    Message = message,
                    StatusCode = code,
                    Type = ExceptionType.InternalServerErrorException_Default
                }
            );
        }

        /// <summary>
        /// Crée une exception pour les utilisateurs depuis une charge utile
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static ApiException FromResponse(ApiResponseException response)
        {
            // Factories are static, so Invoke gets a null target and the payload as its only
            // argument; a Type with no entry in the map throws ArgumentOutOfRangeException.
            if (Factories.TryGetValue(response.Type, out var m))
                return (ApiException)m.Invoke(null, new[] { response });
            throw new ArgumentOutOfRangeException("response.Type", response.Type, nameof(response.Type));
        }
        #endregion

        #region Factories

        static Dictionary<ExceptionType, MethodInfo> Factories;
        static ApiException()
        {
            // First throws if no member with value 0 carries the attribute, and any exception here
            // shows up as a TypeInitializationException on every later use of ApiException.
            var f = typeof(ExceptionType)
                .GetFields()
                .Where(x => x.IsDefined(typeof(DefaultExceptionTypeAttribute)))
                .First(x => (int)x.GetValue(null) == 0);
            Factories = f
                .CustomAttributes
                .Where(t => t.AttributeType == typeof(DefaultExceptionTypeAttribute))
                .Select(a => (ExceptionType)a.ConstructorArguments.FirstOrDefault().Value)
                .First()
                .FindFactories();
        }
        /// <summary>
        /// When type has no entry it falls back to the InternalServerErrorException_Default
        /// factory, so it always returns true; the indexer throws KeyNotFoundException if that
        /// default is missing too.
        /// </summary>
        internal static bool ActivateExceptionFactoryForClient(ExceptionType type, out MethodInfo factory)
        {
            if (Factories.TryGetValue(type, out factory)) return true;
            factory = Factories[type = ExceptionType.InternalServerErrorException_Default];
            return true;
        }
        static ApiException CreateFromFactory(MethodInfo factory, ApiResponseException response)
        {
            // Overwrites the payload's Type by parsing the factory method's name, with underscores
            // turned into dots and case ignored; Enum.Parse throws ArgumentException if no member
            // matches.
            response.Type = (ExceptionType)Enum.Parse(typeof(ExceptionType), factory.Name.Replace('_', '.'), true);
            return (ApiException)factory.Invoke(null, new object[] { response });
        }

        #endregion
    }
}
