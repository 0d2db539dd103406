/*
 * Holds the request and result shapes for a trademark search and a single-record detail lookup.
 * Each command derives from CommandBase, typed by the result it expects. Search filters accumulate
 * per key through AddFact. Search results carry a total, facet counts and WipoBrandItem records,
 * which Read builds from raw JSON fragments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Newtonsoft.Json.Linq;

namespace CalroNor.Toolkit.Channels.Cross;

public class WipoGetDetailResult
{
    public int Total { get; set; }

    public string St13 { get; set; }

    public string Office { get; set; }

    public string Status { get; set; }

    public DateTime StatusDate { get; set; }

    public string ApplicationLanguage { get; set; }

    public List<string> BrandName { get; set; }

    public List<string> Designation { get; set; }

    public List<string> Logo { get; set; }

    /// <summary>
    /// SortedDictionary keeps the int keys in ascending order whenever the entries are enumerated.
    /// </summary>
    public SortedDictionary<int, string[]> GoodsAndServices { get; set; }

    public DateTime ApplicationDate { get; set; }

    public string ApplicationNumber { get; set; }

    public List<string> Applicant { get; set; }

    public DateTime RegistrationDate { get; set; }

    public string RegistrationNumber { get; set; }

    public DateTime ExpiryDate { get; set; }

    public DateTime TerminationDate { get; set; }
}

public class WipoSearchResult
{
    public class Facet
    {
        public string Name { get; set; }

        /// <summary>
        /// Starts empty rather than null, as do Facets and Items below, so callers can add entries
        /// without checking for null.
        /// </summary>
        public SortedDictionary<string, int> Counts { get; set; } = [];
    }

    public int Total { get; set; }

    public List<Facet> Facets { get; set; } = [];

    public List<WipoBrandItem> Items { get; set; } = [];
}

public class WipoBrandItem
{
    public DateTime ApplicationDate { get; set; }

    public DateTime ExpiryDate { get; set; }

    public DateTime RegistrationDate { get; set; }

    public DateTime TerminationDate { get; set; }

    public List<int> NiceClass { get; set; }

    public List<string> Applicant { get; set; }

    public List<string> ApplicantCountryCode { get; set; }

    public List<string> BrandName { get; set; }

    public List<string> Designation { get; set; }

    public List<string> Kind { get; set; }

    public List<string> Logo { get; set; }

    public string ApplicationNumber { get; set; }

    public string Collection { get; set; }

    public string MarkFeature { get; set; }

    public string Office { get; set; }

    public string RegistrationNumber { get; set; }

    public string Runid { get; set; }

    public string St13 { get; set; }

    public string Status { get; set; }

    public string Type { get; set; }

    /// <summary>
    /// Writes the raw fragment back to JSON text, then deserializes it with Newtonsoft's defaults;
    /// fields absent from the JSON leave dates at DateTime.MinValue and lists null.
    /// </summary>
    static public WipoBrandItem Read(JRaw raw)
    {
        return Newtonsoft.Json.JsonConvert.DeserializeObject<WipoBrandItem>(raw.ToString());
    }
}

public class WipoGetDetailCommand : CommandBase<WipoGetDetailResult>
{
    public string St13 { get; set; }
}

public class WipoSearchCommand : CommandBase<WipoSearchResult>
{
    public string Keyword { get; set; }
    public WipoSearchKeywordType Type { get; set; }

    /// <summary>
    /// Stays null until AddFact runs or a dictionary is assigned.
    /// </summary>
    public SortedDictionary<string, List<string>> Facts { get; set; }
    /// <summary>
    /// Creates the dictionary and the key's list on first use and skips duplicates, so calling
    /// AddFact("a", "x") twice leaves ["x"] under "a"; a null key makes TryGetValue throw.
    /// </summary>
    public void AddFact(string key, string value)
    {
        Facts ??= [];
        if (!Facts.TryGetValue(key, out var values))
        {
            Facts[key] = values = [];
        }
        if (values.Contains(value))
        {
            return;
        }
        values.Add(value);
    }
    public bool HasFacets { get; set; }

    public int PageSize { get; set; }
    public int Page { get; set; }
}

/// <summary>
/// Members start at 1, so an unset Type on a new command is 0, which matches no named member.
/// </summary>
public enum WipoSearchKeywordType
{
    [System.ComponentModel.Description("品牌名称")]
    Simple = 1,
    [System.ComponentModel.Description("品牌包含")]
    Exact = 2,
    [System.ComponentModel.Description("申请号")]
    ApplNum = 3,
    [System.ComponentModel.Description("注册号")]
    RegNum = 4,
}
