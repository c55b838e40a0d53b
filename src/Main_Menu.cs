/*
 * Runs a two-player slap game inside one scene by showing and hiding UI objects: a main menu, a
 * how-to screen, an audio screen, a match setup with names and round count, and the match itself.
 * Button handlers switch panels and set static state, and Update reads that state each frame to
 * walk both characters in, place the tap buttons, decide each round and start the next. A round
 * goes Match, then both players tap to walk to the centre, then RandomTouches moves the buttons,
 * then the first tap wins, then WaitforWon calls Match again while rounds remain.
 */
using UnityEngine;
using System.Collections;
using NeocortexData;
using UnityEngine.UI;


public class Main_Menu : MonoBehaviour 
{

	public Button Start_Game;
	public Button HowTo_Play;
	public Button Audio_;
	public Button Exit_;
	public Button Music_;
	public Button SFX_;
	public Button Back_;

	public Text Music_t;
	public Text SFX_t;

	public InputField Player1Name_i;
	public InputField Player2Name_i;
	public Text Player1Name_t;  
	public Text Player2Name_t;

	public Button Quick_Match;
	public Button _3Match;
	public Button _5Match;
	public Button Custom_Match;
	public Text Custom_Matches_t;
	public InputField Custom_Matches_i;
	
	public Button _Restart;
	public Button _Start;
	public Button _Menu;
	
	public Text Player1Name_Gameplay;
	public Text Player2Name_Gameplay;
	public Text GameDecision;
	public GameObject Background;
	public GameObject Player1;
	public GameObject Player2;

	/// <summary>
	/// There is one tap button per player. A player's first tap sets that character walking. Once
	/// both characters stand at the centre and the buttons have moved, the first tap wins the
	/// round.
	/// </summary>
	public Button Touch1;
	public Button Touch2;

	public Texture Instructions;
	public Texture MainMenu;
	public Texture MatchMenu;

	/// <summary>
	/// These are swapped onto each character's material: Idle on every reset, and Attack or Hurt on
	/// the winner and loser of a round.
	/// </summary>
	public Texture Character1_Idle;
	public Texture Character1_Hurt;
	public Texture Character1_Attack;
	public Texture Character2_Idle;
	public Texture Character2_Hurt;
	public Texture Character2_Attack;
	AudioSource asa;

	public Button _MoreApps;
	
	/// <summary>
	/// Player names shown in gameplay. Update refills them every frame while the name fields are
	/// visible, and uses a default when a field is empty.
	/// </summary>
	static string p1 = "";
	static string p2 ="";

	/// <summary>
	/// Match type used by Restart and Back: "Q", "3", "5" or "C". It stays empty until a match is
	/// chosen.
	/// </summary>
	static string Match_Selection="";
	/// <summary>
	/// 0 while a round is open, 1 once a tap has decided it, and 2 after WaitforWon was started for
	/// it. Match returns it to 0.
	/// </summary>
	static int roundOver = 0;
	/// <summary>
	/// Rounds still to play, counting the current one. Each decided round subtracts one, and the
	/// round that finds it at 1 writes the game result.
	/// </summary>
	static int roundsLeft = 0;	
	/// <summary>
	/// Becomes 1 once both characters reach the centre and RandomTouches is started, so that
	/// coroutine runs only once per round.
	/// </summary>
	static int touchesPlaced = 0;	
	/// <summary>
	/// Set by Touch_1 and Touch_2. Both Match and the face-off start clear it, so the taps that
	/// walked the characters in do not also win the round.
	/// </summary>
	static int player1Tapped = 0;
	static int player2Tapped = 0;

	public AudioClip BG;
	public AudioClip Climax;
	public AudioClip Slap;

	/// <summary>
	/// A value of 1 means off. Music and SFX set these, and Update reads them before playing
	/// anything.
	/// </summary>
	static int musicOff = 0;
	static int sfxOff = 0;	
	/// <summary>
	/// Round count for a custom match, which Update keeps at 1 or more. CustomMatch copies it into
	/// roundsLeft.
	/// </summary>
	static int customRounds = 0;	
	static int p1Score = 0;
	static int p2Score = 0;



