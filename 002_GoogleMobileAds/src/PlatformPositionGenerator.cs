using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// This places platforms above the current top one as the camera rises, picks a weighted type and
/// optional surface item, and culls platforms that fall below the screen.
/// </summary>
public class PlatformPositionGenerator : MonoBehaviour
{
    // instance
    protected static PlatformPositionGenerator singleton = null;
    public static PlatformPositionGenerator instance
    {
        get
        {
            // create 
            if (singleton == null)
            {
                // Falls back to a scene search the first time if OnEnable has not yet set the
                // instance.
                singleton = (PlatformPositionGenerator)FindObjectOfType(typeof(PlatformPositionGenerator));

                if (singleton == null)
                {
                    Debug.LogError("error no PlatformPositionGenerator in scene");
                }
            }
            return singleton;
        }
    }

    public PlatformHandler platformHandler;
    public Camera mainCamera;

    // pieces of information for the poition
    public Transform lowestCenterPos;
    public float gameAreaWidth = 56.7f;

    public float minVerticalPlatformSpacing = 2.0f;
    public float maxVerticalPlatformSpacing = 20.0f;

    // platform types that might spawn + the probberbility of them doing so
    [Serializable]
    public class PlatformData
    {
        public float appearAfterScore;         // score need to show this range
        /// <summary>
        /// This is a weight: each point adds one more entry to the pick list, so 3 is three times
        /// as likely as 1.
        /// </summary>
        public int probberbilityOfAppearing;   // how thick the dataset should be in the array
        public Platform platform;              // platform he spawn prefab
    }

    public PlatformData[] possiblePlatforms = new PlatformData[0];

    // random traps that may spawn either on or off a platform
    [Serializable]
    public class TrapData
    {        
        /// <summary>
        /// This works like the platform weight; 0 means the entry is never picked.
        /// </summary>
        public int proberbility = 1;
        public bool heart;
        public bool enemy;
        public float width;   // units along the x axie this trap might take
        public GameObject trap;
    }

    public TrapData[] traps = new TrapData[0];
    /// <summary>
    /// The chance is one in N: Random.Range(0, N) with an int is exclusive at the top, so 5 gives
    /// 1/5. A value of 1 means always.
    /// </summary>
    public int chanceOfTrap = 5;      // one in those chance for the spawn of trap

    // internal settings changes as we progress to create progressively harder levels
    private float currentMaxSpacing = 20.0f;
    private float currentMinSpacing  = 2.0f;

    // visible platform information
    public float startPlatformOffset = 5.0f;
    
    public void OnEnable()
    {
        // setup the instance
        if (singleton == null)
        {
            singleton = this;
        }

        else if (singleton != this)
        {
            // A second generator destroys itself, so only one drives spawning.
            Destroy(gameObject);
        }

        // setup initial spacings
        currentMaxSpacing = minVerticalPlatformSpacing;
        currentMinSpacing = minVerticalPlatformSpacing;
    }

