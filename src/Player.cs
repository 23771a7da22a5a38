/*
 * Runs a player character along a generated map. Start loads the saved stats and builds two
 * per-step tables, one for body rotations and one for camera rotations. While the game runs, each
 * Update checks for ground below, moves one step on a tap or Space press, moves forward, eases the
 * camera through a turn, and ends the run when there is neither a platform nor a jump. The step
 * counter index reads both tables at the same position.
 */
using UnityEngine;
public class Player : MonoBehaviour
{
    public Transform beginPointForCheck, endPointForCheck;
    private Vector3 movement;
    public GameObject cameraObject;
    private GameManager gameManager;
    private Stats stats;
    private AudioManager audioManager;
    private Vector3[] rotations;
    private Vector3[] cameraRotations;
    public int index;
    public float speed;

    public bool onPlatform;
    public bool isJump;

    private bool isRotate;
    private int rotateCount = 0;


    void Start()
    {
        audioManager = FindObjectOfType<AudioManager>();
        gameManager = FindObjectOfType<GameManager>();
        // Map must run before the Rotate below, because it fills the rotations table that Rotate
        // reads.
        Map();
        index = 0;
        transform.Rotate(rotations[index]);
        movement = new Vector3(0f, 0.025f, 0f);
    }
    public void Map()
    {
        stats = FileManager.GetStatsFromFile();
        MapGeneration mapGeneration = new MapGeneration();
        // Both tables come from the same saved map number, so entry i in each describes the same
        // step.
        rotations = mapGeneration.Generation(stats.currentMap);
        cameraRotations = mapGeneration.CameraGeneration(stats.currentMap);
    }
    private void Move()
    {
        index += 1;
        // A step with a non-zero z rotation is a turn, and any other step is played as a jump.
        // Each step reads the next entry, so the table length limits how many steps a run can
        // take.
        if (rotations[index].z != 0)
        {
            transform.Rotate(rotations[index]);
            isRotate = true;
            audioManager.Play("turn");
        }
        else
        {
            GetComponent<Animator>().SetTrigger("jump");
            audioManager.Play("jump");
        }
    }

    void Update()
    {

        if(gameManager.isStarted)
        {
            CheckPlatform();
            
            if (Input.touchCount > 0)
            {
                Touch touch = Input.touches[0];
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        Move();
                        break;
                    default:

                        break;
                }
            }
            
            if(Input.GetKeyDown(KeyCode.A)) 
            {
                GetComponent<Animator>().SetTrigger("jump");
            }
            if(Input.GetKeyDown(KeyCode.Space))
            {
                index += 1;
                if (rotations[index].z != 0)
                {
                    transform.Rotate(rotations[index]);
                    isRotate = true;
                    audioManager.Play("turn");
                }
                else
                {
                    GetComponent<Animator>().SetTrigger("jump");
                    audioManager.Play("jump");
                }
            }

            // This is not scaled by deltaTime, so distance is per frame: with speed 2 the player
            // moves 0.05 units along its local y axis each frame.
            transform.Translate(movement * speed);


            if (isRotate)
            {
                // The camera turns on six frames and resets on the seventh. For example, a camera
                // entry of 90 at 0.02 s per frame gives 6 × 90 × 0.02 = 10.8 degrees in total.
                if(rotateCount < 6)
                {
                    cameraObject.transform.Rotate(cameraRotations[index] * Time.deltaTime);
                    rotateCount += 1;
                }
                else
                {
                    rotateCount = 0;
                    isRotate = false;
                }
                    
            }

            // isJump is only read in this class, so it must be set from elsewhere to stop a jump
            // from counting as a fall.
            if(!onPlatform &&  !isJump)
            {
                GameOver();
            }
        }

    }

    private void CheckPlatform()
    {
        Debug.DrawLine(beginPointForCheck.position, endPointForCheck.position, Color.green);
        // The shifted bit builds a mask, so the line hits only colliders on the Platform layer.
        onPlatform = Physics.Linecast(beginPointForCheck.position, endPointForCheck.position, 1 << LayerMask.NameToLayer("Platform"));
    }

    public void GameOver()
    {

        GetComponent<Animator>().SetTrigger("death");
        // Clearing isStarted stops Update from calling GameOver again on later frames.
        gameManager.isStarted = false;
        gameManager.isTimeStarted = false;
        speed = 0;
        audioManager.Play("death");
        StartCoroutine(gameManager.GameOver());
    }

    private System.Collections.IEnumerator WaitAndStop()
    {
        yield return new WaitForSeconds(0.16f);
        Time.timeScale = 0.0f;
    }

    void FixedUpdate()
    {
        
    }
}