	/// <summary>
	/// Static fields keep their values across scene loads, so each one is reset here before the
	/// main menu is shown and all other UI is hidden. Neocortex is told the main menu was reached,
	/// with the interstitial placement.
	/// </summary>
	void Start () 
	{

		Neocortex.onMainMenuG(Neocortex.AdPlacement.INTERSTIAL);

		p1 = "";
		p2 = "";

		Match_Selection="";
		roundOver = 0;
		roundsLeft = 0;	
		touchesPlaced = 0;	
		player1Tapped = 0;
		player2Tapped = 0;

		musicOff = 0;
		sfxOff = 0;	
		p1Score = 0;
		p2Score = 0;
		customRounds = 0;

		Start_Game.gameObject.SetActive (true);
		HowTo_Play.gameObject.SetActive (true);
		Audio_.gameObject.SetActive (true);
		Exit_.gameObject.SetActive (true);
		_MoreApps.gameObject.SetActive (true);

		Music_t.gameObject.SetActive (false);
		SFX_t.gameObject.SetActive (false);
		
		Music_.gameObject.SetActive (false);
		SFX_.gameObject.SetActive (false);
		
		Back_.gameObject.SetActive (false);

		Player1Name_t.gameObject.SetActive (false);
		Player2Name_t.gameObject.SetActive (false);	

		Player1Name_i.gameObject.SetActive (false);
		Player2Name_i.gameObject.SetActive (false);
		
		Quick_Match.gameObject.SetActive (false);
		
		_3Match.gameObject.SetActive (false);
		_5Match.gameObject.SetActive (false);
		Custom_Match.gameObject.SetActive (false);
		
		Player1Name_Gameplay.gameObject.SetActive (false);
		Player2Name_Gameplay.gameObject.SetActive (false);
		_Restart.gameObject.SetActive (false);
		GameDecision.gameObject.SetActive (false);
		
		Custom_Matches_i.gameObject.SetActive (false);
		Custom_Matches_t.gameObject.SetActive (false);
		
		_Start.gameObject.SetActive (false);
		
		_Menu.gameObject.SetActive (false);

		Touch1.gameObject.SetActive (false);
		Touch2.gameObject.SetActive (false);

	}

