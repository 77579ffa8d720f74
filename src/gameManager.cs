/*
 * Runs the shooting match and the tournament around it, as a scene-wide singleton reached through
 * share. Every frame, Update turns goal counts into A_win or B_win. Reset later acts on those
 * flags. A win raises winGameCount, sets a new goalkeeper level and moves to the next opponent or
 * bracket step through RacingChart. A loss sets winGameCount to zero. Either way, Reset then
 * clears match state and re-arms the shooting scene. UI handlers switch menus, pause through
 * Time.timeScale and swap background clips, while ShowImage and ShowRoundImage drive short text
 * pop-ups timed by Update and iTween. On Android, static helpers send start, result, exit, more
 * and pause codes to the current activity.
 */
using UnityEngine;
using UnityEngine.UI;

public class gameManager : MonoBehaviour
{

	/// <summary>
	/// Assigned in Start, so it is still null while other objects run their Awake.
	/// </summary>
	public static gameManager share;
	/// <summary>
	/// Shots taken in the current match; once it reaches 3 with no A goal, Update sets B_win.
	/// </summary>
	public int ballCount = 0;
    public int A_ballCount = 0;
	/// <summary>
	/// Any value of 1 or more makes Update set A_win, whatever ballCount is.
	/// </summary>
	public int A_ballGoalCount = 0;
    public int B_ballCount = 0;
	public int B_ballGoalCount = 0;
	/// <summary>
	/// Set by Update and left set until Reset handles and clears it; Reset checks A_win first, so
	/// an A goal after B_win was set still counts as a win.
	/// </summary>
	public bool A_win = false;
	public bool B_win = false;
	public bool deuce = false;
	/// <summary>
	/// Matches won in a row: Reset's switch handles 1 to 6 to choose level, opponent and bracket
	/// step, and Onclick_Next and Onclick_ChartHide turn it into the next round title; a loss sets
	/// it back to 0.
	/// </summary>
	public int winGameCount = 0;

	bool prevShoot = false;
	float timer = 0.0f;

    public static int maxBallCount = 10;

    public int numALife;
    public int numBLife;

	/// <summary>
	/// Per-shot markers: Reset turns ALifeGoal[0..2] back on, and ShowLife hides an A goal marker
	/// on a miss or shows a B goal or miss marker.
	/// </summary>
	public GameObject[] ALifeGoal;
    public GameObject[] ALifeMiss;
    public GameObject[] BLifeGoal;
    public GameObject[] BLifeMiss;

    public Image Team_0;
    public Image Team_1;
    public Text TeamName_0;
    public Text TeamName_1;

    public GameObject MainMenu;
    public GameObject PauseMenu;
    public GameObject SelectTeamMenu;
    public GameObject winText;
    /// <summary>
    /// Bracket image slots: 0–7 are the first stage as four pairs, 8–11 the next stage, 12–13 the
    /// final, 14 the champion; RacingChart and Reset fill them.
    /// </summary>
    public Image[] TeamGoupMatch;
    public GameObject Chart;
    public GameObject buttonBack;
    public GameObject buttonNext;

    /// <summary>
    /// One team index drawn from each pair of neighbouring indices, 0–1 up to 14–15, by
    /// ResetTeamNumber; RacingChart seeds the first bracket stage from them.
    /// </summary>
    public int number_0;
    public int number_01;
    public int number_1;
    public int number_11;
    public int number_2;
    public int number_21;
    public int number_3;
    public int number_31;

    public GameObject winner;
    public GameObject loser;

    /// <summary>
    /// Goalkeeper level copied from level and passed to GoalKeeperLevel at the end of a winning
    /// Reset.
    /// </summary>
    public int randomNum;
    /// <summary>
    /// Difficulty by win count, filled in Awake so it exists before Start or any Reset call.
    /// </summary>
    public int[] level;

    public AudioSource _audioSource;
    public AudioClip whistle;
    public AudioClip goal;
    public AudioClip miss;
    public AudioClip saved;
    public AudioClip loss;
    public AudioClip levelUp;
    public AudioClip gameOver;

   
    public Image _image;
    float Fadetimer = 0.0f;
    public bool isFade = false;

    float t;
    public float zVelocity;

