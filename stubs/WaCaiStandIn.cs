// Stand-in for the WaCai web service, which can't be reached from here. WaCaiCall's HttpClient is built
// on it (new WaCaiCall(new HttpClient(standIn))). It keeps in memory the data that its caller gives it
// and answers WaCaiCall's requests in the service's envelope: code, error and data.
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WaCai;
using WaCai.Accounts;
using WaCai.Books;
using WaCai.Categories;
using WaCai.Flows;
using WaCai.Members;
using WaCai.Projects;
using WaCai.Targets;
using WaCai.Users;
using WaCai.Validating;
using static WaCai.Accounts.GetAccountIndexOutput;

namespace Stubs;

public class WaCaiStandIn : HttpMessageHandler
{
    private const string Login = "/reform/web/pwd_login";
    private const string Api = "/activity/bkk-frontier/api";
    private const string V2 = Api + "/v2";

    private readonly string username;
    private readonly string passwordHash;
    private int wrongPasswords;
    private bool loggedIn;

    public WaCaiStandIn(string username, string password)
    {
        this.username = username;
        passwordHash = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(password)));
    }

    /// <summary>
    /// Not a VIP member; only a test's own call sets otherwise.
    /// </summary>
    public UserStatus UserStatus { get; set; } = new();

    public List<BookItem> Books { get; } = [];

    /// <summary>
    /// Accounts with their currency, type, balance and hidden flag.
    /// </summary>
    public List<@_.AccountDatum> Accounts { get; } = [];

    public List<Bank> Banks { get; } = [];

    public Dictionary<(int BookId, CategoryType Type), List<CategoryItem>> Categories { get; } = [];

    public Dictionary<int, List<MemberItem>> Members { get; } = [];

    public Dictionary<int, List<ProjectItem>> Projects { get; } = [];

    public Dictionary<int, List<TargetItem>> Targets { get; } = [];

    /// <summary>
    /// Flows, their amounts in ten-thousandths of a yuan.
    /// </summary>
    public List<FlowItem> Flows { get; } = [];

    /// <summary>
    /// A refused request, answered with its code, its message and, where given, its data.
    /// </summary>
    private class Refusal(int code, string message, object details = null) : Exception(message)
    {
        public int Code { get; } = code;

        public object Details { get; } = details;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var path = request.RequestUri.AbsolutePath;
        var segments = path.Split('/');
        var query = HttpUtility.ParseQueryString(request.RequestUri.Query);
        var body = request.Content is null ? "" : await request.Content.ReadAsStringAsync(cancellationToken);

        Func<object> answer = path switch
        {
            Login => () => LogIn(HttpUtility.ParseQueryString(body)),
            Api + "/vipmember/v3/user/status" => () => UserStatus,
            V2 + "/book/web/query" => () => new { books = Books },
            Api + "/account/web/query" => () => QueryAccounts(query["accountOption"]),
            Api + "/account/index" => AccountIndex,
            "/setting/account_bankList.action" => () => new { banks = Banks },
            V2 + "/category/web/query" => () => new { bookCategories = Categories.GetValueOrDefault((Book(query["bkId"]).Id, (CategoryType)int.Parse(query["categoryType"]))) ?? [] },
            V2 + "/book/member/web/query" => () => new { bookMembers = Members.GetValueOrDefault(Book(query["bkId"]).Id) ?? [] },
            V2 + "/project/web/query" => () => new { bookProjects = Projects.GetValueOrDefault(Book(query["bkId"]).Id) ?? [] },
            V2 + "/project/web/save" => () => SaveProject(JsonConvert.DeserializeObject<SaveProjectInput>(body)),
            V2 + "/trade/target/web/query" => () => new { bookTradeTargets = Targets.GetValueOrDefault(Book(query["bkId"]).Id) ?? [] },
            V2 + "/flow/list/web" => () => ListFlows(JObject.Parse(body)),
            _ when path.StartsWith(V2 + "/flow/query/web/") => () => Flow(segments[^2], long.Parse(segments[^1])),
            _ when path.StartsWith(V2 + "/flow/delete/") => () => Flows.RemoveAll(flow => flow.Id == long.Parse(segments[^2]) && flow.BizId == Uri.UnescapeDataString(segments[^1])) > 0 ? null : throw NoFlow(),
            _ => null,
        };

        if (answer is null)
        {
            return new HttpResponseMessage(HttpStatusCode.NotFound);
        }

        object envelope;
        try
        {
            if (!loggedIn && path != Login)
            {
                throw new Refusal(5004, "登录已过期，请重新登录");
            }
            envelope = new { code = 0, error = (string)null, data = answer() };
        }
        catch (Refusal refusal)
        {
            envelope = new { code = refusal.Code, error = refusal.Message, data = refusal.Details };
        }

        return new HttpResponseMessage { Content = new StringContent(JsonConvert.SerializeObject(envelope)) };
    }

    private static Refusal NoFlow() => new(1, "流水不存在");

    private FlowItem Flow(string bkId, long id)
    {
        var bookId = Book(bkId).Id;

        return Flows.Find(flow => flow.BkId == bookId && flow.Id == id) ?? throw NoFlow();
    }

    private BookItem Book(string bkId)
    {
        return Books.Find(book => book.Id.ToString() == bkId) ?? throw new Refusal(1, "账本不存在");
    }

    /// <summary>
    /// The third wrong password in a row, and every one after it, asks for the image check.
    /// </summary>
    private List<AccountToken> LogIn(NameValueCollection form)
    {
        if (form["username"] == username && form["password"] == passwordHash)
        {
            wrongPasswords = 0;
            loggedIn = true;
            return [new AccountToken { Token = Guid.NewGuid().ToString("N") }];
        }
        if (++wrongPasswords >= 3)
        {
            throw new Refusal(2890, "密码错误次数过多", new[] { new ValidateMessage { Tips = "请输入图片中的字符", ImgType = form["imgType"] } });
        }
        throw new Refusal(1, "用户名或密码错误");
    }

    private object QueryAccounts(string accountOption)
    {
        if (accountOption != nameof(AccountOption.全部))
        {
            throw new Refusal(1, "不支持的账户选项");
        }
        return new
        {
            accounts = Accounts.Select(account => new AccountItem
            {
                Uuid = account.Uuid,
                Name = account.Name,
                MoneyTypeId = int.Parse(account.MoneyType.MoneyTypeId),
                MoneyTypeShortName = account.MoneyType.ShortName
            })
        };
    }

    /// <summary>
    /// Hidden accounts are left out of the groups and the totals; hasHidden tells that there are some.
    /// </summary>
    private GetAccountIndexOutput AccountIndex()
    {
        var shown = Accounts.Where(account => account.Hidden == 0).ToList();

        return new GetAccountIndexOutput
        {
            AccountList = shown.GroupBy(account => account.Type).Select((group, index) => new @_.AccountList
            {
                GroupType = group.Key,
                GroupName = group.First().GroupName?.ToString(),
                GroupIndex = index,
                GroupMoney = new @_.GroupMoney { SummaryAssets = group.Sum(account => account.BalanceMoney), AllMoneyCategory = Summarize(group) },
                AccountData = group.ToList()
            }).ToList(),
            AccountSummary = Summarize(shown),
            HasHidden = shown.Count < Accounts.Count
        };
    }

    /// <summary>
    /// Per currency: positive balances are assets, negative ones liabilities.
    /// </summary>
    private static List<@_.AccountSummary> Summarize(IEnumerable<@_.AccountDatum> accounts)
    {
        return accounts.GroupBy(account => account.MoneyType.MoneyTypeId).Select(currency =>
        {
            var assets = currency.Where(account => account.BalanceMoney > 0).Sum(account => account.BalanceMoney);
            var liabilities = -currency.Where(account => account.BalanceMoney < 0).Sum(account => account.BalanceMoney);

            return new @_.AccountSummary { Assets = assets, Liabilities = liabilities, NetAssets = assets - liabilities, MoneyType = currency.First().MoneyType };
        }).ToList();
    }

    private object SaveProject(SaveProjectInput input)
    {
        var bookId = Book(input.BookId).Id;
        if (!Projects.TryGetValue(bookId, out var projects))
        {
            Projects[bookId] = projects = [];
        }

        var project = projects.Find(project => project.Uuid == input.Uuid);
        if (input.Deleted == 1)
        {
            projects.Remove(project);
        }
        else if (project is null)
        {
            projects.Add(new ProjectItem { Uuid = input.Uuid, Name = input.Name });
        }
        else
        {
            project.Name = input.Name;
        }
        return null;
    }

    /// <summary>
    /// A list filter that is not sent lets every flow through; one that is sent keeps the flows
    /// holding one of its values.
    /// </summary>
    private static bool Match(JObject payload, string key, params string[] values)
    {
        return payload[key] is not JArray list || list.Any(value => values.Contains((string)value));
    }

    private static string Yuan(long amount)
    {
        return (amount / 10000m).ToString("0.00", CultureInfo.InvariantCulture);
    }

    private static long Sum(IEnumerable<FlowItem> flows, RecordType type)
    {
        return flows.Where(flow => flow.RecordType == type).Sum(flow => flow.Amount);
    }

    /// <summary>
    /// Applies every filter that ListFlowInput sends, newest first, and groups one page of the
    /// flows by day. A flow's main type is the parent of its category.
    /// </summary>
    private ListFlowOutput ListFlows(JObject payload)
    {
        var bookId = Book((string)payload["bkId"]).Id;
        var categories = Categories.Where(pair => pair.Key.BookId == bookId).SelectMany(pair => pair.Value)
            .SelectMany(category => category.OutgoSubTypes.Prepend(category)).ToList();
        var start = DateTimeOffset.FromUnixTimeMilliseconds((long)payload["startTime"]).LocalDateTime;
        var end = DateTimeOffset.FromUnixTimeMilliseconds((long)payload["endTime"]).LocalDateTime;

        var matches = Flows.Where(flow => flow.BkId == bookId
                && flow.BizTime >= start && flow.BizTime <= end
                && (payload["amountStart"] is null || flow.Amount >= (decimal)payload["amountStart"] * 10000)
                && (payload["amountEnd"] is null || flow.Amount <= (decimal)payload["amountEnd"] * 10000)
                && (payload["comment"] is null || (flow.Comment ?? "").Contains((string)payload["comment"]))
                && Match(payload, "accountIdList", flow.AccountId)
                && Match(payload, "mainTypeIdList", categories.Find(category => category.CategoryId == flow.CategoryId)?.ParentId ?? flow.CategoryId)
                && Match(payload, "memberIdList", [.. flow.MemberIdList ?? []])
                && Match(payload, "projectIdList", flow.ProjectId)
                && Match(payload, "subTypeIdList", flow.CategoryId)
                && Match(payload, "tradetgtIdList", flow.TradetgtId)
                && Match(payload, "recTypeList", ((int)flow.RecordType).ToString())
                && Match(payload, "reimburseList", ((int)flow.Reimburse).ToString()))
            .OrderByDescending(flow => flow.BizTime)
            .ToList();

        var output = new ListFlowOutput
        {
            TotalIncome = Sum(matches, RecordType.Income),
            TotalOutgo = Sum(matches, RecordType.Outgo),
            FlowCount = matches.Count
        };
        output.TotalIncomeString = Yuan(output.TotalIncome);
        output.TotalOutgoString = Yuan(output.TotalOutgo);
        output.Balance = Yuan(output.TotalIncome - output.TotalOutgo);

        var pageSize = (int)payload["pageSize"];
        var page = matches.Skip(((int)payload["pageIndex"] - 1) * pageSize).Take(pageSize);
        foreach (var day in page.GroupBy(flow => flow.BizTime.Date))
        {
            var dayFlows = matches.Where(flow => flow.BizTime.Date == day.Key).ToList();
            output.DailyItems.Add(new DailyItem
            {
                Date = day.Key,
                IncomeAmount = Sum(dayFlows, RecordType.Income),
                Income = Yuan(Sum(dayFlows, RecordType.Income)),
                OutgoAmount = Sum(dayFlows, RecordType.Outgo),
                Outgo = Yuan(Sum(dayFlows, RecordType.Outgo)),
                FlowList = day.ToList()
            });
        }
        return output;
    }
}
