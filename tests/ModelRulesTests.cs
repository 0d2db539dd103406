/*
 * Checks how model types read and write JSON and build request payloads, with no HTTP involved.
 */
using CalroNor.Toolkit.Channels.Cross;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WaCai;
using WaCai.Books;
using WaCai.Flows;

namespace Tests;

public class ModelRulesTests
{
    [Fact]
    public void BookItem_ReadsUnixMillisecondsAsLocalTime_AndToTimestampGivesThemBack()
    {
        var book = JsonConvert.DeserializeObject<BookItem>("""{"id":1,"createdTime":1764547200123}""");

        // Unix milliseconds are read as local time with Kind Local. Both ToTimestamp and
        // serialization give back the same value, trailing 123 milliseconds included.
        Assert.Equal(DateTimeOffset.FromUnixTimeMilliseconds(1764547200123).LocalDateTime, book.CreatedTime);
        Assert.Equal(DateTimeKind.Local, book.CreatedTime.Kind);
        Assert.Equal(1764547200123, WaCaiUtils.ToTimestamp(book.CreatedTime));
        Assert.Equal(1764547200123, JObject.Parse(JsonConvert.SerializeObject(book)).Value<long>("createdTime"));
    }

    [Fact]
    public void AddFact_CreatesTheDictionaryAndList_AndIgnoresAValueAlreadyThere()
    {
        var command = new WipoSearchCommand();

        command.AddFact("office", "US");
        command.AddFact("office", "US");
        command.AddFact("office", "EM");
        command.AddFact("status", "Registered");

        // The repeated US is kept once. Order() is used because the list's own order is not what
        // this test checks.
        Assert.Equal(["EM", "US"], command.Facts["office"].Order());
        Assert.Equal(["Registered"], command.Facts["status"]);
    }

    [Fact]
    public void ListFlowInput_LeavesOutTheFiltersThatAreNotSet()
    {
        var input = new ListFlowInput { BkId = 1, StartTime = DateTime.Today, EndTime = DateTime.Now, Comment = "  ", AmountStart = 5m };
        input.RecordTypes.Add(RecordType.Outgo);

        var payload = (IDictionary<string, object>)input.ToPayload();

        // The keys are compared in this exact sequence. The blank Comment and every unset filter
        // are absent, while pageIndex, pageSize, queryFlowCount and queryTagName are sent although
        // the test sets none of them.
        Assert.Equal(["amountStart", "bkId", "endTime", "pageIndex", "pageSize", "queryFlowCount", "queryTagName", "recTypeList", "startTime"], payload.Keys);
        Assert.Equal(1, payload["pageIndex"]);
    }
}
