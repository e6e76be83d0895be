using UnityEngine;

/// <summary>
/// The level's menus.
/// </summary>
public class UIManager : MonoBehaviour
{
    public GameObject gameOverMenu;

    // Show Game Over Menu
    public void GameOverMenu()
    {
        gameOverMenu.SetActive(true);
    }
}
