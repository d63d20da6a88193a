using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
    [Fact]
    public void J22_Level8_picks_time_trial_on_track_two()
    {
        Load("PlayScreen");
        LevelSetting menu = Script<LevelSetting>();
        menu.Level8();
        Assert.Equal(8, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(2, PlayerPrefs.GetInt("TrackNumber"));
        Assert.True(Active("instr"));
        Assert.Equal("01:30", menu.lapknocktime.text);
        Assert.Equal("6", menu.racernum.text);
        Assert.Equal("timetrial", menu.mode.sprite.name);
        Assert.Equal("map2", menu.maps.sprite.name);
        Assert.StartsWith("In Time Trail mode", menu.Descr.text);
    }
}
