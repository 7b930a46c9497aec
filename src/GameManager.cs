/*
 * Keeps game state that other scripts reach through the static _gameManager, which Awake sets.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager _gameManager;
    public bool GameStarted;
    public int ObstaclesDestroyed;
    public int CurrentObstaclestoDestroy;
    public GameObject RedYelloBox;

    void Awake()
    {
        _gameManager = this;
    }
}
