/*
 * Drives an endless runner from the player's forward position. Every frame it reads this object's
 * x to pick a lane, and its z to decide what to spawn ahead. Three counters share one pattern: a
 * window where z modulo a period lies strictly between 0 and 1, plus a stored period index, so
 * each period fires at most once. Every 40 units it spawns a side-lane obstacle or coin, every 50
 * units a centre-lane character plus a higher forward speed, and every 2 units it adds eight
 * points. Score and coin totals are statics that other components read and change.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;
[Serializable]
public class UpdaterScript : MonoBehaviour
{
    public bool first;
    /// <summary>
    /// Obstacle period in z units; Start sets 40, so spawn checks happen near z = 40, 80, 120 and
    /// so on.
    /// </summary>
    public int gap;
    /// <summary>
    /// Index of the last obstacle period handled; starting at 0 means the first window, z between 0
    /// and 1, gives current 0 and spawns nothing.
    /// </summary>
    public int previous;
    public int current;
    public int rand;
    public int item;
    public int groundheight;
    public int cargap;
    public int carrand;
    public int previouscar;
    public int currentcar;
    /// <summary>
    /// Score period; with 2 units per period and 8 points each, the score grows by about 4 per unit
    /// travelled.
    /// </summary>
    public int scoregap;
    public int previousscore;
    public int currentscore;
    public int planegap;
    public int previousplane;
    public int currentplane;
    /// <summary>
    /// Shared run score; Start leaves it alone, while collision.gameOver saves it and sets it back
    /// to 0.
    /// </summary>
    [NonSerialized] public static int score;
    /// <summary>
    /// Coin total incremented by coinpick and displayed by goCoin.
    /// </summary>
    [NonSerialized] public static int coincount;
    [NonSerialized] public static float carSpeed;
    [NonSerialized] public static float x;
    public int mul;
    public Text PlayingScore;
    public Text PlayingCoin;
    public int planeheight;
    public Transform BuildTrap;
    public Transform BuildBarricadeleft;
    public Transform BuildBarricadeRight;
    public Transform BuildRock;
    public Transform BuildCoin;
    public Transform BuildLyconCoin;
    public Transform BuildTree;
    public Transform BuildDog;
    public Transform BuildLycan;
    public Transform BuildMan1;
    public Transform BuildMan2;
    public Transform BuildMan3;
    public Transform BuildBull;
    public Transform builtPlane2;
    public Transform builtbridge;
    public float bridgemux;
    public float xpos;
    public float coinpos;
    public int xposcount;
    public int lionstart;
    public int runstart;
    public int assassinstart;
    /// <summary>
    /// Multiplier of gap for the obstacle spawn distance: 40 × 2 puts obstacles 80 units ahead of
    /// the player.
    /// </summary>
    public int omul;
    public int randvar;
    public virtual void Start()
    {
        carSpeed = 5;
        first = false;
        gap = 40;
        planegap = 490;
        cargap = 50;
        scoregap = 2;
        previous = 0;
        PlayingScore.text = RuntimeServices.op_Addition("Score:", 0);
        PlayingCoin.text = RuntimeServices.op_Addition("Coin:", 0);
        xpos = 0;
        xposcount = 0;
        coinpos = 0;
        lionstart = 400;
        runstart = 800;
        assassinstart = 1200;
        omul = 2;
        bridgemux = 1.8f;
        randvar = 90;
        groundheight = 0;
        planeheight = 0;
    }

    public virtual void Update()
    {
        // Lane from x: above 3 is the right lane (xposcount 2, spawn x 3.5), below -3 the left
        // lane (0, -3.5), otherwise the centre (1, 0); for example x = 3.2 gives lane 2.
        if (!(transform.position.x <= 3f))
        {
            xpos = 3.5f;
            xposcount = 2;
        }
        else if (!(transform.position.x >= -3f))
        {
            xpos = -3.5f;
            xposcount = 0;
        }
        else
        {
            xpos = 0;
            xposcount = 1;
        }

        // Runs only when z modulo 40 lies strictly between 0 and 1; C# keeps the sign of z in %,
        // so negative z never passes. For example z = 80.5 leaves 0.5 and period index 2.
        if (!(transform.position.z % gap <= 0f))
        {
            if (!(transform.position.z % gap >= 1f))
            {
                current = (int) (transform.position.z / gap);
                // A new period index means this window has not been handled yet, so further frames
                // inside the same window skip spawning.
                if (previous != current)
                {
                    // Range with int bounds excludes the maximum, so rand is 0 to 99; items 0 to 5
                    // come out with chances of 20, 21, 5, 20, 10 and 24 percent.
                    rand = UnityEngine.Random.Range(0, 100);
                    if (rand < 20)
                        item = 0;
                    else
                        item = rand <= 40 ? 1 : (rand <= 45 ? 2 : (rand <= 65 ? 3 : (rand <= 75 ? 4 : 5)));

                    randvar = UnityEngine.Random.Range(0, 100);
                    if (randvar < 30)
                        bridgemux = 1.8f;
                    else
                        bridgemux = randvar < 60 ? 2 : 1f;
                    // Obstacles spawn only when the player is in a side lane; in the centre lane
                    // (xposcount 1) nothing appears for that period. The left branch uses
                    // BuildBarricadeleft for item 1 and the right branch uses BuildBarricadeRight;
                    // otherwise the two branches match.
                    if (xposcount == 0)
                    {
                        if (item == 0)
                            UnityEngine.Object.Instantiate(BuildTrap,
                                new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                Quaternion.identity);
                        else if (item == 1)
                            UnityEngine.Object.Instantiate(BuildBarricadeleft,
                                new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                Quaternion.identity);
                        else if (item == 2)
                            UnityEngine.Object.Instantiate(BuildRock,
                                new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                Quaternion.identity);
                        else if (item == 3)
                            UnityEngine.Object.Instantiate(BuildLyconCoin,
                                new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                Quaternion.Euler(0, 180, 0));
                        else if (item == 4)
                            UnityEngine.Object.Instantiate(BuildCoin,
                                new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                Quaternion.identity);
                        else if (item == 5)
                            UnityEngine.Object.Instantiate(BuildTree,
                                new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                Quaternion.identity);
                    }
                    else
                    {
                        if (xposcount == 2)
                        {
                            if (item == 0)
                                UnityEngine.Object.Instantiate(BuildTrap,
                                    new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                    Quaternion.identity);
                            else if (item == 1)
                                UnityEngine.Object.Instantiate(BuildBarricadeRight,
                                    new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                    Quaternion.identity);
                            else if (item == 2)
                                UnityEngine.Object.Instantiate(BuildRock,
                                    new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                    Quaternion.identity);
                            else if (item == 3)
                                UnityEngine.Object.Instantiate(BuildLyconCoin,
                                    new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                    Quaternion.Euler(0, 180, 0));
                            else if (item == 4)
                                UnityEngine.Object.Instantiate(BuildCoin,
                                    new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                    Quaternion.identity);
                            else if (item == 5)
                                UnityEngine.Object.Instantiate(BuildTree,
                                    new Vector3(xpos, planeheight, transform.position.z + gap * omul),
                                    Quaternion.identity);
                        }
                    }
                }

                // Stored on every frame in the window, spawn or not, so the next period has a
                // value to compare against.
                previous = (int) (transform.position.z / gap);
            }
        }

        if (!(transform.position.z % cargap <= 0f))
        {
            if (!(transform.position.z % cargap >= 1f))
            {
                if (!(transform.position.z <= 0))
                {
                    currentcar = (int) (transform.position.z / cargap);
                    if (previouscar != currentcar)
                    {
                        // Each new 50-unit period adds 0.7 to the shared forward speed until it
                        // reaches 50; from 49.9 one step gives 50.6, and then growth stops.
                        if (!(myFirstPersonController.forwardSpeed >= 50f))
                        {
                            myFirstPersonController.forwardSpeed += 0.7f;
                        }

                        // rand is 0 to 199: items 0 to 5 each cover 20 values (10 percent), while
                        // items 6 and 7 cover 40 values each (20 percent).
                        rand = UnityEngine.Random.Range(0, 200);
                        if (rand < 20)
                            item = 0;
                        else
                        {
                            if (rand < 40)
                                item = 1;
                            else
                                item = rand < 60 ? 2 : (rand < 80 ? 3 : (rand < 100 ? 4 : (rand < 120 ? 5 :
                                    (rand < 160 ? 6 : 7))));
                        }

                        // carSpeed is set to 5 in Start and not changed here, so mul stays 2 and
                        // characters appear 100 units ahead.
                        if (!(carSpeed >= 15f))
                            mul = 2;
                        else
                            mul = 3;
                        // Characters always go in the centre lane (x 0) at groundheight, turned
                        // 180 degrees about y, 100 units ahead with mul 2. Each clone is set
                        // active explicitly after it is created.
                        if (item == 0)
                        {
                            Transform instance =
                                (Transform) UnityEngine.Object.Instantiate(BuildDog,
                                    new Vector3(0, groundheight, transform.position.z + cargap * mul),
                                    Quaternion.Euler(0, 180, 0));
                            instance.gameObject.active = true;
                        }
                        else if (item == 1)
                        {
                            Transform instance =
                                (Transform) UnityEngine.Object.Instantiate(BuildLycan,
                                    new Vector3(0, groundheight, transform.position.z + cargap * mul),
                                    Quaternion.Euler(0, 180, 0));
                            instance.gameObject.active = true;
                        }
                        else if (item == 2)
                        {
                            Transform instance =
                                (Transform) UnityEngine.Object.Instantiate(BuildMan1,
                                    new Vector3(0, groundheight, transform.position.z + cargap * mul),
                                    Quaternion.Euler(0, 180, 0));
                            instance.gameObject.active = true;
                        }
                        else if (item == 3)
                        {
                            Transform instance =
                                (Transform) UnityEngine.Object.Instantiate(BuildMan2,
                                    new Vector3(0, groundheight, transform.position.z + cargap * mul),
                                    Quaternion.Euler(0, 180, 0));
                            instance.gameObject.active = true;
                        }
                        else if (item == 4)
                        {
                            Transform instance =
                                (Transform) UnityEngine.Object.Instantiate(BuildMan3,
                                    new Vector3(0, groundheight, transform.position.z + cargap * mul),
                                    Quaternion.Euler(0, 180, 0));
                            instance.gameObject.active = true;
                        }
                        else if (item == 5)
                        {
                            Transform instance =
                                (Transform) UnityEngine.Object.Instantiate(BuildBull,
                                    new Vector3(0, groundheight, transform.position.z + cargap * mul),
                                    Quaternion.Euler(0, 180, 0));
                            instance.gameObject.active = true;
                        }
                        else if (item == 6)
                        {
                            Transform instance =
                                (Transform) UnityEngine.Object.Instantiate(BuildRock,
                                    new Vector3(0, groundheight, transform.position.z + cargap * mul),
                                    Quaternion.Euler(0, 180, 0));
                            instance.gameObject.active = true;
                        }
                        else if (item == 7)
                        {
                            Transform instance =
                                (Transform) UnityEngine.Object.Instantiate(BuildTree,
                                    new Vector3(0, groundheight, transform.position.z + cargap * mul),
                                    Quaternion.Euler(0, 180, 0));
                            instance.gameObject.active = true;
                        }

                        // A 30 percent bonus coin appears 50 units ahead at y 0. It goes to x 3.5
                        // when the player is in the left lane and to -3.5 otherwise, so from the
                        // centre or right lane it lands on the left.
                        if (UnityEngine.Random.Range(0, 100) < 30)
                        {
                            if (xposcount == 0)
                                coinpos = 3.5f;
                            else if (xposcount == 1)
                                coinpos = -3.5f;
                            else if (xposcount == 2)
                                coinpos = -3.5f;
                            UnityEngine.Object.Instantiate(BuildCoin,
                                new Vector3(coinpos, 0, transform.position.z + cargap * 1), Quaternion.identity);
                        }
                    }

                    previouscar = (int) (transform.position.z / cargap);
                }
            }
        }

        if (!(transform.position.z % scoregap <= 0f))
        {
            if (!(transform.position.z % scoregap >= 1f))
            {
                currentscore = (int) (transform.position.z / scoregap);
                if (previousscore != currentscore)
                {
                    // Eight points per 2-unit period; for example, moving from z = 8.3 to 10.3
                    // adds 8 once and refreshes the label.
                    score = score + 8;
                    PlayingScore.text = RuntimeServices.op_Addition("Score:", score);
                }

                previousscore = (int) (transform.position.z / scoregap);
            }
        }

        // first latches the 500-unit block: it is cleared once z modulo 500 passes 10 and set on
        // the first frame in the 0 to 10 window, so that block runs once per 500 units.
        if (!(transform.position.z % 500 <= 10.0f))
            first = false;

        if (!(transform.position.z % 500 <= 0f))
        {
            if (!(transform.position.z % 500 >= 10.0f)
                &&
                !first)
            {
                first = true;
                currentplane = (int) (transform.position.z + 1);
                if (previousplane != currentplane)
                {
                }

                previousplane = (int) (transform.position.z % 500);
            }
        }
    }

    public virtual void Main()
    {
        planeheight = 0;
    }
}