	// Use this for initialization
	void Start () 
    {

	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // check if we need to spawn a trap or platform 
        if (platformHandler == null || mainCamera == null)
        {
            return;
        }

        // check that we have the latest platfrom
        float camHeight = mainCamera.ViewportToWorldPoint(new Vector3(0.5f, 1.0f, 0.0f)).y;

        float topPlatformHeight = 0.0f;

        // check the top platform is a suffcient distance away from the camera.
        if(platformHandler.loadedPlatformList.Count > 0)
        {
            // The last list entry is the top platform because GeneratePlatform always appends.
            topPlatformHeight = platformHandler.loadedPlatformList[platformHandler.loadedPlatformList.Count - 1].thisTrans.position.y;

            // check if the top of the screen is some distabce away from the top of the distance 
            if (camHeight > (topPlatformHeight - 3.0f))
            {
                // needs to spawn a new platform
                // find how far the platform should be from the top
                // work out how many meters away the platform should be  

                Platform availablePlatform = null;

                if (GameController.instance != null)
                {
                    float currentScore = GameController.instance.currentClimbingScore;
                    List<int> calculatedPlatformList = new List<int>();

                    // check what platforms we have availible based on scors
                    for (int i = 0; i < possiblePlatforms.Length; i++)
                    {
                        // Only types whose score threshold has been reached go into the pool, each
                        // added once per weight point.
                        if (currentScore >= possiblePlatforms[i].appearAfterScore)
                        {
                            // add this to the list based on the probberbilirr
                            for (int j = 0; j < possiblePlatforms[i].probberbilityOfAppearing; j++)
                            {
                                // shove it in
                                calculatedPlatformList.Add(i);
                            }
                        }
                    }

                    // check that we have anything in the list 
                    if (calculatedPlatformList.Count > 0)
                    {
                        // chose a random number betwen 0 and the number of items and we get our platform
                        int randomValue = UnityEngine.Random.Range(0, calculatedPlatformList.Count);

                        // get the prefray platform we get 
                        int plaformToSpawn = calculatedPlatformList[randomValue];

                        availablePlatform = possiblePlatforms[plaformToSpawn].platform;
                    }
                }

                
                // spawn the chose platform promberbilistically
                if (availablePlatform == null)
                {
                    // This happens when no type has unlocked yet or there is no GameController;
                    // nothing spawns and culling is skipped for this frame.
                    return;
                }

                // generate
                Platform spawendPlatform = GeneratePlatform(availablePlatform);

                // check that we are allowed a trap 
                if (spawendPlatform != null && traps.Length > 0)
                {
                    if (spawendPlatform.allowTraps)
                    {
                        // should we spawn a trap
                        int trapRoll = UnityEngine.Random.Range(0, this.chanceOfTrap);
                        if (trapRoll == 0)
                        {
                            // we should        
                            // spawn a trap instead
                            List<int> trapList = new List<int>();

                            // check for if we can spawn enimies 
                            bool showSpawnEnemies = spawendPlatform.allowEnimies;

                            // check if the player already has full health
                            bool atFullLives = false;
                            if (GameController.instance != null)
                            {
                                // At full lives, heart entries are left out of the pool, so health
                                // only appears when the player is missing some.
                                if (GameController.instance.GetLives == GameController.instance.totalLives)
                                {
                                    atFullLives = true;
                                }
                            }

                            // find how thick to make the dateset
                            for (int i = 0; i < traps.Length; i++)
                            {
                                // check for if we can spawn enemies 
                                if (!showSpawnEnemies && traps[i].enemy)
                                {
                                    continue;
                                }

                                // it should check for if it a health trap
                                if (traps[i].heart == false)
                                {
                                    // add to possible pickups
                                    for (int j = 0; j < traps[i].proberbility; j++)
                                    {
                                        trapList.Add(i);
                                    }
                                }
                                else
                                {
                                    // only offer health when the player is missing some
                                    if (!atFullLives)
                                    {
                                        for (int j = 0; j < traps[i].proberbility; j++)
                                        {
                                            trapList.Add(i);
                                        }
                                    }
                                }                                
                            }

                            if (trapList.Count > 0)
                            {
                                // choose
                                int trapSelected = trapList[UnityEngine.Random.Range(0, trapList.Count)];

                                // add the object the surface
                                spawendPlatform.CreateSurfaceObject(traps[trapSelected].trap, traps[trapSelected].width);
                            }
                        }
                    }
                }
            }
        }

        // remove un needed platforms
        RemoveUnNeededPlatforms();

	}

    // this allows us to ajust the rate the platforms spawn and coresponding in game score given by climbing the platforms 
    // the bigger the gap the mor plaforms spawn -> the less score the player gets for climbing
    public void SetMinAndMaxSpacing(float min, float max)
    {
        // The requested values are clamped to the inspector bounds. Min is not checked against
        // max, so Random.Range may get them reversed.
        if (max > maxVerticalPlatformSpacing)
        {
            currentMaxSpacing = maxVerticalPlatformSpacing;
        }
        else
        {
            currentMaxSpacing = max;
        }

        if (min < minVerticalPlatformSpacing)
        {
            currentMinSpacing = minVerticalPlatformSpacing;
        }
        else
        {
            currentMinSpacing = min;
        }
    }

