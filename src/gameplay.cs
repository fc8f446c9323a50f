/*
 * Runs one race for a vehicle or racer carrying this component. On start it picks a time limit and
 * a checkpoint target from the level chosen in mainmenu, resets the shared race counters, fills
 * the coin and checkpoint labels, and removes native ads through AdsManager. During the race,
 * touching a checkpoint advances a static index that hides the reached child of gameManager's
 * checkpoint parent and shows the next one. It also pays 50 coins to the player tagged cars, and
 * at the last child opens the win panel for the player or the fail panel for a racer. Hitting an
 * Enemy, or a Building on every second hit, also fails the player.
 */
using UnityEngine;
using UnityEngine.UI;


public class gameplay : MonoBehaviour {


	public bool cambool;
	/// <summary>
	/// Count of checkpoints reached. It is static, so every gameplay component shares it, player
	/// and racers alike; Start sets it to 0 and OnTriggerEnter uses it as a child position under
	/// the checkpoint parent.
	/// </summary>
	public static int index=0;
	/// <summary>
	/// Coins earned in this race only, shown in ScoreText; the lasting total is kept separately
	/// under the PlayerPrefs key coins.
	/// </summary>
	public static int coins;
	public Text ScoreText;
	private float offset;
	public bool fuelloow;
	/// <summary>
	/// Checkpoints-left number shown in CheckPointText, taken from the level table in Start and
	/// lowered by one on each checkpoint except the final one.
	/// </summary>
	public static int checkpointcount;
	public Text CheckPointText;
    /// <summary>
    /// Building hits this race, static and reset in Start; OnCollisionEnter fails the player
    /// whenever it reaches an even number.
    /// </summary>
    public static int buildingcollission;