	void Update()
	{
		// Restarts the background music when aS[0] is not playing and music is on. It does not
		// restart while both characters stand at the centre, because a decided round stops the
		// music there.
		if (!MusicPlayer.mp.aS [0].isPlaying && musicOff == 0) 
		{
			if(!(Player1.transform.position.x <= 2f && Player2.transform.position.x >= -2f)) 
			{
				MusicPlayer.mp.Play(MusicPlayer.mp.GameBG);
			}

		}
		
		// Music being off is enforced every frame, not only when the toggle is pressed.
		if (musicOff == 1) 
		{
			MusicPlayer.mp.StopMusic (MusicPlayer.mp.GameBG);
		}

		if (Custom_Matches_i.gameObject.activeSelf) 
		{
				// Re-read every frame while the custom count field is shown, so CustomMatch picks
				// up the latest value. An empty field, a non-number or a count below 1 gives 1.
				if (!int.TryParse(Custom_Matches_i.text, out customRounds) || customRounds < 1)
				{
					customRounds = 1;
				}
		} 

		else 
		{
			// With the field hidden the count falls back to 1, so CustomMatch gets a larger value
			// only while the chooser is open.
			customRounds = 1;
		}

		if (GameDecision.gameObject.activeSelf && roundOver == 1) 
		{
			// Started once, on the first frame the decision text is visible: roundOver goes from 1
			// to 2 here, and Match sets it back to 0. The coroutine, if it sees roundsLeft >= 1,
			// calls Match after one second.
			roundOver = 2;
			StartCoroutine("WaitforWon");
		}



		// Gameplay logic runs only while the in-match name labels are visible, which Match turns
		// on.
		if (Player1Name_Gameplay.gameObject.activeSelf) 
		{

			// Scores are rewritten each frame, for example "Player 1 : 2".
			Player1Name_Gameplay.text = p1 + " : " + p1Score;
			Player2Name_Gameplay.text = p2 + " : " + p2Score;		



			// Walk-in: after a player's first tap, that character moves 0.5 units per frame toward
			// the centre. From x = 15 it takes 26 frames to reach x = 2, where it stops. Player 2
			// mirrors this, going from -15 to -2.
			if (player1Tapped==1) 
			{
				if(Player1.transform.position.x > 2f )
				{
					Player1.transform.position = new Vector3(Player1.transform.position.x - 0.5f,Player1.transform.position.y,Player1.transform.position.z);
				}
			}

			if(player2Tapped==1)
			{
				if(Player2.transform.position.x < - 2f)
				{
					Player2.transform.position = new Vector3(Player2.transform.position.x + 0.5f,Player2.transform.position.y,Player2.transform.position.z);
				}
			}

			// When both characters are inside the centre range, the face-off begins.
			if (Player1.transform.position.x <= 2f) 
			{
				if (Player2.transform.position.x >= -2f) 
				{
					// This runs once per round. The buttons hide and both tap flags clear, so the
					// walk-in taps do not count. RandomTouches then shows the buttons at new spots
					// 0.1 seconds later.
					if(touchesPlaced==0)
					{
						Touch1.gameObject.SetActive (false);
						Touch2.gameObject.SetActive (false);
						player1Tapped=0;
						player2Tapped=0;
						StartCoroutine("RandomTouches");
						touchesPlaced=1;
					}

					// The first tap after the buttons return wins the round. Player 1 is checked
					// first, so two taps seen in the same frame go to Player 1. The roundOver == 0
					// test blocks a second win until Match opens the next round.
					if(player1Tapped==1 && roundOver == 0)
					{
						Touch1.gameObject.SetActive (false);
						Touch2.gameObject.SetActive (false);
						// The winner lunges and widens while the loser is pushed back. Both stay
						// inside the centre range (Player 1 at x ≤ 0.75, Player 2 at x ≥ -0.75),
						// and touchesPlaced keeps the face-off from starting again.
						Player1.transform.position = new Vector3(Player1.transform.position.x - 1.25f,Player1.transform.position.y + 0.1f ,Player1.transform.position.z);
						Player2.transform.position = new Vector3(Player2.transform.position.x + 1.25f,Player2.transform.position.y,Player2.transform.position.z);
						Player1.transform.localScale = new Vector3(Player1.transform.localScale.x + 0.2f,Player1.transform.localScale.y,Player1.transform.localScale.z);
						Player2.transform.localScale = new Vector3(Player2.transform.localScale.x + 0.1f,Player2.transform.localScale.y,Player2.transform.localScale.z);
						Player1.GetComponent<Renderer>().material.mainTexture = Character1_Attack;
						Player2.GetComponent<Renderer>().material.mainTexture = Character2_Hurt;

						if(sfxOff == 0)
						{
							SfxPlayer.instance.playSound(SfxPlayer.instance.slap);
							SfxPlayer.instance.playSound(SfxPlayer.instance.LaughFace);
						}

						if(musicOff == 0)
						{
							MusicPlayer.mp.StopMusic(MusicPlayer.mp.GameBG);
						}

						// The score is counted before the result is written, so the final round's
						// point is included.
						p1Score++;

						GameDecision.gameObject.SetActive (true);

						// On the last round the result compares total scores. With 3 rounds and
						// scores of 2–1, Player 1 wins; with 4 rounds at 2–2, it is a draw.
						// Restart and Menu appear, and roundsLeft reaches 0 so WaitforWon starts
						// no further round. UniRate and Neocortex are told the game is over.
						if(roundsLeft==1)
						{

							if(p1Score>p2Score)
							{
								GameDecision.text = p1 + " Won the Game";
							}
							else if(p2Score>p1Score)
							{
								GameDecision.text = p2 + " Won the Game";
							}
							else if(p1Score==p2Score)
							{
								GameDecision.text = "Game Draw";
							}

							_Restart.gameObject.SetActive (true);
							_Menu.gameObject.SetActive (true);
							roundsLeft--;

							UniRate.Instance.PromptIfNetworkAvailable ("onGameover", 5);

							Neocortex.onGameoverG(Neocortex.AdPlacement.INTERSTIAL);

						}
						else
						{
							// On any other round only the round winner is named, and WaitforWon
							// starts the next round one second later.
							GameDecision.text = p1 + " Won the round";
							roundsLeft--;
						}

						// Setting this to 1 lets the check higher up in Update start WaitforWon on
						// the next frame.
						roundOver = 1;


					}

					else if(player2Tapped==1 && roundOver == 0)
					{
						// Mirror of the Player 1 branch, with a smaller push of 1 unit each way.
						Touch1.gameObject.SetActive (false);
						Touch2.gameObject.SetActive (false);
						Player1.transform.position = new Vector3(Player1.transform.position.x - 1f,Player1.transform.position.y,Player1.transform.position.z);
						Player2.transform.position = new Vector3(Player2.transform.position.x + 1f,Player2.transform.position.y + 0.1f,Player2.transform.position.z);
						Player1.transform.localScale = new Vector3(Player1.transform.localScale.x + 0.1f,Player1.transform.localScale.y,Player1.transform.localScale.z);
						Player2.transform.localScale = new Vector3(Player2.transform.localScale.x + 0.2f,Player2.transform.localScale.y,Player2.transform.localScale.z);
						Player1.GetComponent<Renderer>().material.mainTexture = Character1_Hurt;
						Player2.GetComponent<Renderer>().material.mainTexture = Character2_Attack;

						if(sfxOff == 0)
						{
							SfxPlayer.instance.playSound(SfxPlayer.instance.slap);
							SfxPlayer.instance.playSound(SfxPlayer.instance.LaughFace);
						}

						if(musicOff == 0)
						{
						MusicPlayer.mp.StopMusic(MusicPlayer.mp.GameBG);
						}

						p2Score++;

						GameDecision.gameObject.SetActive (true);

						if(roundsLeft==1)
						{


							if(p1Score>p2Score)
							{
								GameDecision.text = p1 + " Won the Game";
							}
							else if(p2Score>p1Score)
							{
								GameDecision.text = p2 + " Won the Game";
							}
							else if(p1Score==p2Score)
							{
								GameDecision.text = "Game Draw";
							}


							_Restart.gameObject.SetActive (true);
							_Menu.gameObject.SetActive (true);
							roundsLeft--;
							UniRate.Instance.PromptIfNetworkAvailable ("onGameover", 5);

							Neocortex.onGameoverG(Neocortex.AdPlacement.INTERSTIAL);

						}
						else
						{
							GameDecision.text = p2 + " Won the round";
							roundsLeft--;
						}
						roundOver = 1;


					}

				}

			}

		}

		// While the fields are shown, names are taken every frame from the first Text found under
		// each field, so the value at the moment Match hides the fields is the one kept. Empty
		// text gives "Player 1" or "Player 2".
		if (Player1Name_i.gameObject.activeSelf) 
		{
			if(Player1Name_i.GetComponentInChildren<Text>().text == "")
			{
				p1 = "Player 1";
			}
			else
			{
				p1 = Player1Name_i.GetComponentInChildren<Text>().text;
			}
		}

		if (Player2Name_i.gameObject.activeSelf) 
		{
			if(Player2Name_i.GetComponentInChildren<Text>().text == "")
			{
				p2 = "Player 2";
			}
			else
			{
				p2 = Player2Name_i.GetComponentInChildren<Text>().text;

			}
		}

	}
	
