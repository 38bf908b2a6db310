/*
 * Checks that the rules text follows the UI culture, falling back to English, and that unknown ids
 * give empty text.
 */
using System.Globalization;
using Xunit;

public class LocalizationTests : GameTest
{
    [Theory]
    [InlineData("de-DE", "Die Spieler werfen")]
    [InlineData("ja-JP", "Players take turns")]
    [InlineData("", "Players take turns")]
    public void TheMenuShowsTheRulesInTheUiLanguageOrEnglish(string culture, string rules)
    {
        CultureInfo.CurrentUICulture = CultureInfo.GetCultureInfo(culture);
        // Restarted because the base constructor already started the scene under en-US.
        Host.Start();
        Do("click rules");
        Assert.StartsWith(rules, TextOf("rulesText"));
    }

    [Fact]
    public void AnUnknownIdGivesAnEmptyText()
    {
        Assert.Equal("", LocalizationManager.i.GetText("NO_SUCH_ID"));
    }
}
