/*
 * Gets the names of the school districts a user can choose.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObviDor.Services.SchoolDistricts
{
    public interface ISchoolDistrictService
    {
        Task<List<string>> GetSchoolDistricts();
    }
}
