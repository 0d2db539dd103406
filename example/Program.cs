// Runs the jobs of the three parts on the stand-ins in stubs/ and prints what each call gives back.
using CalroNor.Toolkit.Channels.Cross;
using CalroNor.Toolkit.Channels.Texts;
using CalroNor.Toolkit.Views;
using Newtonsoft.Json.Linq;
using Stubs;
using WaCai;
using WaCai.Accounts;
using WaCai.Books;
using WaCai.Categories;
using WaCai.Flows;
using WaCai.Members;
using WaCai.Projects;
using WaCai.Targets;
using WaCai.Users;
using static WaCai.Accounts.GetAccountIndexOutput;

// A fixed local time that every account, flow and query window below is built from, so the output
// doesn't depend on the day the program runs.
var day = new DateTime(2026, 12, 1, 9, 0, 0);
var cny = new @_.MoneyType { MoneyTypeId = "0", Name = "人民币", ShortName = "CNY", CreatedTime = day, UpdatedTime = day };
// Every account gets the same CNY money type and the same created and updated times, so the
// overview's per-currency summary has just one entry.
@_.AccountDatum Account(string uuid, string name, long type, string groupName, long balance, long hidden) =>
    new() { Uuid = uuid, Name = name, Type = type, GroupName = groupName, BalanceMoney = balance, Hidden = hidden, MoneyType = cny, CreateTime = day, NetUpdateTime = day };
// Every flow lands in book 1 on account a1 with member m1, and its BizId is "biz" plus its id.
// DeleteFlow below relies on that pairing: flow 2 is deleted as (2, "biz2"). Amounts are in
// ten-thousandths of a yuan, so 255000 prints as 25.5 at the DailyItems loop.
FlowItem Flow(long id, RecordType type, long amount, string categoryId, DateTime time, string comment) =>
    new() { Id = id, BizId = $"biz{id}", BkId = 1, AccountId = "a1", RecordType = type, Amount = amount, CategoryId = categoryId, BizTime = time, Comment = comment, MemberIdList = ["m1"] };

// The name and password given here are the only pair the Login call below can succeed with.
var service = new WaCaiStandIn("demo", "secret");
service.Books.Add(new BookItem { Id = 1, Uuid = "book1", Name = "日常账本", CreatedTime = day });
// a3 has Hidden = 1, so the account overview shows only a1 and a2. That gives group 现金账户 5000 and
// group 信用账户 -1200, a CNY summary of assets 5000, liabilities 1200 and net 3800, and hidden
// accounts True.
service.Accounts.AddRange([Account("a1", "现金", 1, "现金账户", 5000, 0), Account("a2", "信用卡", 2, "信用账户", -1200, 0), Account("a3", "储蓄卡", 3, "储蓄账户", 30000, 1)]);
service.Banks.Add(new Bank { Id = 1, Name = "招商银行", SmsNo = "95555" });
// 餐饮 (c1) is a parent and 午餐 (c11) is its child. The flows use c11, so filtering by main type c1
// further down still finds them.
var meals = new CategoryItem { CategoryId = "c1", Name = "餐饮" };
meals.OutgoSubTypes.Add(new CategoryItem { CategoryId = "c11", Name = "午餐", ParentId = "c1" });
service.Categories[(1, CategoryType.Outgo)] = [meals];
service.Categories[(1, CategoryType.Income)] = [new CategoryItem { CategoryId = "c2", Name = "工资" }];
service.Members[1] = [new MemberItem { Uuid = "m1", Name = "我" }];
service.Projects[1] = [new ProjectItem { Uuid = "p1", Name = "旅行" }];
service.Targets[1] = [new TargetItem { Uuid = "t1", Name = "超市" }];
// One income of 8000 yuan on day 1 and two outgoes on day 2, at 09:00 (25.5) and 18:00 (40).
service.Flows.AddRange([
    Flow(1, RecordType.Income, 80000000, "c2", day, "十一月工资"),
    Flow(2, RecordType.Outgo, 255000, "c11", day.AddDays(1), "午餐"),
    Flow(3, RecordType.Outgo, 400000, "c11", day.AddDays(1).AddHours(9), "晚餐")]);

