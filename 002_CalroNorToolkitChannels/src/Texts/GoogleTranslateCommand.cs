using System.Collections.Generic;

namespace CalroNor.Toolkit.Channels.Texts;

/// <summary>
/// Carries the two language codes and the text lines to translate.
/// </summary>
public class GoogleTranslateCommand : CommandBase<GoogleTranslateCommandResult>
{
    public string From { get; set; }

    public string To { get; set; }

    public List<string> Lines { get; set; }
}

public class GoogleTranslateCommandResult
{
    /// <summary>
    /// The translated lines, in the order of the command's Lines.
    /// </summary>
    public List<string> Lines { get; set; } = [];
}