	/// <summary>
	/// Switches from the main menu to match setup: the name fields are cleared, the four match
	/// buttons are shown and the background is set to MatchMenu. Back also calls this to return
	/// here from gameplay or from the count chooser.
	/// </summary>
	public void StartGame()
	{
		Start_Game.gameObject.SetActive (false);
		HowTo_Play.gameObject.SetActive (false);
		Audio_.gameObject.SetActive (false);
		Exit_.gameObject.SetActive (false);
		_MoreApps.gameObject.SetActive (false);


		Back_.gameObject.SetActive (true);
		Player1Name_t.gameObject.SetActive (true);
		Player2Name_t.gameObject.SetActive (true);	
		
		Player1Name_i.gameObject.SetActive (true);
		Player2Name_i.gameObject.SetActive (true);
		
		Quick_Match.gameObject.SetActive (true);
		_3Match.gameObject.SetActive (true);
		_5Match.gameObject.SetActive (true);
		Custom_Match.gameObject.SetActive (true);

		Player1Name_i.text = "";
		Player2Name_i.text = "";
		Background.GetComponent<Renderer>().material.mainTexture = MatchMenu;

		Debug.Log("StartGame");

	}
	
	/// <summary>
	/// Hides the menu buttons and puts the instructions texture on the background. Back leads from
	/// here to Menu, which restores the MainMenu texture.
	/// </summary>
	public void HowToPlay()
	{
		
		Start_Game.gameObject.SetActive (false);
		HowTo_Play.gameObject.SetActive (false);
		Audio_.gameObject.SetActive (false);
		Exit_.gameObject.SetActive (false);
		_MoreApps.gameObject.SetActive (false);
		
		Back_.gameObject.SetActive (true);
		Background.GetComponent<Renderer> ().material.mainTexture = Instructions;
	
		
		Debug.Log("HowToPlay");
	}

