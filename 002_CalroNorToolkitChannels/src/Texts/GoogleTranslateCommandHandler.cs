using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

using Newtonsoft.Json.Linq;

namespace CalroNor.Toolkit.Channels.Texts;

/// <summary>
/// Translates each line through Google's public translate endpoint, one request a line.
/// </summary>
public class GoogleTranslateCommandHandler : ICommandHandler<GoogleTranslateCommand, GoogleTranslateCommandResult>
{
    public const string BaseUrl = "https://translate.googleapis.com/translate_a/single";

    private HttpClient HttpClient { get; }

    public GoogleTranslateCommandHandler(HttpClient http)
    {
        HttpClient = http ?? throw new ArgumentNullException(nameof(http));
    }

    /// <summary>
    /// The answer is a nested array whose first element lists the translated segments, each
    /// segment starting with its translated text.
    /// </summary>
    public async Task<GoogleTranslateCommandResult> Handle(GoogleTranslateCommand command)
    {
        var result = new GoogleTranslateCommandResult();

        foreach (var line in command.Lines)
        {
            var url = $"{BaseUrl}?client=gtx&dt=t&sl={Uri.EscapeDataString(command.From)}&tl={Uri.EscapeDataString(command.To)}&q={Uri.EscapeDataString(line)}";

            var answer = JArray.Parse(await HttpClient.GetStringAsync(url));

            result.Lines.Add(string.Concat(answer[0].Select(segment => (string)segment[0])));
        }

        return result;
    }
}
