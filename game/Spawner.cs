/*
 * Spawns enemy prefabs and power-ups at random x positions on the spawner's y and raises the
 * shared game speed over time. Update calls addEnemy once the randomized pause has elapsed.
 * addEnemy either places a power-up or hands off to spawnEnemy, which advances the counters and
 * creates one enemy chosen from the mode and random rolls. Only spawnEnemy increments powerUp, and
 * addEnemy tests it first, so a power-up turn comes after six enemies. When bullets are full, an
 * enemy spawns in its place. All state is static and shared by every instance, and Start must run
 * first to set the camera-derived sizes.
 */
using UnityEngine;

[System.Serializable]
public class Spawner : MonoBehaviour{
	public Camera mainCam;
	
	//Enemy
	public GameObject enemy101;
	public GameObject enemy102;
	public GameObject enemy103;
	public GameObject enemy104;
	
	//Enemy Ratation
	public GameObject enemy101LR;
	public GameObject enemy102LR;
	public GameObject enemy103LR;
	public GameObject enemy104LR;
	
	public GameObject enemy101RR;
	public GameObject enemy102RR;
	public GameObject enemy103RR;
	public GameObject enemy104RR;
	
	public GameObject powerUpPrefab;
								 
	
	[System.NonSerialized]
	public static float camHeight;
	[System.NonSerialized]
	public static float camWidth;
	[System.NonSerialized]
	public static float scaleMulti;
	[System.NonSerialized]
	public static Vector2 spawnPoint = new Vector2(0,0);
	[System.NonSerialized]
	public static int levelUp;
	[System.NonSerialized]
	public static int powerUp;
	
	//소환 pause를 위한 변수선언
	[System.NonSerialized]	
	public static float lastSpawn;
	/// <summary>
	/// Pause rolled after each spawn, between 2 and maxPause, of which Update only waits a third.
	/// </summary>
	[System.NonSerialized]	
	public static float nextSpawn;
	
	/// <summary>
	/// Time of the last speed increase, which keeps increases GameManager.speedInc seconds apart.
	/// </summary>
	[System.NonSerialized]
	public static float speedUp;
	
	/// <summary>
	/// Left bound of the spawn range, with x2 as the right bound. Both are recomputed for each
	/// object from its margin.
	/// </summary>
	[System.NonSerialized]	
	public static float x1;
	
	[System.NonSerialized]	
	public static float x2;
	
	/// <summary>
	/// Rolled as 1 or 2 per enemy. Outside mode 1, 2 selects LR prefabs and 1 selects RR prefabs.
	/// </summary>
	[System.NonSerialized]	
	public static int rotation;
	
	// Use this for initialization
	public virtual void Start () {
		// Half the visible height of the orthographic camera. Times aspect, it gives the
		// half-width that bounds every spawn x.
		camHeight = Camera.main.orthographicSize;
		camWidth = camHeight * Camera.main.aspect;
		scaleMulti = camWidth / 3.191279f;
		// With nextSpawn at 0, the first spawn fires on the first frame after Start where time has
		// advanced.
		lastSpawn = Time.timeSinceLevelLoad;
		nextSpawn = 0;
		speedUp = Time.timeSinceLevelLoad;
	}
	// Update is called once per frame
	public virtual void Update () {
		// With maxPause at 6, the roll of 2 to 6 gives a gap of about 0.67 to 2 seconds between
		// spawns.
		if(Time.timeSinceLevelLoad > lastSpawn + nextSpawn / 3)
		{
			addEnemy();
			lastSpawn = Time.timeSinceLevelLoad;
			nextSpawn = Random.Range(2.0f,GameManager.maxPause);
		}
		
		// Adds one to speed every speedInc seconds until maxSpeed. At speed 50, maxPause drops to
		// 10 - 5 = 5.
		if(GameManager.speed < GameManager.maxSpeed)
		{
			if(Time.timeSinceLevelLoad > speedUp + GameManager.speedInc)
			{
				GameManager.speed += 1;
				speedUp = Time.timeSinceLevelLoad;
				GameManager.maxPause = 10-(GameManager.speed/10);
			}
		}
	}
	