	/// <summary>
	/// Shows the music and SFX toggles with their labels. Back returns to the menu through Menu.
	/// </summary>
	public void Audio()
	{
		Start_Game.gameObject.SetActive (false);
		HowTo_Play.gameObject.SetActive (false);
		Audio_.gameObject.SetActive (false);
		Exit_.gameObject.SetActive (false);
		_MoreApps.gameObject.SetActive (false);

		Music_.gameObject.SetActive (true);
		SFX_.gameObject.SetActive (true);
	
		Back_.gameObject.SetActive (true);
		Music_t.gameObject.SetActive (true);
		SFX_t.gameObject.SetActive (true);
	
		
		Debug.Log("Audio");
	}

	public void Exit()
	{

		// Quit has no effect in the editor, so there only the log line appears.
		Application.Quit();
		
		Debug.Log("Exit");
	}
	
	/// <summary>
	/// Toggles based on the button's own label: "On" becomes "Off" and sets musicOff to 1, and
	/// "Off" does the reverse. A label with any other text changes nothing.
	/// </summary>
	public void Music() 
	{
		
		if (Music_.GetComponentInChildren<Text> ().text == "On") 
		{
			Music_.GetComponentInChildren<Text> ().text = "Off";

			musicOff = 1;
			
		} 
		else if (Music_.GetComponentInChildren<Text> ().text == "Off") 
		{
			Music_.GetComponentInChildren<Text> ().text = "On";

			musicOff = 0;
		}
		
		Debug.Log ("Music");
	}

	/// <summary>
	/// The same toggle for sound effects, read through sfxOff when a round is decided.
	/// </summary>
	public void SFX() 
	{
		
		if (SFX_.GetComponentInChildren<Text> ().text == "On") 
		{
			SFX_.GetComponentInChildren<Text> ().text = "Off";

			sfxOff = 1;
			
		} 
		else if (SFX_.GetComponentInChildren<Text> ().text == "Off") 
		{
			SFX_.GetComponentInChildren<Text> ().text = "On";

			sfxOff = 0;
		}
		
		Debug.Log ("SFX");
	}
	
