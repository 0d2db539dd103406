using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalroNor.Toolkit.Channels.Cross;

/// <summary>
/// Handles the brand database commands: the search, and the detail of one record by St13. Each
/// command is posted as JSON.
/// </summary>
public class WipoCommandHandler :
    ICommandHandler<WipoSearchCommand, WipoSearchResult>,
    ICommandHandler<WipoGetDetailCommand, WipoGetDetailResult>
{
    public const string BaseUrl = "https://branddb.wipo.int/branddb/api";

    private HttpClient HttpClient { get; }

    public WipoCommandHandler(HttpClient http)
    {
        HttpClient = http ?? throw new ArgumentNullException(nameof(http));
    }

    private class SearchAnswer
    {
        public int Total { get; set; }

        public Dictionary<string, SortedDictionary<string, int>> Facets { get; set; }

        public List<JRaw> Items { get; set; }
    }

    private async Task<T> Post<T>(string path, object command)
    {
        using var content = new StringContent(JsonConvert.SerializeObject(command), Encoding.UTF8, "application/json");

        using var response = await HttpClient.PostAsync($"{BaseUrl}/{path}", content);

        response.EnsureSuccessStatusCode();

        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
    }

    public async Task<WipoSearchResult> Handle(WipoSearchCommand command)
    {
        var answer = await Post<SearchAnswer>("search", command);

        var result = new WipoSearchResult
        {
            Total = answer.Total,
            Items = answer.Items.ConvertAll(WipoBrandItem.Read)
        };

        if (command.HasFacets)
        {
            result.Facets = answer.Facets
                .Select(facet => new WipoSearchResult.Facet { Name = facet.Key, Counts = facet.Value })
                .ToList();
        }

        return result;
    }

    /// <summary>
    /// The answer is the record's fields with its total; a St13 with no record answers a total of 0.
    /// </summary>
    public async Task<WipoGetDetailResult> Handle(WipoGetDetailCommand command)
    {
        return await Post<WipoGetDetailResult>("detail", command);
    }
}
