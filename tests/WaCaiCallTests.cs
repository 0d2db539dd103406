/*
 * Drives WaCaiCall against a WaCaiStandIn that starts with book 1. Each test loads its own data
 * into the service and checks the typed result; every test except the failure tests logs in first.
 * The Failed handler collects each failed result so tests can count them. xUnit builds a new
 * instance for every test, so login state, wrong-password counts and data never carry over between
 * tests.
 */
using System.Net;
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

namespace Tests;

public class WaCaiCallTests
{
    private static readonly DateTime Day = new(2026, 12, 1, 9, 0, 0);

    private readonly WaCaiStandIn service = new("demo", "secret");

    private readonly WaCaiCall call;

    private readonly List<WaCaiResult> failed = [];

    public WaCaiCallTests()
    {
        call = new WaCaiCall(new HttpClient(service));
        call.Failed += (_, result) => failed.Add(result);
        service.Books.Add(new BookItem { Id = 1, Name = "日常", CreatedTime = Day });
    }

    /// <summary>
    /// All accounts share money type "0" (CNY), so the account index groups them into a single
    /// currency summary.
    /// </summary>
    private static @_.AccountDatum Account(string uuid, long type, long balance, long hidden = 0) => new()
    {
        Uuid = uuid, Name = uuid, Type = type, BalanceMoney = balance, Hidden = hidden, CreateTime = Day, NetUpdateTime = Day,
        MoneyType = new @_.MoneyType { MoneyTypeId = "0", ShortName = "CNY", CreatedTime = Day, UpdatedTime = Day }
    };

    /// <summary>
    /// Every flow is in book 1 with category c1, and its BizId is "biz" plus its id, which
    /// DeleteFlow needs.
    /// </summary>
    private static FlowItem Flow(long id, RecordType type, long amount, DateTime time) =>
        new() { Id = id, BizId = $"biz{id}", BkId = 1, RecordType = type, Amount = amount, BizTime = time, CategoryId = "c1" };

    /// <summary>
    /// Succeeds only with demo and secret, the pair the service was built with.
    /// </summary>
    private async Task LogIn()
    {
        Assert.True((await call.Login(new LoginInput { Username = "demo", Password = "secret" })).IsCompletedSuccessfully);
    }

    [Fact]
    public async Task Login_WrongPasswordsFail_AndTheThirdInARowAsksForTheImageCheck()
    {
        var wrong = new LoginInput { Username = "demo", Password = "guess" };

        // Each wrong password raises the service's count. The first and second fail as a plain
        // RemoteException with the service's message. The third reaches 3 and is refused with code
        // 2890 and image-check data, which WaCaiCall turns into NeedVerifyImageException. ImgType
        // comes back as whatever the login form sent, so KAPTCHA is what WaCaiCall sends. The
        // final correct login resets the count.
        var first = await call.Login(wrong);
        await call.Login(wrong);
        var third = await call.Login(wrong);

        Assert.Equal(typeof(RemoteException), first.Exception.GetType());
        Assert.Equal("用户名或密码错误", first.Exception.Message);
        var image = Assert.IsType<NeedVerifyImageException>(third.Exception);
        Assert.Equal("请输入图片中的字符", image.Tips);
        Assert.Equal("KAPTCHA", image.ImgType);
        await LogIn();
    }

    [Fact]
    public async Task CallsBeforeLogin_FailAsLoginExpired_AndRaiseFailedOnceEach()
    {
        // Without a login the service refuses every path except login with code 5004, read as
        // LoginExpiredException with null Data. Failed fires once per call and passes the very
        // result object the call returns.
        var books = await call.QueryBooks();
        await call.SaveProject(new SaveProjectInput { BookId = "1", Name = "x" });

        Assert.False(books.IsCompletedSuccessfully);
        Assert.Null(books.Data);
        Assert.IsType<LoginExpiredException>(books.Exception);
        Assert.Equal(2, failed.Count);
        Assert.Same(books, failed[0]);
        Assert.IsType<LoginExpiredException>(failed[1].Exception);
    }

    [Fact]
    public async Task AnHttpErrorStatus_IsANetworkRemoteException()
    {
        // The handler gives a 404 for every request. The call still yields a failed result rather
        // than throwing, with the HttpRequestException kept as the inner exception.
        var broken = new WaCaiCall(new HttpClient(new NotFoundHandler()));

        var result = await broken.QueryBooks();

        Assert.Equal("网络访问异常", result.Exception.Message);
        Assert.IsType<HttpRequestException>(result.Exception.InnerException);
    }

