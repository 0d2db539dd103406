// Stand-in for the brand database's search and detail endpoints, which can't be reached from here.
// It holds the brand records that its caller gives it, as the database's own JSON records, and
// answers WipoCommandHandler's posts from them.
using System.Net;
using CalroNor.Toolkit.Channels.Cross;
using Newtonsoft.Json.Linq;

namespace Stubs;

public class BrandDatabaseStandIn : HttpMessageHandler
{
    /// <summary>
    /// The record fields whose values are counted when facets are asked for.
    /// </summary>
    private static readonly string[] FacetNames = ["office", "status", "niceClass", "applicantCountryCode", "kind", "markFeature"];

    public List<JObject> Records { get; } = [];

    private static IEnumerable<string> Values(JObject record, string name)
    {
        return record[name] switch
        {
            JArray values => values.Select(value => (string)value),
            null => [],
            JToken value => [(string)value],
        };
    }

    private static bool Matches(JObject record, WipoSearchCommand command)
    {
        var keyword = command.Keyword;

        return command.Type switch
        {
            WipoSearchKeywordType.Simple => Values(record, "brandName").Contains(keyword, StringComparer.OrdinalIgnoreCase),
            WipoSearchKeywordType.Exact => Values(record, "brandName").Any(name => name.Contains(keyword, StringComparison.OrdinalIgnoreCase)),
            WipoSearchKeywordType.ApplNum => (string)record["applicationNumber"] == keyword,
            WipoSearchKeywordType.RegNum => (string)record["registrationNumber"] == keyword,
            _ => false,
        };
    }

    /// <summary>
    /// Keeps the records that match the keyword and every facet filter; Page counts from 1.
    /// </summary>
    private JObject Search(WipoSearchCommand command)
    {
        var matches = Records
            .Where(record => Matches(record, command))
            .Where(record => (command.Facts ?? []).All(fact => Values(record, fact.Key).Intersect(fact.Value).Any()))
            .ToList();

        var answer = new JObject
        {
            ["total"] = matches.Count,
            ["items"] = new JArray(matches.Skip((command.Page - 1) * command.PageSize).Take(command.PageSize))
        };

        if (command.HasFacets)
        {
            answer["facets"] = new JObject(FacetNames.Select(name => new JProperty(name, new JObject(
                matches.SelectMany(record => Values(record, name))
                    .GroupBy(value => value)
                    .Select(group => new JProperty(group.Key, group.Count()))))));
        }

        return answer;
    }

    private JObject Detail(WipoGetDetailCommand command)
    {
        var record = Records.Find(record => (string)record["st13"] == command.St13);

        var answer = record is null ? new JObject() : (JObject)record.DeepClone();

        answer["total"] = record is null ? 0 : 1;

        return answer;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var body = JObject.Parse(await request.Content.ReadAsStringAsync(cancellationToken));

        JObject answer = request.RequestUri.AbsolutePath switch
        {
            "/branddb/api/search" => Search(body.ToObject<WipoSearchCommand>()),
            "/branddb/api/detail" => Detail(body.ToObject<WipoGetDetailCommand>()),
            _ => null,
        };

        return answer is null
            ? new HttpResponseMessage(HttpStatusCode.NotFound)
            : new HttpResponseMessage { Content = new StringContent(answer.ToString()) };
    }
}