    public bool isMusicPlaying;
    public bool isBGMPlaying;
    public Button openMusic;
    public Button closeMusic;
    public Button openBGM;
    public Button closeBGM;

    /// <summary>
    /// Index 0 is played on return to the menu and index 1 on resuming from pause.
    /// </summary>
    public AudioClip[] bgms;
    public AudioSource bgmMusic;

    /// <summary>
    /// Pop-up text set by ShowImage and hidden again by the fade in Update.
    /// </summary>
    public Text _tips;

    public Text RoundText;

    void Awake ()
    {
        // Example: after the first win Reset uses level[1] = 3; the sixth win keeps level[5] = 14,
        // because case 6 does not change randomNum.
        level = new int[] {2, 3, 5, 8, 11, 14};
    }

    // Use this for initialization
	void Start ()
	{
        isMusicPlaying = true;
        isBGMPlaying = true;
		share = this;
        ResetTeamNumber();

		// Replaces any inspector value with the AudioSource on this GameObject, which every
		// PlayOneShot call here uses.
		_audioSource = GetComponent<AudioSource> (); 
        StartToJava();

	}


    public void ResetTeamNumber()
    {
        // Integer Random.Range excludes its maximum, so each draw is one of two adjacent indices
        // (number_1 is 4 or 5), and the eight draws can never equal each other.
        number_0 = Random.Range(0,2);
        number_01 = Random.Range(2,4);
        number_1 = Random.Range(4,6);
        number_11 = Random.Range(6,8);
        number_2 = Random.Range(8,10);
        number_21 = Random.Range(10,12);
        number_3 = Random.Range(12,14);
        number_31 = Random.Range(14,16);
    }
	
	// Update is called once per frame
	void Update ()
	{
        // Runs every frame, so bgmMusic stays stopped for as long as isBGMPlaying is false.
        if(isBGMPlaying == false)
        {
            bgmMusic.Stop();
        }

		if (prevShoot) {
			timer += Time.deltaTime;
			if (timer >= 2.5f) {
				ShootAI.shareAI.shoot ();
				timer = 0.0f;
				prevShoot = false;

			}
		}

		// Net effect: A wins as soon as it scores once, and B wins only when three shots pass with
		// no A goal; for example, ballCount 3 and A_ballGoalCount 0 sets B_win.
		if (ballCount < 3) {
			if (A_ballGoalCount >= 1)
				A_win = true;
		} else {
			if (A_ballGoalCount >= 1)
				A_win = true;
			else
				B_win = true;
		}

        // Hides the pop-up 1.5 s after ShowImage; Time.deltaTime is scaled, so a pause with
        // timeScale 0 keeps it on screen.
        if (isFade == true)
        {
            Fadetimer += Time.deltaTime;

            if (Fadetimer >= 1.5f)
            { 
                Fadetimer = 0.0f;
                isFade = false;
                _tips.enabled = false;

            }

        }

	}

	/// <summary>
	/// Settles the match flagged by Update and prepares the next one. A win raises winGameCount and
	/// picks difficulty and opponent, and a loss zeros it. With neither flag set it only clears
	/// state. Counters, flags and the shot area are reset in every case.
	/// </summary>
	public void Reset ()
	{
		if (A_win == true) {
            // Reads the flag through share, which Start sets to this same instance.
            if(share.isMusicPlaying)
			_audioSource.PlayOneShot (levelUp);

            OverToJava();
			winGameCount++;

            // Wins 1–2 stay in group play, wins 3–5 advance the bracket with RacingChart rounds
            // 0–2, and win 6 crowns the player.
            switch (winGameCount) {

            case 1:
                    randomNum = level[1];
                    // Steps to the next team index and skips the player's own; example: enemyTeam
                    // 2 with numTeam 3 becomes 4.
                    SelectTeam.share.enemyTeam += 1;
                    if (SelectTeam.share.enemyTeam == SelectTeam.share.numTeam)
                        SelectTeam.share.enemyTeam += 1;

                    // The teamName entry is used as a Resources path, and the city label is
                    // derived from the loaded sprite.
                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite;
                    TeamName_1.text = InfoManager.GetCityNameForSprite (Team_1.sprite);
                    break;

            case 2:
                    randomNum = level[2];
                    SelectTeam.share.enemyTeam += 1;
                    if(SelectTeam.share.enemyTeam == SelectTeam.share.numTeam)
                        SelectTeam.share.enemyTeam += 1;

                    Team_1.sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.enemyTeam], typeof(Sprite)) as Sprite; 
                    TeamName_1.text = InfoManager.GetCityNameForSprite (Team_1.sprite);
                    break;

            case 3:
                    randomNum = level[3];
                    // Rounds must run in order 0, 1, 2 over wins 3–5, because later rounds copy
                    // sprites from slots that earlier rounds filled.
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 0);
                    Chart.SetActive(true);
                    break;