    private class NotFoundHandler : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Task.FromResult(new HttpResponseMessage(HttpStatusCode.NotFound));
    }

    [Fact]
    public async Task ARemoteErrorCode_FailsWithTheServicesMessage()
    {
        await LogIn();

        // Book 9 is refused with code 1, which gives exactly RemoteException rather than a
        // subtype, and Failed fires just once.
        var result = await call.QueryMembers("9");

        Assert.Equal(typeof(RemoteException), result.Exception.GetType());
        Assert.Equal("账本不存在", result.Exception.Message);
        Assert.Single(failed);
    }

    [Fact]
    public async Task GetUserStatus_ReadsTheWholeData()
    {
        await LogIn();
        service.UserStatus = new UserStatus { VipType = 2, MatchVipTrial = true };

        var status = (await call.GetUserStatus()).Data;

        Assert.Equal(2, status.VipType);
        Assert.True(status.MatchVipTrial);
    }

    [Fact]
    public async Task QueryBooks_ReadsTheBooks()
    {
        await LogIn();

        var book = Assert.Single((await call.QueryBooks()).Data);

        Assert.Equal(("日常", Day), (book.Name, book.CreatedTime));
    }

    [Fact]
    public async Task QueryAccounts_ReadsAllAccounts()
    {
        await LogIn();
        // a2 is hidden, but QueryAccounts still returns it. Only the account index leaves hidden
        // accounts out.
        service.Accounts.AddRange([Account("a1", 1, 10), Account("a2", 1, 20, hidden: 1)]);

        var accounts = (await call.QueryAccounts()).Data;

        Assert.Equal(["a1", "a2"], accounts.Select(account => account.Uuid));
        Assert.Equal("CNY", accounts[0].MoneyTypeShortName);
    }

    [Fact]
    public async Task GetAccountInex_GroupsTheShownAccountsByType()
    {
        await LogIn();
        // Trace: a1 500 plus a2 300 form type 1 with 800, and a3 forms type 2 with -200. Hidden a4
        // counts in neither. The summary therefore has assets 800, liabilities 200, net 800 - 200
        // = 600, and HasHidden is true.
        service.Accounts.AddRange([Account("a1", 1, 500), Account("a2", 1, 300), Account("a3", 2, -200), Account("a4", 1, 900, hidden: 1)]);

        var index = (await call.GetAccountInex()).Data;

        Assert.Equal([(1L, 800L), (2L, -200L)], index.AccountList.Select(group => (group.GroupType, group.GroupMoney.SummaryAssets)));
        var summary = Assert.Single(index.AccountSummary);
        Assert.Equal((800L, (long?)200L, (long?)600L), (summary.Assets, summary.Liabilities, summary.NetAssets));
        Assert.True(index.HasHidden);
        Assert.Equal(Day, index.AccountList[0].AccountData[0].CreateTime);
    }

    [Fact]
    public async Task GetBanks_ReadsTheBanks()
    {
        await LogIn();
        service.Banks.Add(new Bank { Id = 7, Name = "招商银行" });

        Assert.Equal("招商银行", Assert.Single((await call.GetBanks()).Data).Name);
    }

    [Fact]
    public async Task QueryCategories_ReadsTheBooksCategoriesOfTheType()
    {
        await LogIn();
        var meals = new CategoryItem { CategoryId = "c1", Name = "餐饮" };
        meals.OutgoSubTypes.Add(new CategoryItem { CategoryId = "c11", Name = "午餐", ParentId = "c1" });
        service.Categories[(1, CategoryType.Outgo)] = [meals];
        service.Categories[(1, CategoryType.Income)] = [new CategoryItem { CategoryId = "c2", Name = "工资" }];

        var categories = (await call.QueryCategories("1", CategoryType.Outgo)).Data;

        Assert.Equal("午餐", Assert.Single(Assert.Single(categories).OutgoSubTypes).Name);
    }

    [Fact]
    public async Task QueryMembers_ReadsTheBooksMembers()
    {
        await LogIn();
        service.Members[1] = [new MemberItem { Uuid = "m1", Name = "我" }];

        Assert.Equal("我", Assert.Single((await call.QueryMembers("1")).Data).Name);
    }

    [Fact]
    public async Task QueryTargets_ReadsTheBooksTargets()
    {
        await LogIn();
        service.Targets[1] = [new TargetItem { Uuid = "t1", Name = "超市" }];

        Assert.Equal("超市", Assert.Single((await call.QueryTargets("1")).Data).Name);
    }

    [Fact]
    public async Task SaveProject_AddsRenamesAndDeletes_AsQueryProjectsShows()
    {
        await LogIn();
        service.Projects[1] = [new ProjectItem { Uuid = "p1", Name = "旅行" }];

        // A save without a Uuid adds a project, a save with p1 renames it, and Deleted = 1 removes
        // it. None of the three saves raises Failed.
        await call.SaveProject(new SaveProjectInput { BookId = "1", Name = "装修" });
        await call.SaveProject(new SaveProjectInput { BookId = "1", Name = "出差", Uuid = "p1" });
        Assert.Equal(["出差", "装修"], (await call.QueryProjects("1")).Data.Select(project => project.Name));

        await call.SaveProject(new SaveProjectInput { BookId = "1", Uuid = "p1", Deleted = 1 });
        Assert.Equal(["装修"], (await call.QueryProjects("1")).Data.Select(project => project.Name));
        Assert.Empty(failed);
    }

    [Fact]
    public async Task ListFlow_GroupsOnePageByDay_NewestFirst_WithTheTotals()
    {
        await LogIn();
        service.Flows.AddRange([
            Flow(1, RecordType.Income, 500000, Day),
            Flow(2, RecordType.Outgo, 255000, Day.AddDays(1)),
            Flow(3, RecordType.Outgo, 400000, Day.AddDays(1).AddHours(2)),
            Flow(4, RecordType.Outgo, 9990000, Day.AddDays(2))]);
        // AmountEnd 100 becomes 100 × 10000 = 1000000, so flow 4 (9990000) drops out. Income is
        // 500000 and outgo 255000 + 400000 = 655000, giving "65.50" and a balance of (500000 -
        // 655000) / 10000 = -15.50. Newest first, the order is 3, 2, 1. Page 1 of size 2 holds
        // flows 3 and 2, one day; page 2 holds flow 1 on Day. The totals always cover all three
        // flows, not just the page.
        var input = new ListFlowInput { BkId = 1, StartTime = Day, EndTime = Day.AddDays(3), AmountEnd = 100m, PageSize = 2 };

        var output = (await call.ListFlow(input)).Data;

        Assert.Equal((3L, 500000L, 655000L, "65.50", "-15.50"), (output.FlowCount, output.TotalIncome, output.TotalOutgo, output.TotalOutgoString, output.Balance));
        var day = Assert.Single(output.DailyItems);
        Assert.Equal((Day.AddDays(1).Date, 655000L), (day.Date, day.OutgoAmount));
        Assert.Equal([3L, 2L], day.FlowList.Select(flow => flow.Id));

        input.PageIndex = 2;
        Assert.Equal(Day.Date, Assert.Single((await call.ListFlow(input)).Data.DailyItems).Date);
    }

    [Fact]
    public async Task GetFlowDetail_ReadsTheFlow()
    {
        await LogIn();
        service.Flows.Add(Flow(5, RecordType.Outgo, 255000, Day));

        var detail = (await call.GetFlowDetail(1, 5)).Data;

        Assert.Equal(("biz5", RecordType.Outgo, 255000L, Day), (detail.BizId, detail.RecordType, detail.Amount, detail.BizTime));
    }

    [Fact]
    public async Task DeleteFlow_RemovesItFromListsAndDetail()
    {
        await LogIn();
        service.Flows.Add(Flow(5, RecordType.Outgo, 255000, Day));

        Assert.True((await call.DeleteFlow(5, "biz5")).IsCompletedSuccessfully);

        Assert.False((await call.GetFlowDetail(1, 5)).IsCompletedSuccessfully);
        // The window from Day to Day still includes a flow timed exactly at Day, so a count of 0
        // shows that flow 5 is really gone.
        Assert.Equal(0, (await call.ListFlow(new ListFlowInput { BkId = 1, StartTime = Day, EndTime = Day })).Data.FlowCount);
    }
}
