/*
 * Plays the game in xUnit tests through its public handlers and counters, then checks the scene's
 * objects, the shared statics and the captured console lines from sounds and the Android activity.
 * Frames advance only inside Wait, in 0.02-second steps, so coroutines, iTween scaling and
 * per-frame checks move only while a test waits. Parallel runs are off because FrameLoop, Time,
 * the share fields and the other statics are global, and each load replaces the world.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays from a new load of the scene, as the Android player would, clicking the
/// handlers that the buttons call and setting a kick's result through the public counters.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Debug.Log writes to Console and the constructor redirects Console here, so asserts can
    /// search the sound, activity and log lines.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from its own Load. dictInfo
    /// and the platform are set, and output captured, before Load, so the first startoly(0) and
    /// play lines are recorded.
    /// </summary>
    public GameTests()
    {
        // dictInfo is static and outlives Load; without clearing it, the previous test's teams
        // would stay in it.
        InfoManager.dictInfo.Clear();
        Application.platform = RuntimePlatform.Android;
        Console.SetOut(output);
        MainScene.Load();
        // One frame runs Start on the behaviours that are active.
        Wait(0.02f);
    }

    private static gameManager Game => gameManager.share;

    private static SelectTeam Picker => SelectTeam.share;

    /// <summary>
    /// Runs 0.02 s frames until the float sum reaches seconds: Wait(0.02f) is exactly one frame and
    /// Wait(1f) about fifty.
    /// </summary>
    private static void Wait(float seconds)
    {
        for (float passed = 0f; passed < seconds; passed += 0.02f)
        {
            FrameLoop.Run(0.02f);
        }
    }

    /// <summary>
    /// Groups 0 to 3 click Onclick_1 to Onclick_4, and slot picks the team within the group. The
    /// frame after Play lets the shown picker start, and 2.5 s is past the 1.6 s by which the test
    /// below sees the picker menu hidden.
    /// </summary>
    private static void Pick(int group, int slot)
    {
        Game.Onclick_Play();
        Wait(0.02f);
        typeof(SelectTeam).GetMethod("Onclick_" + (group + 1)).Invoke(Picker, null);
        typeof(SelectTeam).GetMethod("OnclickTeamSelect_" + slot).Invoke(Picker, null);
        Wait(2.5f);
    }

    /// <summary>
    /// Sets a goal on the counter, gives the manager one frame to act on it, then calls Reset for
    /// the next match; the win test below shows what one call changes.
    /// </summary>
    private static void Win()
    {
        Game.A_ballGoalCount = 1;
        Wait(0.02f);
        Game.Reset();
    }

    /// <summary>
    /// Takes the number after "team_": "team_12" gives the city of dictInfo[12].
    /// </summary>
    private static string CityOf(string flag) => InfoManager.dictInfo[int.Parse(flag.Substring(5))].name;

    [Fact]
    public void TeamListGivesEachFlagItsCity()
    {
        Game.Onclick_Play();
        Wait(0.02f);

        Assert.Equal(16, InfoManager.dictInfo.Count);
        Assert.Equal("team_15", InfoManager.dictInfo[15].flagName);
        Assert.Equal("Lisbon", InfoManager.GetCityNameForSprite(Resources.Load("team_5", typeof(Sprite)) as Sprite));
        // A sprite that names no team falls back to team 0's city.
        Assert.Equal(InfoManager.dictInfo[0].name, InfoManager.GetCityNameForSprite(Resources.Load("choose", typeof(Sprite)) as Sprite));

        InfoManager.dictInfo.Clear();
        InfoManager list = new GameObject("list").AddComponent<InfoManager>();
        // The blank line between entries is skipped; each line holds a number, a city and a flag
        // name.
        list.textList = new TextAsset("0,Madrid,team_0\n\n1,Rome,team_1\n");
        list.InitDict();
        Assert.Equal("Rome", InfoManager.dictInfo[1].name);
    }

    [Fact]
    public void MainMenuOpensThePickerAndCallsTheActivity()
    {
        // Play has to undo a pause: the 0 set here reads 1 after it.
        Time.timeScale = 0f;
        Game.Onclick_Play();
        Game.Onclick_Exit();
        Game.Onclick_More();

        Assert.False(Game.MainMenu.activeSelf);
        Assert.True(Game.SelectTeamMenu.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("currentActivity.exitoly(2)", output.ToString());
        Assert.Contains("currentActivity.moreoly(3)", output.ToString());
    }

    [Fact]
    public void ActivityIsCalledOnAndroidOnly()
    {
        // The constructor wrote this while the platform was Android.
        Assert.Contains("currentActivity.startoly(0)", output.ToString());

        Application.platform = RuntimePlatform.LinuxPlayer;
        gameManager.OverToJava();
        gameManager.ExitToJava();
        gameManager.MoreToJava();
        gameManager.PauseToJava();

        // Only the start line is present, because off Android the four calls write nothing.
        Assert.Single(output.ToString().Split('\n'), line => line.StartsWith("currentActivity"));
    }

    [Fact]
    public void PickingATeamShowsBothFlagsThenStartsRoundOne()
    {
        Game.Onclick_Play();
        Wait(0.02f);
        // Onclick_2 opens the second group, teams 4 to 7. Slot 1 of it is team_5, and the first
        // other team, team_4, becomes the opponent.
        Picker.Onclick_2();

        Assert.True(Picker.selectTeamBg.activeInHierarchy);
        Assert.Equal(new[] { "team_4", "team_5", "team_6", "team_7" }, Picker.bigTeam.Select(image => image.sprite.name));

        Picker.OnclickTeamSelect_1();

        Assert.True(Picker.choose[1].gameObject.activeInHierarchy);
        Assert.True(Picker.stopOnclick.gameObject.activeInHierarchy);
        Assert.Equal((5, 4), (Picker.numTeam, Picker.enemyTeam));
        Assert.Equal(("team_5", "Lisbon", "team_4", "Berlin"), (Game.Team_0.sprite.name, Game.TeamName_0.text, Game.Team_1.sprite.name, Game.TeamName_1.text));

        // By 1.1 s after the pick the first round has begun, with the match music and goalkeeper
        // level 2.
        Wait(1.1f);

        Assert.Equal("Round 1", Game.RoundText.text);
        Assert.Equal(("BG_Menu1", true), (Game.bgmMusic.clip.name, Game.bgmMusic.isPlaying));
        Assert.Equal((2, 2), (Game.randomNum, GoalKeeperLevel.share.level));
        Assert.True(Game.SelectTeamMenu.activeSelf);

        // The picker menu closes between 1.1 and 1.6 s.
        Wait(0.5f);

        Assert.False(Game.SelectTeamMenu.activeSelf);
    }

    [Fact]
    public void RoundBannerGrowsThenLetsThePlayerShoot()
    {
        Game.ShowRoundImage(4);

        Assert.Equal("Quarter-Final", Game.RoundText.text);
        Assert.Equal(0f, Game.RoundText.rectTransform.localScale.x);
        Assert.False(Shoot.share._isShooting);

        // After 1 s the banner is partly grown and shooting is still closed. By 1.6 s it is full,
        // the whistle has played and shooting is open; by 2.3 s it has shrunk back to zero.
        Wait(1f);
        Assert.InRange(Game.RoundText.rectTransform.localScale.x, 0.1f, 0.9f);
        Assert.False(Shoot.share._isShooting);

        Wait(0.6f);
        Assert.Equal((1f, 1f), (Game.RoundText.rectTransform.localScale.x, Game.RoundText.rectTransform.localScale.y));
        Assert.True(Shoot.share._isShooting);
        Assert.Contains("gameManager plays whistle", output.ToString());

        Wait(0.7f);
        Assert.Equal(0f, Game.RoundText.rectTransform.localScale.x);

        string[] labels = { "Round 1", "Round 2", "Round 3", "Quarter-Final", "Semi-Final", "Final-Match" };
        // Rounds 1 to 6 map to the labels in this order.
        for (int round = 1; round <= 6; round++)
        {
            Game.ShowRoundImage(round);
            Assert.Equal(labels[round - 1], Game.RoundText.text);
        }
    }

    [Fact]
    public void ScoringShowsEachBallAndTheTip()
    {
        // The index picks the marker. A's miss at 1 hides that goal marker, while marker 2 is
        // untouched and stays shown from the load. B's goal shows BLifeGoal[0] and its miss shows
        // BLifeMiss[2].
        Game.ShowLife(true, 0, true);
        Game.ShowLife(true, 1, false);
        Game.ShowLife(false, 0, true);
        Game.ShowLife(false, 2, false);
        Game.ShowImage(0);

        Assert.Equal(new[] { true, false, true }, Game.ALifeGoal.Select(life => life.activeSelf));
        Assert.Equal(new[] { true, false, false }, Game.BLifeGoal.Select(life => life.activeSelf));
        Assert.Equal(new[] { false, false, true }, Game.BLifeMiss.Select(life => life.activeSelf));
        // The goal tip is orange: 255, 142, 0 scaled to the 0 to 1 range.
        Assert.Equal(("Goal!!!", new Color(1f, 142f / 255f, 0f), true), (Game._tips.text, Game._tips.color, Game._tips.enabled));

        // The tip stays through 1.4 s and is gone by 1.6 s.
        Wait(1.4f);
        Assert.True(Game._tips.enabled);
        Wait(0.2f);
        Assert.False(Game._tips.enabled);
    }

    /// <summary>
    /// With 2 balls, one goal wins for A and no goal decides nothing; with 3 balls and no goal, B
    /// wins.
    /// </summary>
    [Theory]
    [InlineData(2, 1, true, false)]
    [InlineData(2, 0, false, false)]
    [InlineData(3, 0, false, true)]
    [InlineData(3, 1, true, false)]
    public void MatchIsWonByAGoalAndLostAfterThreeMisses(int ballCount, int goals, bool aWins, bool bWins)
    {
        Game.ballCount = ballCount;
        Game.A_ballGoalCount = goals;
        Wait(0.02f);

        Assert.Equal((aWins, bWins), (Game.A_win, Game.B_win));
    }

    [Fact]
    public void ShowImageCodesSetTheTip()
    {
        // Codes 1 and 3 give the green Miss tip, and codes 0 and 2 the Goal tip.
        Game.ShowImage(1);
        Assert.Equal(("Miss", Color.green), (Game._tips.text, Game._tips.color));
        Game.ShowImage(0);
        Game.ShowImage(2);
        Assert.Equal(("Goal!!!", true), (Game._tips.text, Game._tips.enabled));
        Game.ShowImage(3);
        Assert.Equal(("Miss", Color.green), (Game._tips.text, Game._tips.color));
    }

    [Fact]
    public void TipAndBannerStandStillWhilePaused()
    {
        Game.ShowImage(0);
        Game.ShowRoundImage(1);
        Game.Onclick_Pause();
        // With timeScale 0, deltaTime is 0, so in 3 s neither the tip's timer nor the banner's
        // iTween moves. After Continue, 1.6 s ends both, as in the unpaused tests.
        Wait(3f);

        Assert.True(Game._tips.enabled);
        Assert.Equal(0f, Game.RoundText.rectTransform.localScale.x);
        Assert.DoesNotContain("plays whistle", output.ToString());

        Game.Onclick_Continue();
        Wait(1.6f);

        Assert.False(Game._tips.enabled);
        Assert.Equal(1f, Game.RoundText.rectTransform.localScale.x);
    }

    [Fact]
    public void WinningAMatchTakesTheNextTeamAndResetsTheMatch()
    {
        // The player takes group 1, slot 3, which is team_7, so the first opponent is team_4 and
        // the next is team_5. The lines that follow change state that the win then puts back.
        Pick(1, 3);
        SwitchCamera.share.onValueChange_FrontCamera(false);
        Game.ShowLife(true, 0, false);
        Shoot.share._distanceMaxX = 5f;
        DemoShoot.share.IsWallKick = false;
        Game.ballCount = 2;
        Game.B_ballCount = 2;

        Win();

        Assert.Contains("gameManager plays levelUp", output.ToString());
        Assert.Contains("currentActivity.overoly(1)", output.ToString());
        Assert.Equal(1, Game.winGameCount);
        Assert.Equal(("team_5", "Lisbon"), (Game.Team_1.sprite.name, Game.TeamName_1.text));
        Assert.Equal(3, GoalKeeperLevel.share.level);
        Assert.Equal((false, 0, 0, 0), (Game.A_win, Game.ballCount, Game.A_ballGoalCount, Game.B_ballCount));
        Assert.Equal((true, false), (SwitchCamera.share.frontCamera.activeSelf, SwitchCamera.share.backCamera.activeSelf));
        // The ball was placed while the X range was narrowed to 5, so x stays within -18 to 5 even
        // though the range reads 18 again afterwards.
        Assert.InRange(DemoShoot.share.transform.position.x, -18f, 5f);
        Assert.InRange(DemoShoot.share.transform.position.z, 20f, 30f);
        Assert.Equal((-18f, 18f, 20f, 30f), (Shoot.share._distanceMinX, Shoot.share._distanceMaxX, Shoot.share._distanceMinZ, Shoot.share._distanceMaxZ));
        Assert.True(DemoShoot.share.IsWallKick);
        Assert.True(Game.ALifeGoal[0].activeSelf);
    }

    [Theory]
    [InlineData(0, 1, 2, 3)]
    [InlineData(1, 0, 2, 3)]
    [InlineData(2, 0, 1, 3)]
    public void OpponentsStepOverThePlayersOwnTeam(int slot, int first, int second, int third)
    {
        // Opponents are the group's other three teams in order, skipping the picked one: slot 1
        // meets 0, then 2, then 3.
        Pick(0, slot);
        Assert.Equal("team_" + first, Game.Team_1.sprite.name);
        Win();
        Assert.Equal("team_" + second, Game.Team_1.sprite.name);
        Win();
        Assert.Equal("team_" + third, Game.Team_1.sprite.name);
    }

    [Fact]
    public void LossStartsTheTournamentCountAgain()
    {
        Pick(3, 2);
        // After one win, 3 balls with no goal lose. The loss also sends overoly(1), so that line
        // appears twice, and the win count is back to 0.
        Win();
        Game.ballCount = 3;
        Wait(0.02f);
        Game.Reset();

        Assert.Equal(0, Game.winGameCount);
        Assert.Equal(2, output.ToString().Split('\n').Count(line => line == "currentActivity.overoly(1)"));
    }

    [Theory]
    [InlineData(0, 1, 3, 9, 8, 12, 13)]
    [InlineData(1, 3, 1, 9, 8, 12, 13)]
    [InlineData(2, 5, 7, 11, 10, 13, 12)]
    [InlineData(3, 7, 5, 11, 10, 13, 12)]
    public void BracketPutsThePlayerBesideItsOpponent(int group, int player0, int opponent0, int player1, int opponent1, int player2, int opponent2)
    {
        // Slot 0 of group g is team 4g.
        Pick(group, 0);
        int[] draws = { Game.number_0, Game.number_01, Game.number_1, Game.number_11, Game.number_2, Game.number_21, Game.number_3, Game.number_31 };
        // Draw k is team 2k or 2k+1: eight draws for eight pairs.
        Assert.Equal(Enumerable.Range(0, 8), draws.Select(team => team / 2));
        // The draw of the player's own pair falls on the player, so the group's other slot takes the other pair's draw.
        typeof(gameManager).GetField("number_" + group).SetValue(Game, Picker.numTeam);
        // Counting from the pick, the first three wins finish the group and raise the level to 3,
        // 5 and then 8, and the chart appears on the third.
        Win();
        Win();

        // For group 0, the player's flag goes to slot 1 beside slot 3, then to slot 9 beside 8,
        // then to 12 beside 13. Team_1 and its city always match the opponent's slot.
        int[] players = { player0, player1, player2 };
        int[] opponents = { opponent0, opponent1, opponent2 };
        int[] levels = { 8, 11, 14 };
        for (int round = 0; round < 3; round++)
        {
            Win();
            Assert.True(Game.Chart.activeSelf);
            Assert.Equal(levels[round], GoalKeeperLevel.share.level);
            Assert.Equal("team_" + Picker.numTeam, Game.TeamGoupMatch[players[round]].sprite.name);
            Assert.Equal(Game.TeamGoupMatch[opponents[round]].sprite.name, Game.Team_1.sprite.name);
            Assert.Equal(CityOf(Game.Team_1.sprite.name), Game.TeamName_1.text);
        }
        // The slot just before the player's first slot holds the group's other draw, number_01 for
        // group 0.
        Assert.Equal("team_" + draws[group * 2 + 1], Game.TeamGoupMatch[player0 - 1].sprite.name);
    }

    [Fact]
    public void NextRoundsLeadToTheTitleAndBackToTheMenu()
    {
        Pick(2, 0);
        Win();
        // Next hides the winner panel and shows the next round's banner.
        Game.winner.SetActive(true);
        Game.Onclick_Next();

        Assert.False(Game.winner.activeSelf);
        Assert.Equal("Round 2", Game.RoundText.text);

        Win();
        Win();
        // After the group's third win the chart is up; Next leaves the banner at Round 2, and
        // hiding the chart then shows Quarter-Final.
        Game.Onclick_Next();
        Assert.Equal("Round 2", Game.RoundText.text);
        Game.Onclick_ChartHide();
        Assert.False(Game.Chart.activeSelf);
        Assert.Equal("Quarter-Final", Game.RoundText.text);

        Win();
        Win();
        Win();

        // Three more wins take the title: the player's team_8 fills slot 14, the chart shows the
        // win text and Back instead of Next, and the level is 14.
        Assert.Equal("team_8", Game.TeamGoupMatch[14].sprite.name);
        Assert.Equal((true, true, true, false), (Game.Chart.activeSelf, Game.winText.activeSelf, Game.buttonBack.activeSelf, Game.buttonNext.activeSelf));
        Assert.Equal(14, GoalKeeperLevel.share.level);

        Game.Onclick_Back();

        Assert.Equal((false, false, false, true, true), (Game.Chart.activeSelf, Game.winText.activeSelf, Game.buttonBack.activeSelf, Game.buttonNext.activeSelf, Game.MainMenu.activeSelf));
        Assert.Equal(0, Game.winGameCount);
        Assert.Equal(("BG_Menu", true), (Game.bgmMusic.clip.name, Game.bgmMusic.isPlaying));
    }

    [Fact]
    public void PauseStopsTheGameAndReturnGoesBackToTheMenu()
    {
        Pick(1, 1);
        // Pause sends pauseoly(4) and stops both time and the BGM; Continue restores them with the
        // match music.
        Game.Onclick_Pause();

        Assert.Contains("currentActivity.pauseoly(4)", output.ToString());
        Assert.Equal((0f, true, false), (Time.timeScale, Game.PauseMenu.activeSelf, Game.bgmMusic.isPlaying));

        Game.Onclick_Continue();

        Assert.Equal((1f, false), (Time.timeScale, Game.PauseMenu.activeSelf));
        Assert.Equal(("BG_Menu1", true), (Game.bgmMusic.clip.name, Game.bgmMusic.isPlaying));

        Game.Onclick_Pause();
        Game.loser.SetActive(true);
        // Return refills a cleared slot as well.
        Game.TeamGoupMatch[0].sprite = null;
        Game.Onclick_Return();

        Assert.Equal((false, false, true), (Game.PauseMenu.activeSelf, Game.loser.activeSelf, Game.MainMenu.activeSelf));
        Assert.False(Picker.selectTeamBg.activeSelf);
        Assert.All(Picker.bigTeam.Concat(Picker.choose), image => Assert.False(image.gameObject.activeSelf));
        Assert.All(Game.TeamGoupMatch, slot => Assert.Equal("spaceCircle", slot.sprite.name));
        Assert.Equal(("BG_Menu", true), (Game.bgmMusic.clip.name, Game.bgmMusic.isPlaying));
    }

    [Fact]
    public void SoundSwitchesGateLevelUpAndKeepTheMusicStopped()
    {
        Pick(0, 3);
        // With music closed, a win plays no levelUp.
        Game.MusicClose();
        Assert.Equal((false, false, true), (Game.isMusicPlaying, Game.closeMusic.gameObject.activeSelf, Game.openMusic.gameObject.activeSelf));
        Win();
        Assert.DoesNotContain("plays levelUp", output.ToString());
        Game.MusicOpen();
        Assert.Equal((true, true, false), (Game.isMusicPlaying, Game.closeMusic.gameObject.activeSelf, Game.openMusic.gameObject.activeSelf));

        Game.BGMClose();
        Assert.Equal((false, false, true), (Game.bgmMusic.isPlaying, Game.closeBGM.gameObject.activeSelf, Game.openBGM.gameObject.activeSelf));
        // While BGM is closed, Continue and a frame do not restart it.
        Game.Onclick_Continue();
        Wait(0.02f);
        Assert.False(Game.bgmMusic.isPlaying);

        Game.BGMOpen();
        Wait(0.02f);
        Assert.Equal((true, true, false), (Game.bgmMusic.isPlaying, Game.closeBGM.gameObject.activeSelf, Game.openBGM.gameObject.activeSelf));
    }

    [Fact]
    public void WheelZoomsTheCameraWithinItsRange()
    {
        Transform camera = SwitchCamera.share.frontCamera.transform;
        // HGA_Main is static and Load does not reset it, so the start height is checked against
        // its current Zoom rather than 10.
        Assert.Equal(HGA_Main.Zoom, camera.position.y);

        // A negative wheel raises the camera and a positive one lowers it. The height is clamped
        // to zoomMax and ZoomMin, a wheel of 5 from 14 ends at 13, and the new height is written
        // back to HGA_Main.Zoom.
        Input.SetAxis("Mouse ScrollWheel", -50f);
        Wait(0.02f);
        Assert.Equal(HGA_Main.zoomMax, camera.position.y);
        Input.SetAxis("Mouse ScrollWheel", 5f);
        Wait(0.02f);
        Assert.Equal(HGA_Main.zoomMax - 1f, camera.position.y, 3);
        Assert.Equal(HGA_Main.Zoom, camera.position.y);
        Input.SetAxis("Mouse ScrollWheel", 50f);
        Wait(0.02f);
        Assert.Equal(HGA_Main.ZoomMin, camera.position.y);
    }
}