            case 4:
                    randomNum = level[4];
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 1);
                    Chart.SetActive(true);
                    break;

            case 5:
                    randomNum = level[5];
                    RacingChart(SelectTeam.share.numTeamGroup, SelectTeam.share.numTeam, 2);
                    Chart.SetActive(true);
                    break;

            case 6:
                    // Slot 14 holds the champion; turning Back on and Next off leaves Onclick_Back
                    // as the way out of the chart.
                    TeamGoupMatch[14].sprite = Resources.Load(SelectTeam.share.teamName[SelectTeam.share.numTeam], typeof(Sprite)) as Sprite;
                    Chart.SetActive(true);
                    winText.SetActive(true);
                    buttonBack.SetActive(true);
                    buttonNext.SetActive(false);
                    break;
            }

            print(level[0]);
            GoalKeeperLevel.share.setLevel(randomNum);
		


		} else if (B_win == true) {

            // Sent on both win and loss, so the Java side receives the same code either way.
            OverToJava();
			winGameCount = 0;
		}
			

		// Runs after every branch, also when Onclick_Return or Onclick_Back call Reset with no
		// result pending.
		deuce = false;
		A_win = false;
		B_win = false;
		ballCount = 0;
		A_ballCount = 0;
		A_ballGoalCount = 0;
		B_ballCount = 0;
		B_ballGoalCount = 0;

		numALife = 0;
		numBLife = 0;
		timer = 0;

        // Restores the front camera and demo kicker, and sets the shot area for the next kick to X
        // from -18 to 18 and Z from 20 to 30.
        SwitchCamera.share.onValueChange_FrontCamera (true);
		DemoShoot.share.Reset (true);
        Shoot.share._distanceMaxX = 18f;
        Shoot.share._distanceMinX = -18f;
        Shoot.share._distanceMaxZ = 30f;
        Shoot.share._distanceMinZ = 20f;

        DemoShoot.share.IsWallKick = true;
		// Restores only the first three A markers, so ALifeGoal needs at least three entries.
		for (int i = 0; i < 3; ++i) {
			
			ALifeGoal[i].SetActive(true);
		}

	}


	/// <summary>
	/// num indexes the marker arrays and must be within their lengths. For A, only a miss changes
	/// the display, by hiding a goal marker that Reset turned on. For B, a goal or miss marker is
	/// switched on.
	/// </summary>
	public void ShowLife (bool isA, int num, bool isGoal)
	{
		if (isA == true) {
            if(isGoal == false)
                ALifeGoal[num].SetActive(false);
		} else {
            if(isGoal == true)
                BLifeGoal[num].SetActive(true);
            else
                BLifeMiss[num].SetActive(true);
		}

	}


    /// <summary>
    /// Code 0 shows a goal and codes 1 and 3 a miss; any other code shows the previous text again.
    /// Update hides the text after 1.5 s.
    /// </summary>
    public void ShowImage(int code)
    {
        switch (code)
        {

            case 0:
                _tips.text = "Goal!!!";
                // Orange: green channel 142/255, about 0.557.
                _tips.color = new Color(1.0f, (142.0f/255.0f), 0.0f);  
                break;

            case 1:
                _tips.text = "Miss";
                _tips.color = Color.green;
                break;

            case 3:
                _tips.text = "Miss";
                _tips.color = Color.green;
                break;
        }

                
        _tips.enabled = true;
        isFade = true;
    }


    /// <summary>
    /// Blocks shooting and sets the title for rounds 1–6; other values keep the old text. Then it
    /// animates the title, and shooting resumes in WaitPlaySound.
    /// </summary>
    public void ShowRoundImage(int round)
    {
        // Starts from zero scale so the first tween grows the title from nothing.
        RoundText.rectTransform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
        Shoot.share._isShooting = false;

        switch (round)
        {

            case 1:
                RoundText.text = "Round 1";
                break;

            case 2:
                RoundText.text = "Round 2";
                break;

            case 3:
                RoundText.text = "Round 3";
                break;

            case 4:
                RoundText.text = "Quarter-Final";
                break;

            case 5:
                RoundText.text = "Semi-Final";
                break;

            case 6:
                RoundText.text = "Final-Match";
                break;
        }
                       
        // Grows to full size between 0.5 s and 1.5 s, then calls WaitPlaySound on this object; the
        // second tween shrinks the title between 1.7 s and 2.2 s.
        iTween.ScaleTo(RoundText.gameObject, iTween.Hash("time", 1, "delay", 0.5f, "x", 1, "y", 1, "oncomplete", "WaitPlaySound", "oncompletetarget", this.gameObject));
        iTween.ScaleTo(RoundText.gameObject, iTween.Hash("time", 0.5f, "delay", 1.7f, "x", 0, "y", 0));

    }

    /// <summary>
    /// Called when the iTween grow-in finishes: the whistle sounds and only then are shots
    /// accepted.
    /// </summary>
    public void WaitPlaySound()
    {
        _audioSource.PlayOneShot(whistle);
        Shoot.share._isShooting = true;       
    }




    /// <summary>
    /// Setting timeScale back to 1 undoes any freeze left by Onclick_Pause.
    /// </summary>
    public void Onclick_Play ()
    {
        MainMenu.SetActive(false);
        SelectTeamMenu.SetActive(true);

		Time.timeScale = 1.0f;

	}

    public void Onclick_Exit()
    {
        ExitToJava();
    }

    /// <summary>
    /// Zero timeScale stops the Time.deltaTime timers in Update, including the pop-up fade.
    /// </summary>
    public void Onclick_Pause()
    {
        PauseToJava();
        Time.timeScale = 0.0f;
        PauseMenu.SetActive(true);

        // Stopping here leaves isBGMPlaying unchanged, so Onclick_Continue can start the track
        // again.
        bgmMusic.Stop();

    }


    public void Onclick_More()
    {
        MoreToJava();
    }

    public void Onclick_Continue()
    {
        PauseMenu.SetActive(false);
        Time.timeScale = 1.0f;

        // Restarts the in-game clip from the beginning; if BGM is off, Update stops it again on
        // the next frame.
        bgmMusic.clip = bgms[1];
        bgmMusic.Play();
    }

    /// <summary>
    /// If A_win or B_win is still set, the Reset call below also runs its win or loss branch before
    /// clearing.
    /// </summary>
    public void Onclick_Return()
    {
        PauseMenu.SetActive(false);
        winner.SetActive(false);
        loser.SetActive(false);
        MainMenu.SetActive(true);

        SelectTeam.share.Reset();
        Reset();

        // Menu clip; clip 1 is the in-game track started by Onclick_Continue.
        bgmMusic.clip = bgms[0];
        bgmMusic.Play();

    }

    /// <summary>
    /// Starts rounds 1–3, so winGameCount 2 shows Round 3; from the third win on, Onclick_ChartHide
    /// starts the round once the chart closes.
    /// </summary>
    public void Onclick_Next()
    {
        winner.SetActive(false);
        if (winGameCount < 3)
        {
            ShowRoundImage(winGameCount + 1);
        }
    }

    /// <summary>
    /// Example: winGameCount 4 shows round 5, the Semi-Final title.
    /// </summary>
    public void Onclick_ChartHide ()
    {
        Chart.SetActive(false);

        if (winGameCount >= 3)
        { 
            ShowRoundImage(winGameCount + 1);
        }
    }

    /// <summary>
    /// Within this class, only the level-up sound in Reset reads isMusicPlaying.
    /// </summary>
    public void MusicClose()
    {
        isMusicPlaying = false;

        closeMusic.gameObject.SetActive(false);
        openMusic.gameObject.SetActive(true);
    }

    public void MusicOpen()
    {
        isMusicPlaying = true;

        openMusic.gameObject.SetActive(false);
        closeMusic.gameObject.SetActive(true);
    }

    /// <summary>
    /// Stops bgmMusic. Update keeps stopping it every frame while isBGMPlaying is false.
    /// </summary>
    public void BGMClose()
    {
        isBGMPlaying = false;
        bgmMusic.Stop();

        closeBGM.gameObject.SetActive(false);
        openBGM.gameObject.SetActive(true);
    }

    /// <summary>
    /// Play restarts whatever clip is assigned, menu or in-game, from its beginning.
    /// </summary>
    public void BGMOpen()
    {
        isBGMPlaying = true;
        bgmMusic.Play();

        openBGM.gameObject.SetActive(false);
        closeBGM.gameObject.SetActive(true);

    }
        

    /// <summary>
    /// Undoes the champion screen set up by Reset case 6, then returns to the main menu with match
    /// state and menu music reset.
    /// </summary>
    public void Onclick_Back()
    {
        Chart.SetActive(false);
        winText.SetActive(false);
        buttonBack.SetActive(false);
        buttonNext.SetActive(true);

        winner.SetActive(false);
        MainMenu.SetActive(true);

        SelectTeam.share.Reset();
        Reset();

        bgmMusic.clip = bgms[0];
        bgmMusic.Play();

    }


    /// <summary>
    /// Fills bracket slots for the player's group (0–3) and loads the next opponent into Team_1.
    /// Round 0 seeds slots 0–7, round 1 slots 8–11 and round 2 slots 12–13. The other teams in
    /// later rounds are copied from earlier slots by coin flip.
    /// </summary>
    public void RacingChart (int numTeamGroup, int numTeam, int round)
    {
        switch (round)
        {
            case 0:
            
                // The player takes odd slot 2g+1 in group g. The even slot next to it gets the
                // group's first drawn team, or that team's partner if it equals numTeam. Example:
                // group 0, numTeam 1 and number_0 1 put number_01 in slot 0.
                switch (numTeamGroup)
                {

                    case 0:
                        if (numTeam != number_0)
                        {
                            TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        }
                        else
                        {
                            TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;
                        }

                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;

                        // The opponent is the odd slot of the neighbouring pair: slot 3 for group
                        // 0, 1 for group 1, 7 for group 2 and 5 for group 3.
                        Team_1.sprite = TeamGoupMatch[3].sprite;
                        TeamName_1.text = InfoManager.GetCityNameForSprite(Team_1.sprite);
                        break;

                    case 1:
                        if (numTeam != number_1)
                        {
                            TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        }
                        else
                        {
                            TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;
                        }

                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;

                        Team_1.sprite = TeamGoupMatch[1].sprite;
                        TeamName_1.text = InfoManager.GetCityNameForSprite(Team_1.sprite);
                        break;

                    case 2:
                        if (numTeam != number_2)
                        {
                            TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        }
                        else
                        {
                            TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;
                        }

                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;

                        Team_1.sprite = TeamGoupMatch[7].sprite;
                        TeamName_1.text = InfoManager.GetCityNameForSprite(Team_1.sprite);
                        break;

                    case 3:
                        if (numTeam != number_3)
                        {
                            TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                            Team_1.sprite = Resources.Load(SelectTeam.share.teamName[number_3], typeof(Sprite)) as Sprite;
                        }
                        else
                        {
                            TeamGoupMatch[6].sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                            Team_1.sprite = Resources.Load(SelectTeam.share.teamName[number_31], typeof(Sprite)) as Sprite;
                        }

                        TeamGoupMatch[0].sprite = Resources.Load(SelectTeam.share.teamName[number_0], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[1].sprite = Resources.Load(SelectTeam.share.teamName[number_01], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[2].sprite = Resources.Load(SelectTeam.share.teamName[number_1], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[3].sprite = Resources.Load(SelectTeam.share.teamName[number_11], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[4].sprite = Resources.Load(SelectTeam.share.teamName[number_2], typeof(Sprite)) as Sprite;
                        TeamGoupMatch[5].sprite = Resources.Load(SelectTeam.share.teamName[number_21], typeof(Sprite)) as Sprite;

                        TeamGoupMatch[7].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;

                        Team_1.sprite = TeamGoupMatch[5].sprite;
                        TeamName_1.text = InfoManager.GetCityNameForSprite(Team_1.sprite);
                        break;



                }
                break;

            case 1:

                // Groups 0–1 go to slot 9 and groups 2–3 to slot 11; Random.Range(0, 2) returns 0
                // or 1, a coin flip between two first-stage slots.
                if (numTeamGroup <= 1)
                {
                    TeamGoupMatch[9].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[8].sprite = TeamGoupMatch[0].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[8].sprite = TeamGoupMatch[2].sprite;
                    }

                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[10].sprite = TeamGoupMatch[4].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[10].sprite = TeamGoupMatch[6].sprite;
                    }

                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[11].sprite = TeamGoupMatch[5].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[11].sprite = TeamGoupMatch[7].sprite;
                    }

                    // The opponent for groups 0–1 is slot 8; for groups 2–3 it is slot 10.
                    Team_1.sprite = TeamGoupMatch[8].sprite;
                    TeamName_1.text = InfoManager.GetCityNameForSprite(Team_1.sprite);
                }
                else
                {
                    TeamGoupMatch[11].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[8].sprite = TeamGoupMatch[0].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[8].sprite = TeamGoupMatch[2].sprite;
                    }

                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[9].sprite = TeamGoupMatch[1].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[9].sprite = TeamGoupMatch[3].sprite;
                    }

                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[10].sprite = TeamGoupMatch[4].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[10].sprite = TeamGoupMatch[6].sprite;
                    }

                    Team_1.sprite = TeamGoupMatch[10].sprite;
                    TeamName_1.text = InfoManager.GetCityNameForSprite(Team_1.sprite);
                }

                break;

            case 2:

                // The final pair is slots 12 and 13: the player takes one, and the other copies a
                // team from the opposite half of slots 8–11.
                if (numTeamGroup <= 1)
                {
                    TeamGoupMatch[12].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[13].sprite = TeamGoupMatch[10].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[13].sprite = TeamGoupMatch[11].sprite;
                    }



                    Team_1.sprite = TeamGoupMatch[13].sprite;
                    TeamName_1.text = InfoManager.GetCityNameForSprite(Team_1.sprite);
                }
                else
                {
                    TeamGoupMatch[13].sprite = Resources.Load(SelectTeam.share.teamName[numTeam], typeof(Sprite)) as Sprite;
                    if (Random.Range(0, 2) == 0)
                    {
                        TeamGoupMatch[12].sprite = TeamGoupMatch[8].sprite;
                    }
                    else
                    {
                        TeamGoupMatch[12].sprite = TeamGoupMatch[9].sprite;
                    }

                    Team_1.sprite = TeamGoupMatch[12].sprite;
                    TeamName_1.text = InfoManager.GetCityNameForSprite(Team_1.sprite);
                }

                break;
        }







    }



    /// <summary>
    /// Each bridge method gets the current UnityPlayer activity and calls a Java method with a
    /// fixed code from 0 to 4; on any other platform it does nothing.
    /// </summary>
    public static void StartToJava () 
    {
        if (Application.platform == RuntimePlatform.Android) 
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("startoly" , 0);

            //Android 交互：开始
        }
    }
    /// <summary>
    /// Code 1, which Reset sends after a win and after a loss.
    /// </summary>
    public static void OverToJava () {
        if (Application.platform == RuntimePlatform.Android) 
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("overoly" , 1);
            //Android 交互：胜利
        }
    }
    /// <summary>
    /// Code 2, sent from Onclick_Exit.
    /// </summary>
    public static void ExitToJava () {
        if (Application.platform == RuntimePlatform.Android) 
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("exitoly" , 2);
            //Android 交互：退出
        }
    }
    /// <summary>
    /// Code 3, sent from Onclick_More.
    /// </summary>
    public static void MoreToJava () {
        if (Application.platform == RuntimePlatform.Android) 
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("moreoly" , 3);
            //Android 交互：更多
        }
    }
    /// <summary>
    /// Code 4, sent before Onclick_Pause freezes time.
    /// </summary>
    public static void PauseToJava () {
        if (Application.platform == RuntimePlatform.Android) 
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("pauseoly" , 4);
            //Android 交互：暂停
        }
    }

}
