using UnityEngine;

/// <summary>
/// The level's manager on GameManagerPanel: its winning conditions, its user interface, and
/// whether the player may move.
/// </summary>
public class GameManager : MonoBehaviour
{
    public WinningConditions wc;
    public UIManager ui;
    public bool canMove = true;
}
