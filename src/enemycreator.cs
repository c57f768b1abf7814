/*
 * Spawns falling obstacles on a timer while a round is running, and raises the difficulty after
 * every ten spawns. Update adds frame time to the static respawnTimer. Once the timer passes
 * delayTime, the branch chosen by levelUp sets the next delay, draws a random index, instantiates
 * one prefab at y 10 and sets its obs1master speeder, then zeroes the timer and counts the spawn.
 * When the count reaches ten, levelUp advances and the timer is pushed negative to make a pause.
 * All timing state is static, and spawning stops as soon as a crash clears hero.game.
 */
using UnityEngine;

public class enemycreator : MonoBehaviour {

		/// <summary>
		/// Obstacle prefabs, and every one is used by some level. Each must carry an obs1master
		/// component, because its speeder is set right after Instantiate.
		/// </summary>
		public GameObject obs1, obs2, obs3, obs4, obs5, obs6, obs7, obs8, obs9, obs10, obs11, obs12, obs13;
		
		/// <summary>
		/// Each level branch assigns this just before it spawns, so the new value sets the wait
		/// before the next spawn, not the current one. Start does not reset it.
		/// </summary>
		public static float delayTime;
		/// <summary>
		/// This is zeroed after each spawn and set to -5 on level-up, which adds five seconds to
		/// that one gap.
		/// </summary>
		public static float respawnTimer;
		/// <summary>
		/// Spawns made in the current level. It only climbs from 0 to 10, and the check below
		/// resets it in the same frame that it reaches 10.
		/// </summary>
		public static int counter;

		/// <summary>
		/// Values 0 to 13 each pick their own spawn table, delay and speeder. Any value of 14 or
		/// more reuses the last table.
		/// </summary>
		public static int levelUp;
		private int tempScore;


		/// <summary>
		/// Only the level progress is reset here. respawnTimer and delayTime keep their static
		/// values.
		/// </summary>
		void Start () {
				counter = 0;
				levelUp = 0;
		}
		
