/*
 * Serves a fixed in-memory list of camera models that is built once in the constructor.
 * GetItemsAsync ignores forceRefresh and returns that same list each time, so changes made to the
 * returned cameras, such as their favourite flag, are seen by every later caller.
 */
using NorlaLix.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorlaLix.Services
{
    public class MockDataStore : IDataStore<BaseCamera>
    {
        readonly List<BaseCamera> items;

        public MockDataStore()
        {
            // Promon501 appears twice, the second copy with its own name and image, so lookups by
            // name can tell them apart.
            items = new List<BaseCamera>()
            {
                new L_VIT_2500(),
                new L_VIT_1000(),
                new M_VIT(),
                new N_EM(),
                new M_PRI(),
                new L_PRI(),
                new J_PRI(),
                new C_Series(),
                new Q_Series(),
                new S_Series(),
                new Q_HD(),
                new S_HD(),
                new MicroG1(),
                new Promon2000(),
                new PromonU750(),
                new PromonU800(),
                new PromonU1000(),
                new Promon501(),
                new Promon501("H-EM", Constants.H_EM_IMAGE),
                new Promon502(),
                new Promon500(),
            };
        }

        public async Task<IEnumerable<BaseCamera>> GetItemsAsync(bool forceRefresh = false)
        {
			return await Task.FromResult(items);
		}
    }
}