    // use this to ensure that we always spawn enought starting platforms for the player
    public void GenerateStartingPlatforms()
    {
        if (platformHandler == null || mainCamera == null) 
        {
            return;
        }

        // spawn the initial platform
        GeneratePlatform(possiblePlatforms[0].platform, startPlatformOffset);

        // works out how far the bottome of the screen is
        float camHeight = mainCamera.ViewportToWorldPoint(new Vector3(0.5f, 0.0f, 0.0f)).y;

        // make sure we have spawned one platfrom - the initial platfrom might be lower then the bottom of the camera view area.
        if (platformHandler.loadedPlatformList.Count > 0)
        {
            // Platforms keep stacking until the top one is at least at the bottom of the view.
            // startPlatformOffset is added to every gap here, not only the first.
            while (platformHandler.loadedPlatformList[platformHandler.loadedPlatformList.Count - 1].thisTrans.position.y < camHeight)
            {
                GeneratePlatform(possiblePlatforms[0].platform, startPlatformOffset);
            }
        }
    }

    // other referenced palform generate methods
    public Platform GeneratePlatform(Platform platform, float ajustHeight = 0.0f)
    {
        // ensure we have a start position
        if (lowestCenterPos == null)
        {
            return null;
        }

        Vector3 spawnPosition = new Vector3(0.0f, 0.0f, 0.0f);
        // generate veritally
        // check that we have another platform to spawn on top of
        if (platformHandler.loadedPlatformList.Count == 0)
        {
            // nothing there - ajust based of lowest posotion
            float sizeOfGap = UnityEngine.Random.Range(currentMinSpacing, currentMaxSpacing);
            // The first platform is placed relative to lowestCenterPos; after that, each one goes
            // above the current top.
            spawnPosition.y = lowestCenterPos.transform.position.y + sizeOfGap + ajustHeight;
        }
        else
        {
            // ajust based of last position instead of the lowest
            float sizeOfGap = UnityEngine.Random.Range(currentMinSpacing, currentMaxSpacing);
            float topPos = platformHandler.loadedPlatformList[platformHandler.loadedPlatformList.Count - 1].thisTrans.position.y;
            spawnPosition.y = topPos + sizeOfGap + ajustHeight;
        }

        // generate horizontally based on width of platform        
        float horDiff = gameAreaWidth - platform.width;

        // ensure the platform doesn't fall outside of the game area
        spawnPosition.x = UnityEngine.Random.Range(-horDiff * 0.5f, horDiff * 0.5f);

        // actually create the platform in the sceene
        Platform newPlatform = UnityEngine.Object.Instantiate(platform);
        newPlatform.transform.parent = this.transform;
        newPlatform.transform.position = spawnPosition;

        // correct for wierd positioning problem
        newPlatform.thisTrans.SetLocalPosZ(0.0f);

        // add it to the loadedPlatform List
        platformHandler.loadedPlatformList.Add(newPlatform);

        return newPlatform;
    }

    // remove platforms that are not longer used
    public void RemoveUnNeededPlatforms()
    {
        // check if the player has passed a platform
        if (mainCamera == null)
        {
            return;
        }

        float botomOfScreen = mainCamera.ViewportToWorldPoint(new Vector3(0.5f, 0.0f, 0.0f)).y;
        // The small margin below the view keeps a platform from being removed while its edge is
        // still visible.
        botomOfScreen -= 0.19f;
        List<Platform> toRemove = new List<Platform>();

        // go through all the platforms
        foreach (Platform platform in platformHandler.loadedPlatformList)
        {
            // check if the platform is lowe than the bottom of camer
            if (platform.thisTrans.position.y < botomOfScreen)
            {
                // Removals are collected first, because removing from the list inside the foreach
                // would throw.
                toRemove.Add(platform);
            }            
        }
    
        // remove the platform
        foreach (Platform platformToRemove in toRemove)
        {
            GameObject.Destroy(platformToRemove.gameObject);
            platformHandler.loadedPlatformList.Remove(platformToRemove);
        }
    }

    // destory specific platotform this can be used in emergy cases so watch open
    public void RemoveSpecificPlatform(Platform platform)
    {
        // Destroy only takes effect at the end of the frame, but the list entry is removed right
        // away.
        GameObject.Destroy(platform.gameObject);
        platformHandler.loadedPlatformList.Remove(platform);
    }
}
