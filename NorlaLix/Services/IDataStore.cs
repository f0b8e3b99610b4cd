/*
 * Declares asynchronous retrieval of items, with an option to force a refresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorlaLix.Services
{
    public interface IDataStore<T>
    {
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
