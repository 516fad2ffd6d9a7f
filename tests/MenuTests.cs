using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Host;

public class MenuTests
{
    public MenuTests() => Fresh();

    [Fact]
    public void LanguageChoiceReloadsTheMenuInRussianAndAFirstLaunchIsEnglish()
    {
        menuscr menu = Menu();
        Assert.Equal("eng", PlayerPrefs.GetString("lang"));
        Assert.Equal("New run", Find<TranslationScr>().thstxt.text);
        Assert.Equal("It all began in the village.", Find<PlotMessage>().thstxt.text);

        menu.SetRus();
        Frames(2);
        Assert.Equal("rus", PlayerPrefs.GetString("lang"));
        Assert.NotSame(menu, Find<menuscr>());
        Assert.Equal("Новый забег", Find<TranslationScr>().thstxt.text);
        Assert.Equal("Всё началось в деревне.", Find<PlotMessage>().thstxt.text);
        CityName city = Find<CityName>();
        Assert.Equal("Деревня", city.maptext.text);
        city.AssignName();
        Assert.Equal("Деревня", city.gametext.text);

        Find<menuscr>().SetEng();
        Frames(2);
        Assert.Equal("Village", Find<CityName>().maptext.text);
    }
}
