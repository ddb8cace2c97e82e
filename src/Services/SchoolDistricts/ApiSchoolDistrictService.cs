/*
 * Downloads the school list as JSON from a fixed web endpoint and deserializes it into private
 * DTOs. It returns only the names, sorted, as the ISchoolDistrictService result, using the
 * HttpClient it is given.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ObviDor.Models;

namespace ObviDor.Services.SchoolDistricts
{
    public class ApiSchoolDistrictService : ISchoolDistrictService
    {
        private readonly HttpClient _httpClient;

        public ApiSchoolDistrictService(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public async Task<List<string>> GetSchoolDistricts()
        {
            var json = await _httpClient.GetStringAsync("https://btr.example/wp-json/schools-api/v1/schools");
            var response = JsonConvert.DeserializeObject<List<SchoolDto>>(json);

            // Duplicate names are kept and ids are dropped, and OrderBy uses the default
            // culture-aware string comparer.
            return response
                      .ToList()
                      .Select(x => x.name)
                      .OrderBy(x => x)
                      .ToList();
        }

        private class SchoolDto
        {
            public int id { get; set; }
            public string name { get; set; }
        }
    }
}