// The HttpClient sends its requests to the in-memory service, so no network is used. Failed fires
// for every call that fails and prints the exception; in this run only the last WaCai call is
// expected to trigger it.
var call = new WaCaiCall(new HttpClient(service));
call.Failed += (_, result) => Console.WriteLine($"Failed: {result.Exception.GetType().Name}: {result.Exception.Message}");

Console.WriteLine("== WaCai");
// Login must come before every other call. Until it succeeds, each call fails as login expired.
Console.WriteLine($"login: {(await call.Login(new LoginInput { Username = "demo", Password = "secret" })).IsCompletedSuccessfully}");
var status = (await call.GetUserStatus()).Data;
Console.WriteLine($"user status: vipType {status.VipType}, vip trial {status.MatchVipTrial}");
Console.WriteLine($"books: {string.Join(", ", (await call.QueryBooks()).Data.Select(book => $"{book.Name} #{book.Id} created {book.CreatedTime:yyyy-MM-dd}"))}");
Console.WriteLine($"accounts: {string.Join(", ", (await call.QueryAccounts()).Data.Select(account => $"{account.Name} {account.MoneyTypeShortName}"))}");
var index = (await call.GetAccountInex()).Data;
Console.WriteLine($"overview: {string.Join(", ", index.AccountList.Select(group => $"{group.GroupName} {group.GroupMoney.SummaryAssets}"))}; "
    + $"{string.Join(", ", index.AccountSummary.Select(sum => $"{sum.MoneyType.ShortName} assets {sum.Assets} liabilities {sum.Liabilities} net {sum.NetAssets}"))}; hidden accounts: {index.HasHidden}");
Console.WriteLine($"banks: {string.Join(", ", (await call.GetBanks()).Data.Select(bank => bank.Name))}");
var categories = (await call.QueryCategories("1", CategoryType.Outgo)).Data;
Console.WriteLine($"outgo categories: {string.Join(", ", categories.Select(category => $"{category.Name} ({string.Join(", ", category.OutgoSubTypes.Select(sub => sub.Name))})"))}");
Console.WriteLine($"members: {string.Join(", ", (await call.QueryMembers("1")).Data.Select(member => member.Name))}");
// The first save has no Uuid, so a new project named 装修 is added. The second names p1, so 旅行 is
// renamed 出差. The list then reads 出差, 装修.
await call.SaveProject(new SaveProjectInput { BookId = "1", Name = "装修" });
await call.SaveProject(new SaveProjectInput { BookId = "1", Name = "出差", Uuid = "p1" });
Console.WriteLine($"projects after saving 装修 and renaming 旅行: {string.Join(", ", (await call.QueryProjects("1")).Data.Select(project => project.Name))}");
Console.WriteLine($"targets: {string.Join(", ", (await call.QueryTargets("1")).Data.Select(target => target.Name))}");
// Thirty days either side of day takes in all three flows; the filter added next narrows them.
var input = new ListFlowInput { BkId = 1, StartTime = day.AddDays(-30), EndTime = day.AddDays(30) };
// Flow 1's category c2 has no parent, so its main type is c2 and it drops out. Flows 2 and 3 map
// to parent c1, giving a count of 2, outgo 65.50 and balance -65.50.
input.MainTypes.Add("c1");
var flows = (await call.ListFlow(input)).Data;
Console.WriteLine($"flows under 餐饮: {flows.FlowCount}, outgo {flows.TotalOutgoString}, balance {flows.Balance}");
// Both remaining flows fall on 2026-12-02, so one day is printed, newest first: 晚餐 40, then 午餐
// 25.5.
foreach (var daily in flows.DailyItems)
{
    Console.WriteLine($"  {daily.Date:yyyy-MM-dd} income {daily.Income} outgo {daily.Outgo}: {string.Join(", ", daily.FlowList.Select(flow => $"{flow.Comment} {flow.Amount / 10000m}"))}");
}
// Book 1, flow id 1: the salary income, 8000, at 2026-12-01 09:00.
var detail = (await call.GetFlowDetail(1, 1)).Data;
Console.WriteLine($"flow 1: {detail.Comment}, {detail.RecordType} {detail.Amount / 10000m} at {detail.BizTime:yyyy-MM-dd HH:mm}");
// The second ListFlow has no category filter, so after flow 2 is removed it counts flows 1 and 3,
// that is 2.
Console.WriteLine($"delete flow 2: {(await call.DeleteFlow(2, "biz2")).IsCompletedSuccessfully}; flows left: {(await call.ListFlow(new ListFlowInput { BkId = 1, StartTime = day.AddDays(-30), EndTime = day.AddDays(30) })).Data.FlowCount}");
Console.WriteLine("a call on a book that doesn't exist:");
// Book 9 is not among the books, so this call fails with 账本不存在. Its result is discarded, and the
// Failed handler is what prints it.
await call.QueryMembers("9");

var brands = new BrandDatabaseStandIn();
brands.Records.AddRange(new[]
{
    """{"st13":"US500000001","brandName":["Blue Lake"],"office":"US","status":"Registered","niceClass":[9,42],"applicationNumber":"90000001","goodsAndServices":{"42":["software design"],"9":["computer software"]},"applicationDate":"2021-03-04"}""",
    """{"st13":"EM500000002","brandName":["Blue Lake Café"],"office":"EM","status":"Registered","niceClass":[43],"applicationNumber":"018000002"}""",
    """{"st13":"US500000003","brandName":["Blue Lake"],"office":"US","status":"Expired","niceClass":[25],"applicationNumber":"90000003"}""",
}.Select(JObject.Parse));
var wipo = new WipoCommandHandler(new HttpClient(brands));
// As ChannelsTests checks on similar records, an Exact search for "blue lake" also matches "Blue
// Lake Café". The office US filter then keeps the two US records, and the status facet counts
// Expired 1 and Registered 1.
var search = new WipoSearchCommand { Keyword = "blue lake", Type = WipoSearchKeywordType.Exact, HasFacets = true, Page = 1, PageSize = 10 };
search.AddFact("office", "US");
var found = await wipo.Handle(search);
Console.WriteLine($"== {ViewNames.Channels.Cross.BrandSearch}: \"blue lake\" in office US: {found.Total} found");
// Facets with no counts are skipped, so only the facets that have values are printed.
foreach (var facet in found.Facets.Where(facet => facet.Counts.Count > 0))
{
    Console.WriteLine($"  {facet.Name}: {string.Join(", ", facet.Counts.Select(count => $"{count.Key} {count.Value}"))}");
}
Console.WriteLine($"  items: {string.Join(", ", found.Items.Select(item => $"{item.St13} {item.BrandName[0]} {item.Status}"))}");
// The detail of US500000001 lists goods and services by class number in ascending order: class 9
// before class 42, though the JSON gives 42 first.
var brand = await wipo.Handle(new WipoGetDetailCommand { St13 = found.Items[0].St13 });
Console.WriteLine($"  detail {brand.St13}: applied {brand.ApplicationDate:yyyy-MM-dd}, {string.Join("; ", brand.GoodsAndServices.Select(goods => $"class {goods.Key}: {string.Join(", ", goods.Value)}"))}");

var words = new TranslateStandIn();
foreach (var (word, translation) in new[] { ("good", "好"), ("morning", "早上"), ("tea", "茶") })
{
    words.AddWord("en", "zh-CN", word, translation);
}
// Translation goes word by word within each line, and a word with no entry passes through
// unchanged. That prints "好 早上 / green 茶".
var translated = await new GoogleTranslateCommandHandler(new HttpClient(words)).Handle(new GoogleTranslateCommand { From = "en", To = "zh-CN", Lines = ["good morning", "green tea"] });
Console.WriteLine($"== {ViewNames.Channels.Texts.GoogleTranslate}: {string.Join(" / ", translated.Lines)}");