	/// <summary>
	/// Goes back one screen, chosen by what is visible. The count chooser returns to match setup, a
	/// custom match returns to the count chooser, any other match returns to match setup, and
	/// anything else goes to the main menu. Characters and buttons are reset when leaving a match.
	/// </summary>
	public void Back()
	{
		// A next round or button placement still pending from the match is cancelled.
		StopAllCoroutines();

		if(Custom_Matches_t.gameObject.activeSelf)
		{
			StartGame();
			Custom_Matches_t.gameObject.SetActive (false);
			Custom_Matches_i.gameObject.SetActive (false);
			_Start.gameObject.SetActive (false);
		}
		else if(Player1Name_Gameplay.gameObject.activeSelf && Match_Selection=="C")
		{
			CustomMatchButton();
			_Restart.gameObject.SetActive (false);
			
			Player1Name_Gameplay.gameObject.SetActive (false);
			Player2Name_Gameplay.gameObject.SetActive (false);
			
			GameDecision.gameObject.SetActive (false);

			
			Touch1.gameObject.SetActive (false);
			Touch2.gameObject.SetActive (false);
			
			Player1.transform.position = new Vector3 (15, 0.1f, 2f);
			Player2.transform.position = new Vector3 (-15, 0.1f, 2f);
			
			Player1.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
			Player2.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
			
			Player1.GetComponent<Renderer> ().material.mainTexture = Character1_Idle;
			Player2.GetComponent<Renderer> ().material.mainTexture = Character2_Idle;
			
			
			_Menu.gameObject.SetActive (false);

		}
		else if(Player1Name_Gameplay.gameObject.activeSelf)
		{
			// StartGame also clears both name fields, so names must be entered again.
			StartGame();
			_Restart.gameObject.SetActive (false);
			
			Player1Name_Gameplay.gameObject.SetActive (false);
			Player2Name_Gameplay.gameObject.SetActive (false);
			
			GameDecision.gameObject.SetActive (false);

			Touch1.gameObject.SetActive (false);
			Touch2.gameObject.SetActive (false);
			
			Player1.transform.position = new Vector3 (15, 0.1f, 2f);
			Player2.transform.position = new Vector3 (-15, 0.1f, 2f);
			
			Player1.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
			Player2.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
			
			Player1.GetComponent<Renderer> ().material.mainTexture = Character1_Idle;
			Player2.GetComponent<Renderer> ().material.mainTexture = Character2_Idle;
			
			
			_Menu.gameObject.SetActive (false);
			
		}
		else
		{
			Menu();
		}

		// Neocortex is told play resumed on every Back, whichever screen was left.
		Neocortex.onPlayingG(Neocortex.AdPlacement.INTERSTIAL);

		Debug.Log("Back");
	}

	/// <summary>
	/// Opens a round. It clears round and tap state, puts the tap buttons at fixed spots on each
	/// side, and sends the characters to x = 15 and -15 with idle textures. It then shows the
	/// gameplay labels and hides the setup UI. The four match starters and WaitforWon call it, and
	/// it leaves scores and roundsLeft alone.
	/// </summary>
	public void Match()
	{
		Neocortex.onPlayingG(Neocortex.AdPlacement.INTERSTIAL);

		roundOver = 0;
		touchesPlaced = 0;
		player1Tapped = 0;
		player2Tapped = 0;
		Debug.Log("Match");
		
		Touch1.gameObject.SetActive (true);
		Touch2.gameObject.SetActive (true);


		Touch1.GetComponent<RectTransform>().localPosition = new Vector3 (-368f, 130f, 0f);
		Touch2.GetComponent<RectTransform>().localPosition = new Vector3 (368f, 130f, 0f);
		GameDecision.gameObject.SetActive (false);
		
		
		Player1.transform.position = new Vector3 (15, 0.1f, 2f);
		Player2.transform.position = new Vector3 (-15, 0.1f, 2f);
		
		Player1.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
		Player2.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
		
		Player1.GetComponent<Renderer> ().material.mainTexture = Character1_Idle;
		Player2.GetComponent<Renderer> ().material.mainTexture = Character2_Idle;			
		
		Back_.gameObject.SetActive (true);
		
		Player1Name_t.gameObject.SetActive (false);
		Player2Name_t.gameObject.SetActive (false);	
		
		Player1Name_i.gameObject.SetActive (false);
		Player2Name_i.gameObject.SetActive (false);
		
		Quick_Match.gameObject.SetActive (false);
		_3Match.gameObject.SetActive (false);
		_5Match.gameObject.SetActive (false);
		Custom_Match.gameObject.SetActive (false);
		
		Player1Name_Gameplay.gameObject.SetActive (true);
		Player2Name_Gameplay.gameObject.SetActive (true);	
		
		
		Custom_Matches_i.gameObject.SetActive (false);
		Custom_Matches_t.gameObject.SetActive (false);
		
		_Start.gameObject.SetActive (false);
		
	}
	
