using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimerTests
{
    [Fact]
    public void CountsDownWithScaledTimeThenShowsGameOver()
    {
        Scene.New();
        Text text = Scene.Add<Text>("Timer");
        text.gameObject.AddComponent<Timer_UI>().timeLeft = 1f;
        Engine.PlayFrame(0.5f);
        Assert.Equal("time Left:0.5", text.text);
        Time.timeScale = 0f;
        Engine.PlayFrame(0.5f);
        Assert.Equal("time Left:0.5", text.text);
        Time.timeScale = 1f;
        Engine.PlayFrame(0.75f);
        Assert.Equal("Game Over", text.text);
    }
}
