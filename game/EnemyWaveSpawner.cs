/*
 * Spawns enemy prefabs and power-ups at random x positions on the spawner's own y, and raises the
 * shared game speed over time. Start sizes everything from the main orthographic camera. Update
 * decides when a spawn is due and calls addEnemy, which picks what to create from GameManager
 * state and random rolls. All timing and sizing values are static, so every instance shares one
 * clock and one set of camera measurements. Start must run before the first spawn so that camWidth
 * and scaleMulti are set.
 */
using UnityEngine;

[System.Serializable]
public class EnemyWaveSpawner : MonoBehaviour{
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
	
	[System.NonSerialized]
	public static int rotation;
	
	//소환 pause를 위한 변수선언
	[System.NonSerialized]	
	public static float lastSpawn;
	/// <summary>
	/// Random delay drawn after each spawn. Update divides it by 3 before comparing, and the 0 set
	/// in Start makes the first spawn due as soon as time moves past lastSpawn.
	/// </summary>
	[System.NonSerialized]	
	public static float nextSpawn;
	
	/// <summary>
	/// Time of the last speed increase, which Update uses to space increases GameManager.speedInc
	/// seconds apart.
	/// </summary>
	[System.NonSerialized]
	public static float speedUp;
	
	/// <summary>
	/// Left bound of the current spawn range, with x2 as the right bound. Both are overwritten on
	/// every spawn, so they only hold the latest spawn's range.
	/// </summary>
	[System.NonSerialized]	
	public static float x1;
	
	[System.NonSerialized]	
	public static float x2;
	
	// Use this for initialization
	public virtual void Start () {
		// For an orthographic camera this is half the visible height, and multiplying by aspect
		// gives the half-width, so x from -camWidth to camWidth spans the view.
		camHeight = Camera.main.orthographicSize;
		camWidth = camHeight * Camera.main.aspect;
		scaleMulti = camWidth / 3.191279f;
		// Starting both clocks at the current time, with nextSpawn at 0, makes the first spawn
		// happen on the first frame where time has advanced.
		lastSpawn = Time.timeSinceLevelLoad;
		nextSpawn = 0;
		speedUp = Time.timeSinceLevelLoad;
	}
	// Update is called once per frame
	public virtual void Update () {
		// Waits a third of nextSpawn since the last spawn. With maxPause at 9, a roll between 2
		// and 9 gives a gap of about 0.67 to 3 seconds.
		if(Time.timeSinceLevelLoad > lastSpawn + nextSpawn / 3)
		{
			addEnemy();
			lastSpawn = Time.timeSinceLevelLoad;
			nextSpawn = Random.Range(2.0f,GameManager.maxPause);
		}
		
		// Raises speed by one every speedInc seconds until maxSpeed and shortens the longest pause
		// as speed rises. For speed 20, maxPause becomes 10 - 2 = 8.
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
		// Integer Random.Range excludes the upper bound, so randomDis is 1 to 29. The values 1-10
		// pick type 101, 11-18 type 102, 19-27 type 103 and 28-29 type 104, giving 10, 8, 9 and 2
		// chances in 29.
		int randomDis = Random.Range(1,30);
		
		levelUp++;
		powerUp++;
		
		// Yields 1 or 2. Outside mode 1, 2 selects the LR prefabs and 1 the RR prefabs, each half
		// the time.
		rotation = Random.Range(1,3);
		
		// On the call that brings the counter to 6, it restarts and a power-up spawns only if
		// bullets are below maxBullets. Otherwise nothing spawns on that call.
		if(powerUp == 6){
			powerUp = 0;
			if(GameManager.bullets < GameManager.maxBullets){
				// Insets the spawn x from each edge by a margin scaled with scaleMulti. With
				// scaleMulti 1 and camWidth 3.191279, the range is about -2.857 to 2.857, and the
				// power-up is drawn at half scale.
				x1 = -camWidth +0.334f*scaleMulti;
				x2 = camWidth -0.334f*scaleMulti;
				spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
				GameObject spawnedEnemy = Instantiate(powerUpPrefab,spawnPoint,Quaternion.identity) as GameObject;
				spawnedEnemy.transform.localScale = new Vector3(scaleMulti * .5f, scaleMulti * .5f, 1);
			}
		}
		else if(GameManager.mode == 1)
		{
			if(randomDis <= 10){
			// Larger enemy types use larger margins, from 0.484 up to 1.924. With scaleMulti 1,
			// this range is about -2.707 to 2.707.
			x1 = -camWidth +0.484f*scaleMulti;
			x2 = camWidth -0.484f*scaleMulti;
			spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
			GameObject spawnedEnemy = Instantiate(enemy101, spawnPoint, Quaternion.identity) as GameObject;
			spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
			}
			else if(randomDis <= 18){
				x1 = -camWidth +0.974f*scaleMulti;
				x2 = camWidth -0.974f*scaleMulti;
				spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
				GameObject spawnedEnemy = Instantiate(enemy102, spawnPoint, Quaternion.identity) as GameObject;
				spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
			}
			else if(randomDis <= 27){
				x1 = -camWidth +1.434f*scaleMulti;
				x2 = camWidth -1.434f*scaleMulti;
				spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
				GameObject spawnedEnemy = Instantiate(enemy103, spawnPoint, Quaternion.identity) as GameObject;
				spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
			}
			else{
				x1 = -camWidth +1.924f*scaleMulti;
				x2 = camWidth -1.924f*scaleMulti;
				spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
				GameObject spawnedEnemy = Instantiate(enemy104, spawnPoint, Quaternion.identity) as GameObject;
				spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
			}
		}
		else{
			// Uses the same type odds and margins as mode 1, but chooses between the LR and RR
			// prefab sets.
			if(rotation > 1){
				if(randomDis <= 10){
					x1 = -camWidth +0.484f*scaleMulti;
					x2 = camWidth -0.484f*scaleMulti;
					spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy101LR, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
				}
				else if(randomDis <= 18){
					x1 = -camWidth +0.974f*scaleMulti;
					x2 = camWidth -0.974f*scaleMulti;
					spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy102LR, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
				}
				else if(randomDis <= 27){
					x1 = -camWidth +1.434f*scaleMulti;
					x2 = camWidth -1.434f*scaleMulti;
					spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy103LR, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
				}
				else{
					x1 = -camWidth +1.924f*scaleMulti;
					x2 = camWidth -1.924f*scaleMulti;
					spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy104LR, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
				}
			}else{
				if(randomDis <= 10){
					x1 = -camWidth +0.484f*scaleMulti;
					x2 = camWidth -0.484f*scaleMulti;
					spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy101RR, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
				}
				else if(randomDis <= 18){
					x1 = -camWidth +0.974f*scaleMulti;
					x2 = camWidth -0.974f*scaleMulti;
					spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy102RR, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
				}
				else if(randomDis <= 27){
					x1 = -camWidth +1.434f*scaleMulti;
					x2 = camWidth -1.434f*scaleMulti;
					spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy103RR, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
				}
				else{
					x1 = -camWidth +1.924f*scaleMulti;
					x2 = camWidth -1.924f*scaleMulti;
					spawnPoint = new Vector2(Random.Range(x1,x2),transform.position.y);
					GameObject spawnedEnemy = Instantiate(enemy104RR, spawnPoint, Quaternion.identity) as GameObject;
					spawnedEnemy.transform.localScale = new Vector3(scaleMulti, scaleMulti, 1);
				}
			}
		}

	}
}