	public   bool timebool = true;
	/// <summary>
	/// Assigned in Start, so it refers to whichever gameplay component ran Start last.
	/// </summary>
	public static gameplay instance;
	// Use this for initialization
	void Start () {
		
		instance = this;
        buildingcollission = 0;
		fuelloow = false;

		// The three mode branches hold identical tables and differ only in which level field they
		// read: cars, jeeps or boats.
		if (mainmenu.currentmode == 1) {       // conditioon for selcting the mode for cars

            
			// Levels are stored 1-based, so subtracting 1 gives the table row; level 1 gives row
			// 0, a 120-second timer and 3 checkpoints. A level outside 1 to 24 matches no row and
			// leaves the timer and checkpointcount unchanged.
			if (mainmenu.currentlevelcar-1 == 0) {
				gameManager.instance.timer = 120f;		
                checkpointcount = 3;
			} else if (mainmenu.currentlevelcar-1 == 1) {
			
				gameManager.instance.timer = 110f;	
				checkpointcount = 5;
			} else if (mainmenu.currentlevelcar-1 == 2) {
		
				gameManager.instance.timer = 80f;		
				checkpointcount = 7;
			} else if (mainmenu.currentlevelcar-1 == 3) {
		
				gameManager.instance.timer = 90f;		
				checkpointcount = 8;
			} else if (mainmenu.currentlevelcar-1 == 4) {
		
				gameManager.instance.timer = 70f;	
				checkpointcount = 7;
			} else if (mainmenu.currentlevelcar-1 == 5) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 6;
			} else if (mainmenu.currentlevelcar-1 == 6) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 9;
			} else if (mainmenu.currentlevelcar-1 == 7) {
		
				gameManager.instance.timer = 200f;		
				checkpointcount = 15;
			} else if (mainmenu.currentlevelcar-1 == 8) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 19;
			}else if (mainmenu.currentlevelcar-1 == 9) {
		
				gameManager.instance.timer = 75f;	
				checkpointcount = 10;
			}else if (mainmenu.currentlevelcar-1 == 10) {
		
				gameManager.instance.timer = 62f;	
				checkpointcount = 10;
			}else if (mainmenu.currentlevelcar-1 == 11) {
		
				gameManager.instance.timer = 75f;	
				checkpointcount = 11;
			}else if (mainmenu.currentlevelcar-1 == 12) {
		
				gameManager.instance.timer = 65f;	
				checkpointcount = 11;
			}else if (mainmenu.currentlevelcar-1 == 13) {
		
				gameManager.instance.timer = 60f;	
				checkpointcount = 9;
			}else if (mainmenu.currentlevelcar-1 == 14) {
		
				gameManager.instance.timer = 50f;	
				checkpointcount = 8;
			}else if (mainmenu.currentlevelcar-1 == 15) {
		
				gameManager.instance.timer = 55f;	
				checkpointcount = 10;
			}else if (mainmenu.currentlevelcar-1 == 16) {
		
				gameManager.instance.timer = 85f;	
				checkpointcount = 13;
			}else if (mainmenu.currentlevelcar-1 == 17) {
		
				gameManager.instance.timer = 55f;	
				checkpointcount = 9;
			}else if (mainmenu.currentlevelcar-1 == 18) {
		
				gameManager.instance.timer = 80f;	
				checkpointcount = 15;
			}else if (mainmenu.currentlevelcar-1 == 19) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 4;
			}else if (mainmenu.currentlevelcar-1 == 20) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 6;
			}else if (mainmenu.currentlevelcar-1 == 21) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 7;
			}else if (mainmenu.currentlevelcar-1 == 22) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 9;
			}else if (mainmenu.currentlevelcar-1 == 23) {
		
				gameManager.instance.timer = 200f;
				checkpointcount = 8;

			}


			/***********************************************************/
			Screen.sleepTimeout = SleepTimeout.NeverSleep; // for fixing screen lock problem

			// Static race counters are reset here because static fields keep their values when a
			// new scene loads.
			coins = 0;
			cambool = false;

			index = 0;

			                            /************sething the text for the text for coins and checkpoint ****************/
			ScoreText.text = coins.ToString ();
			// The label shows the table value, but progress itself is driven by the child count of
			// the checkpoint parent, which the table does not read.
			CheckPointText.text = checkpointcount.ToString ();
			print (gameManager.instance.checkPointParent.transform.childCount); // for finding the childen of the checkpoint parent
                                                                        /***************************checkpint end--check condition**********************************/


		} else if (mainmenu.currentmode == 2) {  // conditioon for selcting the mode for jeeps


            // Same lookup as the cars table, read from the jeep level.
            if (mainmenu.currentleveljeep-1 ==0) {
				gameManager.instance.timer = 120f;		
				checkpointcount = 3;
			} else if (mainmenu.currentleveljeep-1 ==1) {
			
				gameManager.instance.timer = 110f;	
				checkpointcount = 5;
			} else if (mainmenu.currentleveljeep-1 ==2) {
		
				gameManager.instance.timer = 80f;		
				checkpointcount = 7;
			} else if (mainmenu.currentleveljeep-1 ==3) {
		
				gameManager.instance.timer = 90f;		
				checkpointcount = 8;
			} else if (mainmenu.currentleveljeep-1 ==4) {
		
				gameManager.instance.timer = 70f;	
				checkpointcount = 7;
			} else if (mainmenu.currentleveljeep-1 ==5) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 6;
			} else if (mainmenu.currentleveljeep-1 ==6) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 9;
			} else if (mainmenu.currentleveljeep-1 ==7) {
		
				gameManager.instance.timer = 200f;		
				checkpointcount = 15;
			} else if (mainmenu.currentleveljeep-1 ==8) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 19;
			}else if (mainmenu.currentleveljeep-1 ==9) {
		
				gameManager.instance.timer = 75f;	
				checkpointcount = 10;
			}else if (mainmenu.currentleveljeep-1 ==10) {
		
				gameManager.instance.timer = 62f;	
				checkpointcount = 10;
			}else if (mainmenu.currentleveljeep-1 ==11) {
		
				gameManager.instance.timer = 75f;	
				checkpointcount = 11;
			}else if (mainmenu.currentleveljeep-1 ==12) {
		
				gameManager.instance.timer = 65f;	
				checkpointcount = 11;
			}else if (mainmenu.currentleveljeep-1 ==13) {
		
				gameManager.instance.timer = 60f;	
				checkpointcount = 9;
			}else if (mainmenu.currentleveljeep-1 ==14) {
		
				gameManager.instance.timer = 50f;	
				checkpointcount = 8;
			}else if (mainmenu.currentleveljeep-1 ==15) {
		
				gameManager.instance.timer = 55f;	
				checkpointcount = 10;
			}else if (mainmenu.currentleveljeep-1 ==16) {
		
				gameManager.instance.timer = 85f;	
				checkpointcount = 13;
			}else if (mainmenu.currentleveljeep-1 ==17) {
		
				gameManager.instance.timer = 55f;	
				checkpointcount = 9;
			}else if (mainmenu.currentleveljeep-1 ==18) {
		
				gameManager.instance.timer = 80f;	
				checkpointcount = 15;
			}else if (mainmenu.currentleveljeep-1 ==19) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 4;
			}else if (mainmenu.currentleveljeep-1 ==20) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 6;
			}else if (mainmenu.currentleveljeep-1 ==21) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 7;
			}else if (mainmenu.currentleveljeep-1 ==22) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 9;
			}else if (mainmenu.currentleveljeep-1 ==23) {
		
				gameManager.instance.timer = 200f;
				checkpointcount = 8;

			}

			/***********************************************************/
			Screen.sleepTimeout = SleepTimeout.NeverSleep; // for fixing screen lock problem

			coins = 0;
			cambool = false;

			index = 0;

			/************sething the text for the text for coins and checkpoint ****************/
			ScoreText.text = coins.ToString ();
			CheckPointText.text = checkpointcount.ToString ();
			print (gameManager.instance.checkPointParent.transform.childCount); // for finding the childen of the checkpoint parent
			/***************************checkpint end--check condition**********************************/

		} else if (mainmenu.currentmode == 3) {   // conditioon for selcting the mode for boats

            
			// Same lookup again, read from the boat level.
			if (mainmenu.currentlevelboat-1 == 0) {
				gameManager.instance.timer = 120f;		
				checkpointcount = 3;
			} else if (mainmenu.currentlevelboat-1 == 1) {
			
				gameManager.instance.timer = 110f;	
				checkpointcount = 5;
			} else if (mainmenu.currentlevelboat-1 == 2) {
		
				gameManager.instance.timer = 80f;		
				checkpointcount = 7;
			} else if (mainmenu.currentlevelboat-1 == 3) {
		
				gameManager.instance.timer = 90f;		
				checkpointcount = 8;
			} else if (mainmenu.currentlevelboat-1 == 4) {
		
				gameManager.instance.timer = 70f;	
				checkpointcount = 7;
			} else if (mainmenu.currentlevelboat-1 == 5) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 6;
			} else if (mainmenu.currentlevelboat-1 == 6) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 9;
			} else if (mainmenu.currentlevelboat-1 == 7) {
		
				gameManager.instance.timer = 200f;		
				checkpointcount = 15;
			} else if (mainmenu.currentlevelboat-1 == 8) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 19;
			}else if (mainmenu.currentlevelboat-1 == 9) {
		
				gameManager.instance.timer = 75f;	
				checkpointcount = 10;
			}else if (mainmenu.currentlevelboat-1 == 10) {
		
				gameManager.instance.timer = 62f;	
				checkpointcount = 10;
			}else if (mainmenu.currentlevelboat-1 == 11) {
		
				gameManager.instance.timer = 75f;	
				checkpointcount = 11;
			}else if (mainmenu.currentlevelboat-1 == 12) {
		
				gameManager.instance.timer = 65f;	
				checkpointcount = 11;
			}else if (mainmenu.currentlevelboat-1 == 13) {
		
				gameManager.instance.timer = 60f;	
				checkpointcount = 9;
			}else if (mainmenu.currentlevelboat-1 == 14) {
		
				gameManager.instance.timer = 50f;	
				checkpointcount = 8;
			}else if (mainmenu.currentlevelboat-1 == 15) {
		
				gameManager.instance.timer = 55f;	
				checkpointcount = 10;
			}else if (mainmenu.currentlevelboat-1 == 16) {
		
				gameManager.instance.timer = 85f;	
				checkpointcount = 13;
			}else if (mainmenu.currentlevelboat-1 == 17) {
		
				gameManager.instance.timer = 55f;	
				checkpointcount = 9;
			}else if (mainmenu.currentlevelboat-1 == 18) {
		
				gameManager.instance.timer = 80f;	
				checkpointcount = 15;
			}else if (mainmenu.currentlevelboat-1 == 19) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 4;
			}else if (mainmenu.currentlevelboat-1 == 20) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 6;
			}else if (mainmenu.currentlevelboat-1 == 21) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 7;
			}else if (mainmenu.currentlevelboat-1 == 22) {
		
				gameManager.instance.timer = 200f;	
				checkpointcount = 9;
			}else if (mainmenu.currentlevelboat-1 == 23) {
		
				gameManager.instance.timer = 200f;
				checkpointcount = 8;

			}

			/***********************************************************/
			Screen.sleepTimeout = SleepTimeout.NeverSleep; // for fixing screen lock problem

			coins = 0;
			cambool = false;

			index = 0;

			/************sething the text for the text for coins and checkpoint ****************/
			ScoreText.text = coins.ToString ();
			CheckPointText.text = checkpointcount.ToString ();
			print (gameManager.instance.checkPointParent.transform.childCount); // for finding the childen of the checkpoint parent
			/***************************checkpint end--check condition**********************************/



		}


		// GetInt returns 0 when the key was never saved, so the large and small native ads are
		// destroyed unless removeads was stored as a nonzero value.
		if (PlayerPrefs.GetInt ("removeads") == 0) {
			AdsManager.Instance.Nativealargedestroy ();
			AdsManager.Instance.NativeaSmalldestroy ();


		}
        // The medium native ad is destroyed whatever the removeads setting.
        AdsManager.Instance.Nativeamediumdestroy();





	}
	
	// Update is called once per frame
	void Update () {



	}

	/// <summary>
	/// Handles reaching a checkpoint for both the player, tagged cars, and racers, tagged racer;
	/// only the player earns coins, and which of them touches the last checkpoint decides win or
	/// loss.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{

		// Only objects tagged CheckPoint count; since each touch hides the reached child and shows
		// the next, touches normally follow the child order.
		if (col.gameObject.tag == "CheckPoint") {

		
			// Incremented before any check, so index equals the number of checkpoints reached and
			// index minus 1 is the child just touched.
			index++;
			// Plays the checkpoint sound at full volume on every touch, racers' included.
			gameManager.instance.audio.PlayOneShot(gameManager.instance.CheckPointaudiclip,1f);


			print (col.name);
			print ("checkPoint collected");

			// With three children, the first touch gives index 1, hiding child 0 and showing child
			// 1; the second gives 2, hiding 1 and showing 2; the third gives 3, which equals
			// childCount and goes to the final block below instead.
			if (index < gameManager.instance.checkPointParent.transform.childCount) {
				checkpointcount--;
				CheckPointText.text = checkpointcount.ToString ();
			
				// to next checkpoint
				gameManager.instance.checkPointParent.transform.GetChild (index - 1).gameObject.SetActive (false);
				gameManager.instance.checkPointParent.transform.GetChild (index).gameObject.SetActive (true);


				//score addup when player collids the checkpoint
				if (gameObject.tag == "cars") {
					print ("Player score addded");
					// Adds 50 to the saved total and to this race's coins.
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 50);
					coins += 50;
					ScoreText.text = coins.ToString ();
					print (PlayerPrefs.GetInt ("coins")); // just to track the coins in the debug

					print ("player index: " + index);

				}// no score addup when enemy collids the checkpoint
				else if (gameObject.tag == "racer") {
				
					print ("no score added");
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") );

					print ("RAcer index: " + index);

				}

			} 
			// to execute  when the player or enemy crosses the last chekpoint (winning condition)
			if (index == gameManager.instance.checkPointParent.transform.childCount) {

				//score addup when player collids the checkpoint
				if (gameObject.tag == "cars") {
					// The final checkpoint also pays 50, so with three children the player earns
					// 150 in the race.
					PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 50);
					coins += 50;
					ScoreText.text = coins.ToString ();
					print (PlayerPrefs.GetInt ("coins"));

					print ("player index: " + index);
					print ("Last check point collected Player");

					// The last child stays active, so its collider is disabled to keep further
					// touches from running this block again.
					gameManager.instance.checkPointParent.transform.GetChild (index - 1).gameObject.GetComponent<BoxCollider>().enabled = false; // for completely making the box collider deactive

					// game win condition
					gameManager.instance.GameWinPanel();

				}// no score addup when enemy collids the checkpoint
				else if (gameObject.tag == "racer") {

					// A racer reaching the last child ends the race as a loss for the player.
					print ("RAcer index: " + index);
					print ("Last check point collected by Racer");

					gameManager.instance.checkPointParent.transform.GetChild (index - 1).gameObject.GetComponent<BoxCollider>().enabled = false;// for completely making the box collider deactive

					// game fail loose condition
					gameManager.instance.GameFailPanel();

				}

			}
	
		}
	}
		


	void OnCollisionEnter(Collision col)
	{
		// The completePannel check keeps collisions after the race has ended from opening the fail
		// panel; the player car's controller speed is set to 0 before failing.
		if (col.gameObject.tag == "Enemy" && gameObject.tag == "cars" && !gameManager.instance.completePannel.activeSelf) { // if the enemy collided the player car then game failed
			print ("You collided with the enemy");
			GetComponent<RCCCarControllerV2> ().speed = 0f;
			gameManager.instance.GameFailPanel(); // game fail condition



		}

        // Building hits count only for the player and only while the complete panel is hidden.
        if (col.gameObject.tag == "Building" && gameObject.tag == "cars" && !gameManager.instance.completePannel.activeSelf)
        {

            buildingcollission++;
            print("Collided with Building");
            // Fails on every even hit, the 2nd, 4th and so on, because the counter is only reset
            // in Start.
            if (buildingcollission%2==0)
            {
                print("You collided with the building 2 times");
                gameManager.instance.GameFailPanel(); // game fail condition
            }
        }


	}




	}