		void Update () {
				// Spawning also needs hero.game to be true. hero clears that flag at the crash,
				// two seconds before gameOver is set, so no new obstacles appear during that gap.
				if (GameManager.gameStart && !GameManager.gameOver && hero.game)
				{
						respawnTimer = respawnTimer + Time.deltaTime;
						if (respawnTimer > delayTime)
						{
								// The level checks are separate ifs, but levelUp does not change
								// inside them, so exactly one branch runs per spawn.
								if (levelUp == 0)
								{
										delayTime = 0.5f;
										// Random.Range with float bounds can return the upper
										// bound, and the cast truncates. So 0 to 3.5 gives 0, 1
										// and 2 at full weight and 3 at half weight (only draws
										// from 3 to 3.5). Here 0 and 2 both place obs1 on the
										// left, so the left has weight 2 against 1.5 for the
										// right.
										int r = (int) Random.Range(0,3.5f);

										if (r == 0)
										{
												GameObject m = (GameObject) Instantiate(obs1, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 0.9f;
										}
										if (r == 1)
										{
												GameObject m = (GameObject) Instantiate(obs2, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 0.9f;
										}
										if (r == 2)
										{
												GameObject m = (GameObject) Instantiate(obs1, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 0.9f;
										}
										if (r == 3)
										{
												GameObject m = (GameObject) Instantiate(obs2, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 0.9f;
										}
								}

								if (levelUp == 1)
								{
										delayTime = 0.4f;
										// 0 to 2.5 gives 0 and 1 at full weight and 2 at half
										// weight, so the centred obs3 appears about one spawn in
										// five (0.5 of 2.5).
										int r1 = (int) Random.Range(0,2.5f);
										
										
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs1, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.1f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs2, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.1f;
										}
										if (r1 == 2)
										{
												GameObject m = (GameObject) Instantiate(obs3, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.1f;
										}
								}

								if (levelUp == 2)
								{
										delayTime = 0.4f;
										// 0 to 1.5 truncates to 0 for two thirds of the draws and
										// to 1 for the rest, so obs3 is twice as likely as obs4.
										int r1 = (int) Random.Range(0,1.5f);
										
										
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs3, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs4, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
								}

								if (levelUp == 3)
								{
										delayTime = 0.38f;
										int r1 = (int) Random.Range(0,2.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs1, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs2, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
										if (r1 == 2)
										{
												GameObject m = (GameObject) Instantiate(obs4, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
								}

								if (levelUp == 4)
								{
										// Four outcomes: the centred obs3 at index 3 comes up one
										// time in seven (0.5 of 3.5).
										delayTime = 0.35f;
										int r1 = (int) Random.Range(0,3.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs1, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs2, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
										if (r1 == 2)
										{
												GameObject m = (GameObject) Instantiate(obs4, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
										if (r1 == 3)
										{
												GameObject m = (GameObject) Instantiate(obs3, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.2f;
										}
								}

								if (levelUp == 5)
								{
										// The delay rises back to 0.4 from level 4's 0.35 while
										// speeder keeps climbing. obs6 goes left two times in
										// three.
										delayTime = 0.4f;
										int r1 = (int) Random.Range(0,1.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs6, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.25f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs6, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.25f;
										}
								}

								if (levelUp == 6)
								{
										delayTime = 0.4f;
										int r1 = (int) Random.Range(0,3.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs6, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.3f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs6, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.3f;
										}
										if (r1 == 2)
										{
												GameObject m = (GameObject) Instantiate(obs5, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.3f;
										}
										if (r1 == 3)
										{
												GameObject m = (GameObject) Instantiate(obs7, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.3f;
										}
								}

								if (levelUp == 7)
								{
										delayTime = 0.38f;
										int r1 = (int) Random.Range(0,1.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs5, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.45f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs7, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.45f;
										}
								}

								if (levelUp == 8)
								{
										delayTime = 0.38f;
										int r1 = (int) Random.Range(0,1.5f);
										if (r1 == 0)
										{
												// From here the side spawns sit at x ±1.4: obs8 goes
												// right and obs9 goes left.
												GameObject m = (GameObject) Instantiate(obs8, new Vector3(1.4f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.5f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs9, new Vector3(-1.4f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.5f;
										}
								}

								if (levelUp == 9)
								{
										delayTime = 0.35f;
										int r1 = (int) Random.Range(0,2.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs8, new Vector3(1.4f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.55f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs9, new Vector3(-1.4f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.55f;
										}
										if (r1 == 2)
										{
												GameObject m = (GameObject) Instantiate(obs10, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.55f;
										}
								}

								if (levelUp == 10)
								{
										delayTime = 0.33f;
										int r1 = (int) Random.Range(0,1.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs10, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.6f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs11, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.6f;
										}
								}

								if (levelUp == 11)
								{
										delayTime = 0.31f;
										int r1 = (int) Random.Range(0,2.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs8, new Vector3(1.4f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.6f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs9, new Vector3(-1.4f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.6f;
										}
										if (r1 == 2)
										{
												GameObject m = (GameObject) Instantiate(obs11, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.6f;
										}
								}

								if (levelUp == 12)
								{
										delayTime = 0.31f;
										int r1 = (int) Random.Range(0,3.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs8, new Vector3(1.4f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.65f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs9, new Vector3(-1.4f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.65f;
										}
										if (r1 == 2)
										{
												GameObject m = (GameObject) Instantiate(obs10, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.65f;
										}
										if (r1 == 3)
										{
												GameObject m = (GameObject) Instantiate(obs11, new Vector3(0f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.65f;
										}
								}

								if (levelUp == 13)
								{
										delayTime = 0.3f;
										int r1 = (int) Random.Range(0,1.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs13, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.75f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs12, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.75f;
										}
								}

								// Every level from 14 up lands here, so the spawns stop getting
								// harder. The only change from level 13 is speeder 1.8 instead of
								// 1.75.
								if (levelUp >= 14)
								{
										delayTime = 0.3f;
										int r1 = (int) Random.Range(0,1.5f);
										if (r1 == 0)
										{
												GameObject m = (GameObject) Instantiate(obs13, new Vector3(1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.8f;
										}
										if (r1 == 1)
										{
												GameObject m = (GameObject) Instantiate(obs12, new Vector3(-1.02f, 10f,0f),  Quaternion.identity);
												m.GetComponent<obs1master>().speeder = 1.8f;
										}
								}

								// The timer is zeroed rather than reduced by delayTime, so any
								// overshoot past the delay is dropped. At most one obstacle spawns
								// per frame.
								respawnTimer = 0;
								counter = counter + 1;
						}


						if (counter == 10) //Level up after 10 obstacles
						{
								// With level 0's delay of 0.5, the first level-1 obstacle comes
								// 5.5 s after the tenth level-0 one. The new level's own delay
								// applies only from its first spawn onward.
								respawnTimer = -5;
								counter = 0;
								levelUp = levelUp + 1;
						}

				}
				
		}
}
