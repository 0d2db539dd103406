/*
 * Deserializes the account index response into three parts: per-currency totals in AccountSummary,
 * accounts grouped in AccountList, and a HasHidden flag. The shapes nest inside @_. Each
 * AccountList group carries a GroupMoney and its AccountDatum entries. Each account has a
 * MoneyType and possibly several AllMoneyAccount sub-balances. Summary rows reuse AccountSummary
 * both at the top level and inside GroupMoney. Time fields go through UnixMillisecondsConverter,
 * and amounts are plain long values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace WaCai.Accounts;

public class GetAccountIndexOutput
{
  [JsonProperty("accountSummary")] public List<@_.AccountSummary> AccountSummary { get; set; }

  [JsonProperty("accountList")] public List<@_.AccountList> AccountList { get; set; }

  [JsonProperty("hasHidden")] public bool HasHidden { get; set; }

  /// <summary>
  /// Container only for the nested response types; it declares no members of its own.
  /// </summary>
  public class @_
  {
    public class AccountList
    {
      [JsonProperty("groupType")] public long GroupType { get; set; }

      [JsonProperty("groupName")] public string GroupName { get; set; }

      [JsonProperty("groupMoney")] public GroupMoney GroupMoney { get; set; }

      [JsonProperty("accountData")] public List<AccountDatum> AccountData { get; set; }

      [JsonProperty("groupIndex")] public long GroupIndex { get; set; }
    }

    public class AccountDatum
    {
      [JsonProperty("uuid")] public string Uuid { get; set; }

      [JsonProperty("bankId")] public string BankId { get; set; }

      [JsonProperty("name")] public string Name { get; set; }

      /// <summary>
      /// IconUrl binds to Uri, so the JSON string is parsed into a Uri, and a JSON null leaves it
      /// null.
      /// </summary>
      [JsonProperty("iconUrl")] public Uri IconUrl { get; set; }

      [JsonProperty("type")] public long Type { get; set; }

      /// <summary>
      /// GroupName and Url are typed object, so Newtonsoft keeps whatever JSON value arrives, such
      /// as null, a primitive or a JToken.
      /// </summary>
      [JsonProperty("groupName")] public object GroupName { get; set; }

      [JsonProperty("sourceSystem")] public long SourceSystem { get; set; }

      [JsonProperty("sourceId")] public string SourceId { get; set; }

      [JsonProperty("url")] public object Url { get; set; }

      [JsonProperty("hidden")] public long Hidden { get; set; }

      [JsonProperty("moneyType")] public MoneyType MoneyType { get; set; }

      [JsonProperty("balanceMoney")]
      public long BalanceMoney { get; set; }

      [JsonProperty("tailNo")] public string TailNo { get; set; }

      [JsonProperty("netUpdateTime")]
      [JsonConverter(typeof(UnixMillisecondsConverter))]
      public DateTime NetUpdateTime { get; set; }

      [JsonProperty("globalMoneyType")] public bool GlobalMoneyType { get; set; }

      [JsonProperty("creditInfo")] public CreditInfo CreditInfo { get; set; }

      /// <summary>
      /// Holds the per-currency sub-balances of one account, each with its own MoneyType; it stays
      /// null if the key is absent.
      /// </summary>
      [JsonProperty("allMoneyAccounts")] public List<AllMoneyAccount> AllMoneyAccounts { get; set; }

      [JsonProperty("globalOrderNo")] public long GlobalOrderNo { get; set; }

      [JsonProperty("createTime")]
      [JsonConverter(typeof(UnixMillisecondsConverter))]
      public DateTime CreateTime { get; set; }

      /// <summary>
      /// Nullable, so a missing or null count stays null instead of becoming zero.
      /// </summary>
      [JsonProperty("supplementCardCount")] public long? SupplementCardCount { get; set; }

      [JsonProperty("includeDiffCurrency")] public bool IncludeDiffCurrency { get; set; }

      [JsonProperty("enableToNetAssets")] public bool EnableToNetAssets { get; set; }
    }

    public class AllMoneyAccount
    {
      [JsonProperty("uuid")] public string Uuid { get; set; }

      [JsonProperty("subBalanceMoney")]
      public long SubBalanceMoney { get; set; }

      [JsonProperty("moneyType")] public MoneyType MoneyType { get; set; }
    }

    public class MoneyType
    {
      [JsonProperty("name")] public string Name { get; set; }

      [JsonProperty("shortName")] public string ShortName { get; set; }

      /// <summary>
      /// MoneyTypeId is a string here, while AccountItem reads moneyTypeId as an int.
      /// </summary>
      [JsonProperty("moneyTypeId")] public string MoneyTypeId { get; set; }

      [JsonProperty("flag")] public string Flag { get; set; }

      [JsonProperty("orderno")] public long Orderno { get; set; }

      [JsonProperty("rate")] public long Rate { get; set; }

      [JsonProperty("dr")] public long Dr { get; set; }

      [JsonProperty("createdTime")]
      [JsonConverter(typeof(UnixMillisecondsConverter))]
      public DateTime CreatedTime { get; set; }

      [JsonProperty("updatedTime")]
      [JsonConverter(typeof(UnixMillisecondsConverter))]
      public DateTime UpdatedTime { get; set; }
    }

    public class CreditInfo
    {
      [JsonProperty("creditStatus")] public bool CreditStatus { get; set; }

      [JsonProperty("creditDays")] public long CreditDays { get; set; }
    }

    public class GroupMoney
    {
      [JsonProperty("summaryAssets")]
      public long SummaryAssets { get; set; }

      /// <summary>
      /// Per-currency breakdown of a group, reusing the AccountSummary shape used for the top-level
      /// totals.
      /// </summary>
      [JsonProperty("allMoneyCategory")] public List<AccountSummary> AllMoneyCategory { get; set; }
    }

    public class AccountSummary
    {
      [JsonProperty("assets")]
      public long Assets { get; set; }

      /// <summary>
      /// Liabilities and NetAssets are long? while Assets is long. A JSON null for either nullable
      /// one becomes null, whereas a null for assets makes Newtonsoft's conversion to Int64 fail.
      /// </summary>
      [JsonProperty("liabilities")]
      public long? Liabilities { get; set; }

      [JsonProperty("netAssets")]
      public long? NetAssets { get; set; }

      [JsonProperty("moneyType")] public MoneyType MoneyType { get; set; }
    }
  }
}
