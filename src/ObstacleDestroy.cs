/*
 * Destroys its own object one second after Start, using a coroutine.
 */
using UnityEngine;
using System.Collections;

public class ObstacleDestroy : MonoBehaviour
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
    }
}
