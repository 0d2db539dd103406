/*
 * Tests the brand search and detail handler and the translate handler, each over an HttpClient
 * whose handler holds only the records or words the test gives it. The constructor loads three
 * records whose names all contain "Blue Lake": US1 and US3 in office US, EM2 in EM.
 */
using CalroNor.Toolkit.Channels.Cross;
using CalroNor.Toolkit.Channels.Texts;
using Newtonsoft.Json.Linq;
using Stubs;

namespace Tests;

public class ChannelsTests
{
    private readonly BrandDatabaseStandIn brands = new();

    private readonly WipoCommandHandler handler;

    public ChannelsTests()
    {
        handler = new WipoCommandHandler(new HttpClient(brands));
        brands.Records.AddRange(new[]
        {
            """{"st13":"US1","brandName":["Blue Lake"],"office":"US","status":"Registered","niceClass":[9,42],"applicationDate":"2021-03-04","goodsAndServices":{"42":["design"],"9":["software"]}}""",
            """{"st13":"EM2","brandName":["Blue Lake Café"],"office":"EM","status":"Registered","niceClass":[43]}""",
            """{"st13":"US3","brandName":["Blue Lake Tea"],"office":"US","status":"Expired","niceClass":[30]}""",
        }.Select(JObject.Parse));
    }

    [Fact]
    public async Task Search_AFacetFilterNarrowsTheItemsAndTheCounts()
    {
        // The office US fact leaves US1 and US3. The facet counts are taken over the filtered
        // items only, so office shows just US 2 and status splits into 1 and 1.
        var command = new WipoSearchCommand { Keyword = "blue lake", Type = WipoSearchKeywordType.Exact, HasFacets = true, Page = 1, PageSize = 10 };
        command.AddFact("office", "US");

        var result = await handler.Handle(command);

        Assert.Equal(2, result.Total);
        Assert.Equal(["US1", "US3"], result.Items.Select(item => item.St13));
        Assert.Equal([9, 42], result.Items[0].NiceClass);
        Assert.Equal(new SortedDictionary<string, int> { ["Expired"] = 1, ["Registered"] = 1 }, result.Facets.Single(facet => facet.Name == "status").Counts);
        Assert.Equal(new SortedDictionary<string, int> { ["US"] = 2 }, result.Facets.Single(facet => facet.Name == "office").Counts);
    }

    [Fact]
    public async Task Search_GivesOnePage_AndNoFacetsUnlessAsked()
    {
        // HasFacets is not set, so Facets comes back empty. Page 2 of size 2 over 3 matches skips
        // two records and leaves only US3, while Total still counts all 3.
        var command = new WipoSearchCommand { Keyword = "blue lake", Type = WipoSearchKeywordType.Exact, Page = 2, PageSize = 2 };

        var result = await handler.Handle(command);

        Assert.Equal(3, result.Total);
        Assert.Equal("US3", Assert.Single(result.Items).St13);
        Assert.Empty(result.Facets);
    }

    [Fact]
    public async Task GetDetail_ReadsTheRecordWithGoodsAndServicesByClass_AndTotalZeroWithoutOne()
    {
        var detail = await handler.Handle(new WipoGetDetailCommand { St13 = "US1" });
        var missing = await handler.Handle(new WipoGetDetailCommand { St13 = "XX9" });

        // GoodsAndServices is keyed by the class as a number, in order 9, 42. A St13 with no
        // record gives Total 0 and a null St13 rather than a failure.
        Assert.Equal((1, new DateTime(2021, 3, 4)), (detail.Total, detail.ApplicationDate));
        Assert.Equal([9, 42], detail.GoodsAndServices.Keys);
        Assert.Equal(["software"], detail.GoodsAndServices[9]);
        Assert.Equal((0, null), (missing.Total, missing.St13));
    }

    [Fact]
    public async Task Translate_GivesTheLinesInOrder()
    {
        var words = new TranslateStandIn();
        words.AddWord("en", "zh-CN", "good", "好");
        words.AddWord("en", "zh-CN", "tea", "茶");
        var translate = new GoogleTranslateCommandHandler(new HttpClient(words));

        var result = await translate.Handle(new GoogleTranslateCommand { From = "en", To = "zh-CN", Lines = ["good tea", "green tea"] });

        // Lines keep their order, and "green", which has no entry, is returned as it was.
        Assert.Equal(["好 茶", "green 茶"], result.Lines);
    }
}
