/*
 * Deserializes the full detail of one flow record. It covers ids; the book, account, category,
 * project and tradetgt with their display names; amounts; members; tags; attachments; and edit
 * rights. Only BizTime goes through UnixMillisecondsConverter. Fields typed object take whatever
 * JSON shape Newtonsoft produces, and Raw can hold JSON text unparsed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace WaCai.Flows;

public class GetFlowDetailOutput
{
  [JsonProperty("id")] public long Id { get; set; }

  [JsonProperty("uid")] public long Uid { get; set; }

  [JsonProperty("bizId")] public string BizId { get; set; }

  [JsonProperty("type")] public string Type { get; set; }

  [JsonProperty("bizTime")]
  [JsonConverter(typeof(UnixMillisecondsConverter))]
  public DateTime BizTime { get; set; }

  /// <summary>
  /// recType and recSubtype bind to RecordType and RecordSubType, C# names that differ from the
  /// JSON keys; RecordSubType stays a plain int.
  /// </summary>
  [JsonProperty("recType")] public RecordType RecordType { get; set; }

  [JsonProperty("recSubtype")] public int RecordSubType { get; set; }

  [JsonProperty("flag")] public long Flag { get; set; }

  [JsonProperty("bkId")] public long BkId { get; set; }

  [JsonProperty("bookId")] public string BookId { get; set; }

  [JsonProperty("accountId")] public string AccountId { get; set; }

  /// <summary>
  /// TargetId is object, unlike AccountId, so a missing or non-string target stays as whatever
  /// Newtonsoft produced.
  /// </summary>
  [JsonProperty("targetId")] public object TargetId { get; set; }

  [JsonProperty("categoryId")] public string CategoryId { get; set; }

  [JsonProperty("projectId")] public string ProjectId { get; set; }

  [JsonProperty("tradetgtId")] public string TradetgtId { get; set; }

  /// <summary>
  /// Reimburse is the same enum that ListFlowInput.Reimburses and SaveFlowInput.Reimburse use.
  /// </summary>
  [JsonProperty("reimburse")]
  public Reimburse Reimburse { get; set; }

  /// <summary>
  /// Amount, TargetAmount and Profit are long, while their Currency counterparts below are object
  /// and keep any JSON shape, including null.
  /// </summary>
  [JsonProperty("amount")]
  public long Amount { get; set; }

  [JsonProperty("targetAmount")]
  public long TargetAmount { get; set; }

  [JsonProperty("profit")]
  public long Profit { get; set; }

  [JsonProperty("currencyAmount")] public object CurrencyAmount { get; set; }

  [JsonProperty("currencyTargetAmount")] public object CurrencyTargetAmount { get; set; }

  [JsonProperty("currencyProfit")] public object CurrencyProfit { get; set; }

  [JsonProperty("comment")] public string Comment { get; set; }

  [JsonProperty("sourceSystem")] public long SourceSystem { get; set; }

  [JsonProperty("sourceId")] public string SourceId { get; set; }

  [JsonProperty("categoryMainTypeId")] public string CategoryMainTypeId { get; set; }

  [JsonProperty("accountName")] public string AccountName { get; set; }

  [JsonProperty("targetName")] public object TargetName { get; set; }

  [JsonProperty("currencyName")] public string CurrencyName { get; set; }

  [JsonProperty("targetCurrencyName")] public object TargetCurrencyName { get; set; }

  [JsonProperty("currencyFlag")] public string CurrencyFlag { get; set; }

  [JsonProperty("targetCurrencyFlag")] public object TargetCurrencyFlag { get; set; }

  [JsonProperty("currencyShortName")] public string CurrencyShortName { get; set; }

  [JsonProperty("targetCurrencyShortName")] public object TargetCurrencyShortName { get; set; }

  [JsonProperty("categoryName")] public string CategoryName { get; set; }

  [JsonProperty("categoryMainTypeName")] public object CategoryMainTypeName { get; set; }

  [JsonProperty("iconUrl")] public object IconUrl { get; set; }

  [JsonProperty("projectName")] public string ProjectName { get; set; }

  [JsonProperty("tradetgtName")] public string TradetgtName { get; set; }

  /// <summary>
  /// Members and Tags are settable lists, so they stay null when the JSON omits them, unlike the
  /// pre-created lists in the input classes.
  /// </summary>
  [JsonProperty("members")] public List<Member> Members { get; set; }

  [JsonProperty("reimburseDesc")] public string ReimburseDesc { get; set; }

  [JsonProperty("recordMember")] public string RecordMember { get; set; }

  [JsonProperty("assistantId")] public object AssistantId { get; set; }

  [JsonProperty("entered")] public object Entered { get; set; }

  [JsonProperty("itemType")] public object ItemType { get; set; }

  [JsonProperty("categoryDeleted")] public object CategoryDeleted { get; set; }

  [JsonProperty("operateAuth")] public OperateAuth OperateAuth { get; set; }

  [JsonProperty("accountMoneyTypeId")] public string AccountMoneyTypeId { get; set; }

  [JsonProperty("targetMoneyTypeId")] public object TargetMoneyTypeId { get; set; }

  [JsonProperty("incomeOutgoId")] public string IncomeOutgoId { get; set; }

  [JsonProperty("tags")] public List<Tag> Tags { get; set; }

  [JsonProperty("fontUnicode")] public string FontUnicode { get; set; }

  [JsonProperty("iconColor")] public object IconColor { get; set; }

  [JsonProperty("bookName")] public string BookName { get; set; }

  [JsonProperty("cycleBill")] public object CycleBill { get; set; }

  /// <summary>
  /// AccountIconUrl is parsed as a Uri, while TargetIconUrl and IconUrl stay untyped objects.
  /// </summary>
  [JsonProperty("accountIconUrl")] public Uri AccountIconUrl { get; set; }

  [JsonProperty("targetIconUrl")] public object TargetIconUrl { get; set; }

  [JsonProperty("accountCardNumber")] public object AccountCardNumber { get; set; }

  [JsonProperty("accountOther")] public object AccountOther { get; set; }

  [JsonProperty("targetCardNumber")] public object TargetCardNumber { get; set; }

  [JsonProperty("targetOther")] public object TargetOther { get; set; }

  /// <summary>
  /// AttachmentsList and Attachments come from two separate keys: a list of Attachment objects and
  /// a plain string.
  /// </summary>
  [JsonProperty("attachmentsList")] public List<Attachment> AttachmentsList { get; set; }

  [JsonProperty("attachments")] public string Attachments { get; set; }

  /// <summary>
  /// RecordTime and LastUpdatedBizTime are kept as raw numbers with no converter, unlike BizTime.
  /// </summary>
  [JsonProperty("recordTime")] public long RecordTime { get; set; }

  [JsonProperty("lastUpdatedBizTime")] public long LastUpdatedBizTime { get; set; }

  [JsonProperty("expectDate")] public object ExpectDate { get; set; }

  /// <summary>
  /// Has no JsonProperty attribute, so Newtonsoft binds it only from a key matching its name; JRaw
  /// keeps JSON text as written instead of parsing it.
  /// </summary>
  public JRaw Raw { get; set; }
}
