/*
 * Moves the player sideways and sets its upward motion from what it touches. Touches on either
 * half of the screen, the A and D keys, or the public Left and Right methods shift it sideways.
 * Trigger tags decide the rest: ground contacts set an upward velocity and add score, boosters and
 * fly zones push it higher for bigger bonuses, and coin pickups add to the saved "Coin" total.
 * Lose, Lose2 and GetFinish save the score and load another scene. JumpOn and ShieldOn are reread
 * from PlayerPrefs every frame, so the shop and this script share state only through those keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class Player : MonoBehaviour
{

    private Rigidbody rig;
    public float ForceJump = 3;
    public float ForceJumpBooster = 20;
    int JumpOn;
    int ShieldOn;
    bool StartFlying;
    bool StartFlying2;
    bool StartFlying3;
    bool EndFly;
    bool StartFall;
    int Gold;
    public GameObject ShieldParticle;
    public Text ScoreCount;
    int Score;
    int TopScore;
    /// <summary>
    /// Half the screen width in pixels, fixed at Start. On a 1080-wide screen the center is 540, so
    /// a touch at x 700 moves right, and one at exactly 540 moves neither way.
    /// </summary>
    float screenCenterX;
    // Start is called before the first frame update
    void Start()
    {
        JumpOn = PlayerPrefs.GetInt("JumpOn");
        ShieldOn = PlayerPrefs.GetInt("ShieldOn");
        Gold = PlayerPrefs.GetInt("Coin");
        StartFall = false;
        StartFlying = false;
        rig = GetComponent<Rigidbody>();
        Score = 0;
        screenCenterX = Screen.width*0.5f;
    }

    // Update is called once per frame
    void Update()
    {

        // Rereading every frame picks up changes made elsewhere, such as the shield being spent on
        // a Lose hit below, so the particle follows within a frame.
        JumpOn = PlayerPrefs.GetInt("JumpOn");
        ShieldOn = PlayerPrefs.GetInt("ShieldOn");
        Gold = PlayerPrefs.GetInt("Coin");
        // Each touch moves 0.33 units per frame, so two touches on one side move 0.66, and one
        // touch on each side cancels out.
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).position.x > screenCenterX)
            {
                transform.Translate(0.33f, 0, 0);
            }

            if (Input.GetTouch(i).position.x < screenCenterX)
            {
                transform.Translate(-0.33f, 0, 0);
            }
        }

        ScoreCount.text = "Score: " + Score;
        if (ShieldOn == 1)
        {
            ShieldParticle.SetActive(true);
        }
        else if (ShieldOn == 0)
        {
            ShieldParticle.SetActive(false);
        }

        if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(0.33f, 0, 0);
        }

        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-0.33f, 0, 0);
        }

        // While a fly flag is set, the vertical velocity is overwritten every frame, holding a
        // steady climb of 14 or 18 until the matching EndFly tag clears it. If several flags are
        // set, the last check wins, so StartFlying3 gives 14 even with StartFlying2 set.
        if (StartFlying == true)
        {
            rig.velocity = new Vector3(rig.velocity.x, 14, 0);
        }

        if (StartFlying2 == true)
        {
            rig.velocity = new Vector3(rig.velocity.x, 18, 0);
        }

        if (StartFlying3 == true)
        {
            rig.velocity = new Vector3(rig.velocity.x, 14, 0);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Ground"))
        {
            // Each ground bounce scores 9. With the jump power-up the upward speed is ForceJump+1,
            // which is 4 instead of 3 at the field's default.
            Score = Score + 9;
            if (JumpOn == 1)
                rig.velocity = new Vector3(rig.velocity.x, ForceJump+1, 0);
            else
                rig.velocity = new Vector3(rig.velocity.x, ForceJump, 0);
        }

        else if (other.gameObject.CompareTag("Lose"))
        {
            // An active shield absorbs one hit: the obstacle is destroyed and the stored flag
            // cleared, and Update reads that next frame to hide the particle.
            if (ShieldOn == 1)
            {
                Destroy(other.gameObject);
                PlayerPrefs.SetInt("ShieldOn", 0);
            }
            else
            {
                // Records the run's score and raises TopScore only when it is beaten. On this path
                // the jump power-up is also cleared, while the Lose2 path below keeps it.
                PlayerPrefs.SetInt("ScoreLastGame", Score);
                TopScore = PlayerPrefs.GetInt("TopScore");
                if (TopScore < Score)
                {
                    PlayerPrefs.SetInt("TopScore", Score);
                }
                PlayerPrefs.SetInt("JumpOn", 0);
                Application.LoadLevel("Menu");
            }
        }

        else if (other.gameObject.CompareTag("Lose2"))
        {
            PlayerPrefs.SetInt("ScoreLastGame", Score);
            TopScore = PlayerPrefs.GetInt("TopScore");
            if (TopScore < Score)
            {
                PlayerPrefs.SetInt("TopScore", Score);
            }
            Application.LoadLevel("Menu");
        }
        else if (other.gameObject.CompareTag("Booster"))
        {
            rig.velocity = new Vector3(rig.velocity.x, ForceJumpBooster, 0);
            Score += 45;
        }
        else if (other.gameObject.CompareTag("GetFinish"))
        {
            PlayerPrefs.SetInt("ScoreLastGame", Score);
            TopScore = PlayerPrefs.GetInt("TopScore");
            if (TopScore < Score)
            {
                PlayerPrefs.SetInt("TopScore", Score);
            }
            Application.LoadLevel("Finished");
        }
        else if (other.gameObject.CompareTag("StartFly"))
        {
            Score += 400;
            StartFlying = true;
        }
        else if (other.gameObject.CompareTag("StartFly2"))
        {
            Score += 600;
            StartFlying2 = true;
        }
        else if (other.gameObject.CompareTag("StartFly3"))
        {
            Score += 1000;
            StartFlying3 = true;
        }
        else if (other.gameObject.CompareTag("EndFly"))
        {
            StartFlying = false;
        }
        else if (other.gameObject.CompareTag("EndFly2"))
        {
            StartFlying2 = false;
        }
        else if (other.gameObject.CompareTag("EndFly3"))
        {
            StartFlying3 = false;
        }
        else if (other.gameObject.CompareTag("Coin30"))
        {
            // Coin pickups add to Gold as read at the start of this frame, so the tag sets the
            // amount; for example, 250 stored plus Coin70 saves 320.
            PlayerPrefs.SetInt("Coin", Gold + 30);
        }
        else if (other.gameObject.CompareTag("Coin70"))
        {
            PlayerPrefs.SetInt("Coin", Gold + 70);
        }
        else if (other.gameObject.CompareTag("Coin100"))
        {
            PlayerPrefs.SetInt("Coin", Gold + 100);
        }
        else if (other.gameObject.CompareTag("Coin150"))
        {
            PlayerPrefs.SetInt("Coin", Gold + 150);
        }
        else if (other.gameObject.CompareTag("Coin200"))
        {
            PlayerPrefs.SetInt("Coin", Gold + 200);
        }
        else if (other.gameObject.CompareTag("Coin300"))
        {
            PlayerPrefs.SetInt("Coin", Gold + 300);
        }
        else if (other.gameObject.CompareTag("Coin500"))
        {
            PlayerPrefs.SetInt("Coin", Gold + 500);
        }
        else if (other.gameObject.CompareTag("Coin700"))
        {
            PlayerPrefs.SetInt("Coin", Gold + 700);
        }
    }


    public void Left()
    {
        transform.Translate(-0.33f, 0, 0);
    }

    public void Right()
    {
        transform.Translate(0.33f, 0, 0);
    }
}
