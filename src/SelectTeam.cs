/*
 * Drives a team picker. One of four buttons opens a group of four flags, a second button picks a
 * team in that group, and the choice is written to gameManager before play starts. Start fills
 * teamName with the sprite paths team_0 to team_15, with group g holding indices 4g to 4g+3. A
 * group click must come first, since the team click reads numTeamGroup. After a team click, a
 * coroutine starts the round one second later and Update hides this object after 1.5 seconds,
 * while Reset returns the screen to its first state.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SelectTeam : MonoBehaviour
{
    public static SelectTeam share;

    [HideInInspector]
    public string[] teamName = new string[16];

    [HideInInspector]
    public int[] teamID = new int[16];

    public Image[] bigTeam;

    public Image[] smallTeam;

    public Image[] choose;

    public Image stopOnclick;

    private bool isStart;

    private float timer;

    [HideInInspector]
    public int numTeam;

    [HideInInspector]
    public int numTeamGroup;

    [HideInInspector]
    public int enemyTeam;

    public GameObject selectTeamBg;

    private void Start()
    {
        // Set before any click so that InfoManager.GetCityNameForSprite can read teamName through
        // it.
        share = this;
        for (int i = 0; i < teamID.Length; i++)
        {
            teamID[i] = i;
            // Each name is both a Resources path and the loaded sprite's name, which
            // GetCityNameForSprite matches back to index i, so team i's city comes from the text
            // entry with id i.
            teamName[i] = "team_" + i;
        }
        DemoShoot.share.IsWallKick = true;
    }

    private void Update()
    {
        if (isStart)
        {
            timer += Time.deltaTime;
            // Hiding the object stops any coroutines it runs, so the 1.5 s here must stay longer
            // than the 1 s wait in WaitSecondToPlay or the round never starts.
            if (timer >= 1.5f)
            {
                timer = 0f;
                isStart = false;
                gameObject.SetActive(false);
            }
        }
    }

    public void Onclick_1()
    {
        ShowSelectTeamBg();
        bigTeam[0].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[1], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[2], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[3], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 4; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        // Remembered for the team buttons, which turn slot 0 to 3 into team index numTeamGroup * 4
        // + slot.
        numTeamGroup = 0;
    }

    public void Onclick_2()
    {
        ShowSelectTeamBg();
        bigTeam[0].sprite = Resources.Load(teamName[4], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[5], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[6], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[7], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 4; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 1;
    }

    public void Onclick_3()
    {
        ShowSelectTeamBg();
        bigTeam[0].sprite = Resources.Load(teamName[8], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[9], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[10], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[11], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 4; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 2;
    }

    public void Onclick_4()
    {
        ShowSelectTeamBg();
        bigTeam[0].sprite = Resources.Load(teamName[12], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[13], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[14], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[15], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 4; i++)
        {
            bigTeam[i].gameObject.SetActive(true);
        }
        numTeamGroup = 3;
    }

    public void OnclickTeamSelect_0()
    {
        choose[0].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[0].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        numTeam = numTeamGroup * 4 + 0;
        // The opponent is the group's first team, or the second when the player picked the first:
        // group 2 with slot 0 gives player 8 and enemy 9.
        enemyTeam = numTeamGroup * 4 + 0;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }
        SetFlagAndCityName(numTeam, enemyTeam);
    }

    public void OnclickTeamSelect_1()
    {
        choose[1].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[1].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        numTeam = numTeamGroup * 4 + 1;
        // With group 2 and slot 1, the player is 9 and the enemy 8; the check only bumps the enemy
        // for slot 0.
        enemyTeam = numTeamGroup * 4 + 0;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }
        SetFlagAndCityName(numTeam, enemyTeam);
    }

    public void OnclickTeamSelect_2()
    {
        choose[2].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[2].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        numTeam = numTeamGroup * 4 + 2;
        enemyTeam = numTeamGroup * 4 + 0;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }
        SetFlagAndCityName(numTeam, enemyTeam);
    }

    public void OnclickTeamSelect_3()
    {
        choose[3].sprite = Resources.Load("choose", typeof(Sprite)) as Sprite;
        choose[3].gameObject.SetActive(true);
        stopOnclick.gameObject.SetActive(true);
        isStart = true;
        numTeam = numTeamGroup * 4 + 3;
        enemyTeam = numTeamGroup * 4 + 0;
        if (enemyTeam == numTeam)
        {
            enemyTeam++;
        }
        SetFlagAndCityName(numTeam, enemyTeam);
    }

    private void HideSelectTeamBg()
    {
        selectTeamBg.SetActive(false);
    }

    private void ShowSelectTeamBg()
    {
        selectTeamBg.SetActive(true);
    }

    private IEnumerator WaitSecondToPlay()
    {
        yield return new WaitForSeconds(1f);
        // Runs one second after SetFlagAndCityName; level[0] is both stored as randomNum and
        // passed to GoalKeeperLevel.setLevel.
        gameManager.share.ShowRoundImage(1);
        gameManager.share.bgmMusic.clip = gameManager.share.bgms[1];
        gameManager.share.bgmMusic.Play();
        gameManager.share.randomNum = gameManager.share.level[0];
        print(gameManager.share.level[0]);
        GoalKeeperLevel.share.setLevel(gameManager.share.randomNum);
    }

    private void SetFlagAndCityName(int playerNum, int enemyNum)
    {
        gameManager.share.Team_0.sprite = Resources.Load(teamName[playerNum], typeof(Sprite)) as Sprite;
        // The name is found from the just-loaded sprite rather than from playerNum, so it depends
        // on the sprite's name matching teamName.
        gameManager.share.TeamName_0.text = InfoManager.GetCityNameForSprite(gameManager.share.Team_0.sprite);
        gameManager.share.Team_1.sprite = Resources.Load(teamName[enemyNum], typeof(Sprite)) as Sprite;
        gameManager.share.TeamName_1.text = InfoManager.GetCityNameForSprite(gameManager.share.Team_1.sprite);
        // Started on this component, so it only finishes if the object stays active for the next
        // second.
        StartCoroutine(WaitSecondToPlay());
    }

    /// <summary>
    /// Clears the chosen teams and the win count, hides the background, flags and markers, and
    /// paints every TeamGoupMatch image with the spaceCircle sprite. Unity also calls a method with
    /// this name in the editor when the component is added or reset.
    /// </summary>
    public void Reset()
    {
        HideSelectTeamBg();
        gameManager.share.winGameCount = 0;
        enemyTeam = 0;
        numTeam = 0;
        numTeamGroup = 0;
        stopOnclick.gameObject.SetActive(false);
        gameManager.share.ResetTeamNumber();
        // All four big slots get team 0's sprite; they are hidden below and reloaded by the next
        // group click.
        bigTeam[0].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[1].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[2].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        bigTeam[3].sprite = Resources.Load(teamName[0], typeof(Sprite)) as Sprite;
        for (int i = 0; i < 4; i++)
        {
            bigTeam[i].gameObject.SetActive(false);
            choose[i].gameObject.SetActive(false);
        }
        for (int j = 0; j < gameManager.share.TeamGoupMatch.Length; j++)
        {
            gameManager.share.TeamGoupMatch[j].sprite = Resources.Load("spaceCircle", typeof(Sprite)) as Sprite;
        }
    }
}