	//장애물 생성하기
	public virtual void addEnemy()
	{
		// Tested before spawnEnemy increments the counter, so enemies 1 to 6 raise it to 6. The
		// seventh call then resets it and places a power-up.
		if(powerUp == 6){
			powerUp = 0;
			// When bullets already equal maxBullets, an enemy spawns instead and takes the counter
			// from 0 to 1. The next check still comes after six enemies in total.
			if(GameManager.bullets < GameManager.maxBullets){
				// Margin of 0.334 scaled units from each edge. With scaleMulti 1 and camWidth
				// 3.191279, x falls between about -2.857 and 2.857.
				x1 = -Spawner.camWidth +0.334f*scaleMulti;
				x2 = Spawner.camWidth -0.334f*scaleMulti;
				Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
				GameObject spawnedEnemy = Instantiate(powerUpPrefab,spawnPoint,Quaternion.identity) as GameObject;
				// Power-ups are drawn at half of scaleMulti.
				spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti * .5f, Spawner.scaleMulti * .5f, 1);
			}else{
				spawnEnemy();
			}
		}
		else{
			spawnEnemy();
		}
	}
	public virtual void spawnEnemy()
	{
			// Integer Random.Range excludes 30, so randomDis is 1 to 29. The four branches below
			// cover 10, 8, 9 and 2 of those values.
			int randomDis = Random.Range(1,30);
			
			// levelUp counts every enemy spawned. Being static and not reset in Start, it keeps
			// counting across scene reloads.
			levelUp++;
			powerUp++;

			rotation = Random.Range(1,3);
			
			// Mode 1 uses the plain prefabs. Any other mode picks an LR or RR variant from
			// rotation, with the same type odds and margins.
			if(GameManager.mode == 1)
			{
				if(randomDis <= 10){
				// Wider types get larger margins, from 0.484 to 1.924. With scaleMulti 1, type 101
				// spawns between about -2.707 and 2.707.
				x1 = -Spawner.camWidth +0.484f*scaleMulti;
				x2 = Spawner.camWidth -0.484f*scaleMulti;
				Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
				GameObject spawnedEnemy = Instantiate(enemy101, spawnPoint, Quaternion.identity) as GameObject;
				spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
				}
				else if(randomDis <= 18){
					x1 = -Spawner.camWidth +0.974f*scaleMulti;
					x2 = Spawner.camWidth -0.974f*scaleMulti;
					Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy102, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
				}
				else if(randomDis <= 27){
					x1 = -Spawner.camWidth +1.434f*scaleMulti;
					x2 = Spawner.camWidth -1.434f*scaleMulti;
					Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy103, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
				}
				else{
					x1 = -Spawner.camWidth +1.924f*scaleMulti;
					x2 = Spawner.camWidth -1.924f*scaleMulti;
					Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy104, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
				}
			}
			else{
				// Rotation 2 gives LR prefabs and rotation 1 gives RR prefabs, each with
				// probability one half.
				if(rotation > 1){
					if(randomDis <= 10){
						x1 = -Spawner.camWidth +0.484f*scaleMulti;
						x2 = Spawner.camWidth -0.484f*scaleMulti;
						Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
						GameObject spawnedEnemy = Instantiate(enemy101LR, spawnPoint, Quaternion.identity) as GameObject;
						spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
					}
					else if(randomDis <= 18){
						x1 = -Spawner.camWidth +0.974f*scaleMulti;
						x2 = Spawner.camWidth -0.974f*scaleMulti;
						Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
						GameObject spawnedEnemy = Instantiate(enemy102LR, spawnPoint, Quaternion.identity) as GameObject;
						spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
					}
					else if(randomDis <= 27){
						x1 = -Spawner.camWidth +1.434f*scaleMulti;
						x2 = Spawner.camWidth -1.434f*scaleMulti;
						Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
						GameObject spawnedEnemy = Instantiate(enemy103LR, spawnPoint, Quaternion.identity) as GameObject;
						spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
					}
					else{
						x1 = -Spawner.camWidth +1.924f*scaleMulti;
						x2 = Spawner.camWidth -1.924f*scaleMulti;
						Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
						GameObject spawnedEnemy = Instantiate(enemy104LR, spawnPoint, Quaternion.identity) as GameObject;
						spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
					}
				}else{
					if(randomDis <= 10){
						x1 = -Spawner.camWidth +0.484f*scaleMulti;
						x2 = Spawner.camWidth -0.484f*scaleMulti;
						Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
						GameObject spawnedEnemy = Instantiate(enemy101RR, spawnPoint, Quaternion.identity) as GameObject;
						spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
					}
					else if(randomDis <= 18){
						x1 = -Spawner.camWidth +0.974f*scaleMulti;
						x2 = Spawner.camWidth -0.974f*scaleMulti;
						Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
						GameObject spawnedEnemy = Instantiate(enemy102RR, spawnPoint, Quaternion.identity) as GameObject;
						spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
					}
					else if(randomDis <= 27){
						x1 = -Spawner.camWidth +1.434f*scaleMulti;
						x2 = Spawner.camWidth -1.434f*scaleMulti;
						Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
						GameObject spawnedEnemy = Instantiate(enemy103RR, spawnPoint, Quaternion.identity) as GameObject;
						spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
					}
					else{
						x1 = -Spawner.camWidth +1.924f*scaleMulti;
						x2 = Spawner.camWidth -1.924f*scaleMulti;
						Spawner.spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
						GameObject spawnedEnemy = Instantiate(enemy104RR, spawnPoint, Quaternion.identity) as GameObject;
						spawnedEnemy.transform.localScale = new Vector3(Spawner.scaleMulti, Spawner.scaleMulti, 1);
					}
				}
		}
		
	}
}