	/// <summary>
	/// Each starter records the match type for Restart, zeroes the scores and sets the round count
	/// before calling Match.
	/// </summary>
	public void QuickMatch()
	{
		Match_Selection="Q";
		p1Score = 0;
		p2Score =0;
		
		roundsLeft = 1;
		Match ();	
	}
	
	public void Match3()
	{
		Match_Selection="3";
		p1Score = 0;
		p2Score = 0;
		
		roundsLeft = 3;
		Match ();
	}
	
	public void Match5()
	{
		Match_Selection="5";
		p1Score = 0;
		p2Score = 0;
		
		roundsLeft = 5;
		Match ();
	}
	
	/// <summary>
	/// Takes customRounds, which Update keeps at 1 or more from the count field.
	/// </summary>
	public void CustomMatch()
	{
		Match_Selection="C";
		p1Score = 0;
		p2Score = 0;
		
		roundsLeft = customRounds;
		Match ();
	}
	
	/// <summary>
	/// Opens the custom round chooser in place of match setup. The name fields are hidden, but p1
	/// and p2 keep the names already read.
	/// </summary>
	public void CustomMatchButton()
	{
		
		Custom_Matches_i.gameObject.SetActive (true);
		// Resetting to "1" starts the chooser from a valid count.
		Custom_Matches_i.text = "1";
		Custom_Matches_t.gameObject.SetActive (true);
		
		_Start.gameObject.SetActive (true);
		
		Back_.gameObject.SetActive (true);
		
		Player1Name_t.gameObject.SetActive (false);
		Player2Name_t.gameObject.SetActive (false);	
		
		Player1Name_i.gameObject.SetActive (false);
		Player2Name_i.gameObject.SetActive (false);
		
		Quick_Match.gameObject.SetActive (false);
		_3Match.gameObject.SetActive (false);
		_5Match.gameObject.SetActive (false);
		Custom_Match.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Replays the last match type with fresh scores. A custom match instead returns to the count
	/// chooser with the characters reset, so the count can be changed.
	/// </summary>
	public void Restart()
	{
		
		_Restart.gameObject.SetActive (false);
				
		_Menu.gameObject.SetActive (false);
		
		Touch1.gameObject.SetActive (false);
		Touch2.gameObject.SetActive (false);
		
		
		// An empty Match_Selection matches none of these, so only the buttons end up hidden.
		if (Match_Selection.Equals ("Q")) 
		{
			QuickMatch ();
		} 
		else if (Match_Selection.Equals ("3"))
		{
			Match3 ();
		} 
		else if (Match_Selection.Equals ("5"))
		{
			Match5 ();
		} 
		else if (Match_Selection.Equals ("C"))
		{
			CustomMatchButton ();

			Player1Name_Gameplay.gameObject.SetActive (false);
			Player2Name_Gameplay.gameObject.SetActive (false);
			
			GameDecision.gameObject.SetActive (false);

			Touch1.gameObject.SetActive (false);
			Touch2.gameObject.SetActive (false);
			
			Player1.transform.position = new Vector3 (15, 0.1f, 2f);
			Player2.transform.position = new Vector3 (-15, 0.1f, 2f);
			
			Player1.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
			Player2.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
			
			Player1.GetComponent<Renderer> ().material.mainTexture = Character1_Idle;
			Player2.GetComponent<Renderer> ().material.mainTexture = Character2_Idle;
		}
	}
	
	public void LeftArrow()
	{
		// The count is kept within 1 to 20 by the arrow buttons. A value typed directly into the
		// field is not clamped here. Text that is not a number counts as 0.
		int count;
		int.TryParse (Custom_Matches_i.text, out count);
		// With "5" the field becomes "4"; with "1" it stays "1".
		if (count > 1) {
			Custom_Matches_i.text =  (count - 1).ToString();
				}
	}
	
	/// <summary>
	/// Raises the count by one, up to 20. "19" becomes "20", "20" stays, and non-numeric text
	/// parses as 0 and becomes "1".
	/// </summary>
	public void RightArrow()
	{
		int count;
		int.TryParse (Custom_Matches_i.text, out count);
		if (count < 20) {
			Custom_Matches_i.text =  (count + 1).ToString();
		}
	}
	
	/// <summary>
	/// Update starts this once per decided round. With no rounds left it ends without calling
	/// Match, leaving the result and the Restart and Menu buttons on screen.
	/// </summary>
	IEnumerator WaitforWon()
	{
		if (roundsLeft >= 1) 
		{
			yield return new WaitForSeconds (1);			
			Match ();
		}
	}

	/// <summary>
	/// Shows both tap buttons at random spots. Touch1 lands in the left band from x = -438 to -138
	/// and Touch2 in the right band from 138 to 438, both with y from -230 to 230.
	/// </summary>
	IEnumerator RandomTouches()
	{
		yield return new WaitForSeconds (0.1f);
			
		Touch1.gameObject.SetActive (true);
		Touch2.gameObject.SetActive (true);

				
		Touch1.GetComponent<RectTransform>().localPosition = new Vector3 (Random.Range(-438f,-138f), Random.Range(-230, 230f), 0f);
		Touch2.GetComponent<RectTransform>().localPosition =  new Vector3 (Random.Range(138f, 438f), Random.Range(-230, 230f), 0f);
	}

	/// <summary>
	/// Sets the flag Update reads for Player 1. It stays 1 until Match or the face-off start clears
	/// it.
	/// </summary>
	public void Touch_1()
	{
			player1Tapped=1;
	}

	public void Touch_2()
	{
			player2Tapped=1;
	}

	/// <summary>
	/// Returns to the main menu from anywhere. Every other panel is hidden, the characters go back
	/// to their start spots and idle textures, and the background is set to MainMenu if it shows
	/// something else.
	/// </summary>
	public void Menu()
	{
		Neocortex.onPlayingG(Neocortex.AdPlacement.INTERSTIAL);

		Start_Game.gameObject.SetActive (true);
		HowTo_Play.gameObject.SetActive (true);
		Audio_.gameObject.SetActive (true);
		Exit_.gameObject.SetActive (true);
		_MoreApps.gameObject.SetActive (true);
		
		Music_.gameObject.SetActive (false);
		SFX_.gameObject.SetActive (false);
		
		Back_.gameObject.SetActive (false);
		
		Quick_Match.gameObject.SetActive (false);
		
		_3Match.gameObject.SetActive (false);
		_5Match.gameObject.SetActive (false);
		Custom_Match.gameObject.SetActive (false);
		
		_Restart.gameObject.SetActive (false);
		
		_Start.gameObject.SetActive (false);
		
		Music_t.gameObject.SetActive (false);
		SFX_t.gameObject.SetActive (false);
		
		Player1Name_t.gameObject.SetActive (false);
		Player2Name_t.gameObject.SetActive (false);
		
		Custom_Matches_t.gameObject.SetActive (false);
		
		Player1Name_i.gameObject.SetActive (false);
		Player2Name_i.gameObject.SetActive (false);
		
		Custom_Matches_i.gameObject.SetActive (false);
		
		Player1Name_Gameplay.gameObject.SetActive (false);
		Player2Name_Gameplay.gameObject.SetActive (false);
		GameDecision.gameObject.SetActive (false);
		
		Touch1.gameObject.SetActive (false);
		Touch2.gameObject.SetActive (false);
		
		Player1.transform.position = new Vector3 (15, 0.1f, 2f);
		Player2.transform.position = new Vector3 (-15, 0.1f, 2f);
		
		Player1.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
		Player2.transform.localScale = new Vector3 (0.4f, 1f, 0.6f);
		
		Player1.GetComponent<Renderer> ().material.mainTexture = Character1_Idle;
		Player2.GetComponent<Renderer> ().material.mainTexture = Character2_Idle;
		
		_Menu.gameObject.SetActive (false);

		if (Background.GetComponent<Renderer> ().material.mainTexture != MainMenu) 
		{
			Background.GetComponent<Renderer> ().material.mainTexture = MainMenu;
		}

	}

	public void MoreApps()
	{
		
		Neocortex.showMoreAppsG ();
	
		Debug.Log("More Apps");
	}
	
}
