/*
 * Declares an empty abstract base over ClientBase that takes a model type parameter.
 */
namespace Ixsato.Licence.ClientServices.REST.Common
{
    internal abstract class ODataClientBase<TModel> : ClientBase
    {
    }
}
