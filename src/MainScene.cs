/*
 * Builds the game's starting world in code, after FrameLoop.Clear has emptied the previous one.
 * Each manager and panel is a new GameObject, and the objects and components the scripts use are
 * then set on their fields. In the GameObject stub, a behaviour added to an object that is active
 * in the hierarchy wakes at once. So each such Awake runs before the fields after it are filled,
 * and Start runs only on the first FrameLoop.Run after Load returns. Panel and Row make UI objects
 * with a RectTransform, and Clip makes sounds that carry only a name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start. In Unity the scene would hold these objects; here Load builds them from an empty
/// world, named after the fields that hold them and shown or hidden as at the game's start, and
/// returns once their Awake has run.
/// </summary>
public static class MainScene
{
    public static void Load()
    {
        // This must come first: without it, the old scene's objects, a zero timeScale or a
        // leftover wheel value would carry into the new load.
        FrameLoop.Clear();

        SwitchCamera switchCamera = new GameObject("SwitchCamera").AddComponent<SwitchCamera>();
        // The camera gets a plain Transform; the wheel test reads its position.y as the zoom
        // height, and PrintScreen prints it as the camera height.
        switchCamera.frontCamera = new GameObject("frontCamera", typeof(ZoomWithWheel));
        switchCamera.backCamera = Panel("backCamera", null, false);
        new GameObject("GoalKeeperLevel", typeof(GoalKeeperLevel));
        new GameObject("Shoot", typeof(Shoot));
        new GameObject("DemoShoot", typeof(DemoShoot));
        new GameObject("ShootAI", typeof(ShootAI));

        InfoManager infoManager = new GameObject("InfoManager").AddComponent<InfoManager>();
        // InfoManager has already woken by this point, so textList is seen only by code that runs
        // later; the tests find its 16 teams filled after Play and one frame. The load gives null
        // when teams.txt is missing.
        infoManager.textList = Resources.Load("teams", typeof(TextAsset)) as TextAsset;

        GameObject managerObject = new GameObject("gameManager");
        gameManager manager = managerObject.AddComponent<gameManager>();
        // The log lines "gameManager plays ..." come from this source, the only one on this
        // object.
        managerObject.AddComponent<AudioSource>();

        manager.MainMenu = Panel("MainMenu", null, true);
        manager.PauseMenu = Panel("PauseMenu", null, false);
        manager.SelectTeamMenu = Panel("SelectTeamMenu", null, false);
        manager.Chart = Panel("Chart", null, false);
        // Fifteen bracket slots under the hidden Chart; the tests expect spaceCircle back in every
        // one after Return.
        manager.TeamGoupMatch = Array.ConvertAll(Row("TeamGoupMatch", 15, manager.Chart, true), o => o.AddComponent<Image>());
        foreach (Image slot in manager.TeamGoupMatch)
        {
            // Each slot gets its own Sprite object, or null when spaceCircle.png is absent.
            slot.sprite = Resources.Load("spaceCircle", typeof(Sprite)) as Sprite;
        }
        manager.winText = Panel("winText", manager.Chart, false);
        manager.buttonBack = Panel("buttonBack", manager.Chart, false);
        // Next is active itself but hidden with Chart, so showing Chart shows Next and not winText
        // or Back.
        manager.buttonNext = Panel("buttonNext", manager.Chart, true);
        manager.winner = Panel("winner", null, false);
        manager.loser = Panel("loser", null, false);

        // Row names its objects name[0] to name[count-1]; A's goal markers start shown, B's goal
        // and miss markers hidden.
        manager.ALifeGoal = Row("ALifeGoal", 3, null, true);
        manager.BLifeGoal = Row("BLifeGoal", 3, null, false);
        manager.BLifeMiss = Row("BLifeMiss", 3, null, false);
        manager.Team_0 = Panel("Team_0", null, true).AddComponent<Image>();
        manager.Team_1 = Panel("Team_1", null, true).AddComponent<Image>();
        manager.TeamName_0 = Panel("TeamName_0", null, true).AddComponent<Text>();
        manager.TeamName_1 = Panel("TeamName_1", null, true).AddComponent<Text>();
        manager._tips = Panel("_tips", null, true).AddComponent<Text>();
        // The tip starts disabled rather than hidden, so PrintScreen leaves its text out until it
        // is enabled.
        manager._tips.enabled = false;
        manager.RoundText = Panel("RoundText", null, true).AddComponent<Text>();
        // The round banner starts at scale zero and is grown when a round is shown.
        manager.RoundText.rectTransform.localScale = new Vector3(0f, 0f, 0f);

        manager.openMusic = Panel("openMusic", null, false).AddComponent<Button>();
        // Music and BGM start on, so the close switches are shown and the open switches hidden.
        manager.closeMusic = Panel("closeMusic", null, true).AddComponent<Button>();
        manager.openBGM = Panel("openBGM", null, false).AddComponent<Button>();
        manager.closeBGM = Panel("closeBGM", null, true).AddComponent<Button>();

        manager.whistle = Clip("whistle");
        manager.goal = Clip("goal");
        manager.miss = Clip("miss");
        manager.saved = Clip("saved");
        manager.loss = Clip("loss");
        manager.levelUp = Clip("levelUp");
        manager.gameOver = Clip("gameOver");
        manager.bgms = new AudioClip[] { Clip("BG_Menu"), Clip("BG_Menu1") };
        manager.bgmMusic = new GameObject("bgmMusic").AddComponent<AudioSource>();
        manager.bgmMusic.clip = manager.bgms[0];
        // This logs "bgmMusic plays BG_Menu" during Load; the source takes that name from its own
        // object.
        manager.bgmMusic.Play();

        // SelectTeamMenu starts hidden, so SelectTeam does not wake until the menu is shown; its
        // panels start hidden too.
        SelectTeam selectTeam = manager.SelectTeamMenu.AddComponent<SelectTeam>();
        selectTeam.selectTeamBg = Panel("selectTeamBg", manager.SelectTeamMenu, false);
        selectTeam.bigTeam = Array.ConvertAll(Row("bigTeam", 4, manager.SelectTeamMenu, false), o => o.AddComponent<Image>());
        selectTeam.choose = Array.ConvertAll(Row("choose", 4, manager.SelectTeamMenu, false), o => o.AddComponent<Image>());
        selectTeam.stopOnclick = Panel("stopOnclick", manager.SelectTeamMenu, false).AddComponent<Image>();
    }

    /// <summary>
    /// Graphic.rectTransform is null over a plain Transform, so every UI object asks for a
    /// RectTransform. Objects start active, so a hidden panel is switched off before anything is
    /// added to it.
    /// </summary>
    private static GameObject Panel(string name, GameObject parent, bool active)
    {
        GameObject panel = new GameObject(name, typeof(RectTransform));
        if (parent != null)
        {
            panel.transform.SetParent(parent.transform);
        }
        panel.SetActive(active);
        return panel;
    }

    private static GameObject[] Row(string name, int count, GameObject parent, bool active)
    {
        GameObject[] row = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            row[i] = Panel(name + "[" + i + "]", parent, active);
        }
        return row;
    }

    private static AudioClip Clip(string name)
    {
        // The clip's name is what AudioSource prints when it plays the clip.
        return new AudioClip { name = name };
    }
}
