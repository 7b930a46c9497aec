/*
 * Makes the assigned level-fail panel visible by activating it.
 */
using UnityEngine;

public class InGameUI : MonoBehaviour
{
    public GameObject LevelFailPanel;

    public void OnLevelFail()
    {
        LevelFailPanel.SetActive(true);
    }
}
