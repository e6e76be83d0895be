using UnityEngine;

/// <summary>
/// The level's limit, seconds or moves. When it runs out while the player can move, a fresh copy
/// of the time-off menu opens.
/// </summary>
public class WinningConditions : MonoBehaviour
{
    public bool isTimerGame;
    // Seconds left, and the frame time gathered towards the next whole second
    public int TimeGiven;
    public float timeKeeper;
    // Moves left
    public int allowedMoves;
    public GameObject timeOffMenu;

    GameManager gm;

    // Start is called before the first frame update
    void Start()
    {
        gm = GetComponent<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!gm.canMove)
        {
            return;
        }
        if (isTimerGame)
        {
            timeKeeper += Time.deltaTime;
            if (timeKeeper >= 1f)
            {
                timeKeeper -= 1f;
                TimeGiven--;
            }
        }
        if ((isTimerGame ? TimeGiven : allowedMoves) <= 0)
        {
            // Open the menu once: the player can't move until it is answered
            gm.canMove = false;
            Instantiate(timeOffMenu).SetActive(true);
        }
    }
}
